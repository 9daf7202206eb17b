/*
 * Holds per-field settings on a Unity PropertyAttribute: the enum's name, whether a match means
 * show, and the indices to match.
 */
using UnityEngine;

namespace BRARIRA.EditorTool
{
	/// <summary>
	/// enum可以传入很多的枚举index来进行判断是否显示.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
	public class VisibilityWithEnumAttribute : UnityEngine.PropertyAttribute
	{
		public string enumName;
		public bool isShowWithEqual;
		/// <summary>
		/// Bound to the params argument, so it is an empty array when no indices are listed.
		/// </summary>
		public int[] enumIndexs;

		/// <summary>
		/// 通过枚举里面的很多值来进行控制因素.
		/// </summary>
		/// <param name="enumName">枚举的名字.</param>
		/// <param name="isShowWithEqual">表示如果找到相应的值，则是否为显示.</param>
		/// <param name="enumIndexs">枚举的索引.</param>
		public VisibilityWithEnumAttribute(string enumName, bool isShowWithEqual, params int[] enumIndexs)
		{
			this.enumName = enumName;
			this.isShowWithEqual = isShowWithEqual;
			this.enumIndexs = enumIndexs;
		}
	}
}
