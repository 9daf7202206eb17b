/*
 * Tags a field with a Unity PropertyAttribute that stores no data of its own.
 */
using UnityEngine;

namespace BRARIRA.EditorTool
{
	/// <summary>
	/// 针对bool做的属性，如果该属性为true，则将隐藏该属性
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
	public class HideAttribute : UnityEngine.PropertyAttribute
	{
		public HideAttribute()
		{
			
		}
	}
}
