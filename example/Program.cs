/*
 * Sets a component's fields from name=value arguments, then draws each public field through its
 * property drawer, so the visibility attributes on Player can be tried from the command line.
 */
using System;
using System.Reflection;
using UnityEditor;

namespace BRARIRA.EditorTool.Example
{
	public enum Mode { Walk, Run, Fly }

	/// <summary>
	/// 代替MonoBehaviour.
	/// </summary>
	public class Player
	{
		[Hide] public bool locked;
		public bool useGravity = true;
		public bool canJump;
		public Mode mode;
		[VisibilityWithBool("useGravity", true)] public float gravity = 9.8f;
		[VisibilityWithBools(true, "useGravity", "canJump")] public float jumpHeight = 2;
		[VisibilityWithEnum("mode", true, 1, 2)] public float speed = 5;
		/// <summary>
		/// Tests show that altitude appears only with useGravity false and mode Fly, the enum
		/// member at index 2.
		/// </summary>
		[VisibilityWithBoolAndEnum("useGravity", false, "mode", true, 2)] public float altitude = 10;
	}

	public static class Program
	{
		public static void Main(string[] args)
		{
			Draw(new Player(), args);
		}

		/// <summary>
		/// 先用name=value设置变量,再像Inspector一样绘制.
		/// </summary>
		public static void Draw(object component, params string[] args)
		{
			foreach (string arg in args)
			{
				string[] pair = arg.Split('=');
				FieldInfo info = component.GetType().GetField(pair[0]);
				// Enums parse by member name, so mode=Fly gives Mode.Fly; other types convert from
				// text, so useGravity=false sets false.
				info.SetValue(component, info.FieldType.IsEnum ? Enum.Parse(info.FieldType, pair[1]) : Convert.ChangeType(pair[1], info.FieldType));
			}
			// Created after the loop, so each property it finds holds the value just set.
			SerializedObject serializedObject = new SerializedObject(component);
			foreach (FieldInfo info in component.GetType().GetFields())
				EditorGUILayout.PropertyField(serializedObject.FindProperty(info.Name));
		}
	}
}
