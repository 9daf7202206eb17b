// Stand-in for the few parts of Unity's UnityEngine and UnityEditor that this project calls; not Unity.
// Its inspector prints each field it draws as one line "name: value".
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public abstract class PropertyAttribute : Attribute
	{
	}

	/// <summary>
	/// A place in the inspector; only its height is kept.
	/// </summary>
	public struct Rect
	{
		public float height { get; set; }
	}

	public class GUIContent
	{
		public string text { get; set; }

		public GUIContent(string text)
		{
			this.text = text;
		}
	}
}

namespace UnityEditor
{
	using UnityEngine;

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class CustomPropertyDrawer : Attribute
	{
		internal readonly Type type;

		public CustomPropertyDrawer(Type type)
		{
			this.type = type;
		}
	}

	public abstract class PropertyDrawer
	{
		public PropertyAttribute attribute { get; internal set; }

		public virtual float GetPropertyHeight(SerializedProperty property, GUIContent label)
		{
			return EditorGUI.GetPropertyHeight(property, label, true);
		}

		public virtual void OnGUI(Rect position, SerializedProperty property, GUIContent label)
		{
		}
	}

	public class SerializedObject
	{
		readonly object target;

		public SerializedObject(object target)
		{
			this.target = target;
		}

		/// <summary>
		/// Null where the target has no public field of that name.
		/// </summary>
		public SerializedProperty FindProperty(string propertyPath)
		{
			FieldInfo info = target.GetType().GetField(propertyPath);
			return info == null ? null : new SerializedProperty { serializedObject = this, fieldInfo = info, value = info.GetValue(target) };
		}
	}

	public class SerializedProperty
	{
		internal FieldInfo fieldInfo;
		internal object value;

		public SerializedObject serializedObject { get; internal set; }
		public string name => fieldInfo.Name;
		public bool boolValue => (bool)value;
		public int enumValueIndex => Array.IndexOf(Enum.GetValues(fieldInfo.FieldType), value);
	}

	public static class EditorGUI
	{
		/// <summary>
		/// One line a field.
		/// </summary>
		public static float GetPropertyHeight(SerializedProperty property, GUIContent label, bool includeChildren)
		{
			return 18;
		}

		public static bool PropertyField(Rect position, SerializedProperty property, GUIContent label, bool includeChildren)
		{
			Console.WriteLine(label.text + ": " + property.value);
			return false;
		}
	}

	public static class EditorGUILayout
	{
		/// <summary>
		/// Draws the field through the PropertyDrawer registered (in this assembly) for its PropertyAttribute, else plainly.
		/// </summary>
		public static bool PropertyField(SerializedProperty property)
		{
			GUIContent label = new GUIContent(property.name);
			PropertyAttribute attribute = property.fieldInfo.GetCustomAttribute<PropertyAttribute>();
			Type drawerType = attribute == null ? null : typeof(PropertyDrawer).Assembly.GetTypes().FirstOrDefault(
				t => t.GetCustomAttributes<CustomPropertyDrawer>().Any(c => c.type == attribute.GetType()));
			if (drawerType == null)
				return EditorGUI.PropertyField(new Rect(), property, label, true);
			PropertyDrawer drawer = (PropertyDrawer)Activator.CreateInstance(drawerType);
			drawer.attribute = attribute;
			drawer.OnGUI(new Rect { height = drawer.GetPropertyHeight(property, label) }, property, label);
			return false;
		}
	}
}
