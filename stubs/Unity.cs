// Stand-in for the few parts of Unity's UnityEngine and UnityEditor that this project calls; not Unity.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public abstract class PropertyAttribute : Attribute
	{
	}

	public struct Rect
	{
		public float height { get; set; }
	}

	public class GUIContent
	{
		public string text { get; set; }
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

		public virtual float GetPropertyHeight(SerializedProperty property, GUIContent label) => 18;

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
		/// Returns a fixed 18 for every property, where Unity works the height out from the
		/// property's type and, with includeChildren, from its expanded children.
		/// </summary>
		public static float GetPropertyHeight(SerializedProperty property, GUIContent label, bool includeChildren) => 18;

		public static bool PropertyField(Rect position, SerializedProperty property, GUIContent label, bool includeChildren)
		{
			// Prints the label and value to the console instead of drawing a field as Unity does;
			// the tests read this text.
			Console.WriteLine(label.text + ": " + property.value);
			return false;
		}
	}

	public static class EditorGUILayout
	{
		/// <summary>
		/// Draws through the drawer (in this assembly) named for the field's attribute, else plainly.
		/// </summary>
		public static bool PropertyField(SerializedProperty property)
		{
			GUIContent label = new GUIContent { text = property.name };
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
