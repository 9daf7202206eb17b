using UnityEngine;

namespace BRARIRA.EditorTool
{
	/// <summary>
	/// 根据一个bool来控制显示变量.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
	public class VisibilityWithBoolAttribute : UnityEngine.PropertyAttribute
	{
		/// <summary>
		/// Stores a field name as text, so renaming that field leaves this string unchanged.
		/// </summary>
		public string boolName;
		/// <summary>
		/// Chooses whether the field shows when the named bool is true or when it is false.
		/// </summary>
		public bool isShowWithTrue;
	
		/// <summary>
		/// bool判断.
		/// </summary>
		/// <param name="boolName">Bool name.</param>
		/// <param name="isShowWithTrue">If set to <c>true</c> is show with true.</param>
		public VisibilityWithBoolAttribute(string boolName, bool isShowWithTrue)
		{
			this.boolName = boolName;
			this.isShowWithTrue = isShowWithTrue;
		}
	}
}
