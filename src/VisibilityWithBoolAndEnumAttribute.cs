using UnityEngine;

namespace BRARIRA.EditorTool
{
	/// <summary>
	/// 根据bool,enum来隐藏变量.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
	public class VisibilityWithBoolAndEnumAttribute : UnityEngine.PropertyAttribute
	{
		/// <summary>
		/// Names the controlling bool field; both this and the enum condition are stored together
		/// on one marker.
		/// </summary>
		public string boolName;
		public bool isShowWithTrue;

		/// <summary>
		/// Names the controlling enum field, matched by the integer indices in enumIndexs.
		/// </summary>
		public string enumName;
		public bool isShowWithEqual;
		/// <summary>
		/// Declared with params, so calling with no indices stores an empty array rather than null.
		/// </summary>
		public int[] enumIndexs;

		/// <summary>
		/// 添加关联的bool,enum,来进行控制.
		/// </summary>
		/// <param name="boolName">Bool name.</param>
		/// <param name="isShowWithTrue">If set to <c>true</c> is show with true.</param>
		/// <param name="enumName">Enum name.</param>
		/// <param name="isShowWithEqual">If set to <c>true</c> is show with equal.</param>
		/// <param name="enumIndexs">Enum indexs.</param>
		public VisibilityWithBoolAndEnumAttribute(string boolName, bool isShowWithTrue, 
		                                          string enumName, bool isShowWithEqual, params int[] enumIndexs)
		{
			this.boolName = boolName;
			this.isShowWithTrue = isShowWithTrue;

			this.enumName = enumName;
			this.isShowWithEqual = isShowWithEqual;
			this.enumIndexs = enumIndexs;
		}
	}
}
