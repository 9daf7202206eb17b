using UnityEngine;

namespace BRARIRA.EditorTool
{
	/// <summary>
	/// 根据多个bool来控制显示变量.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
	public class VisibilityWithBoolsAttribute : UnityEngine.PropertyAttribute
	{
		/// <summary>
		/// Filled from a params argument, so listing no names stores an empty array.
		/// </summary>
		public string[] boolNames;
		public bool isShowWithTrue;

		/// <summary>
		/// bool判断.
		/// </summary>
		/// <param name="isShowWithTrue">If set to <c>true</c> is show with true.</param>
		/// <param name="boolNames">Bool names.</param>
		public VisibilityWithBoolsAttribute(bool isShowWithTrue, params string[] boolNames)
		{
			this.boolNames = boolNames;
			this.isShowWithTrue = isShowWithTrue;
		}
	}
}
