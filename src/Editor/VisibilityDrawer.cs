/*
 * Decides for each field whether it is drawn, by checking the field's own bool, or a sibling bool
 * or enum, against the settings of its visibility attribute. GetPropertyHeight and OnGUI both go
 * through IsShown, so a hidden field gets zero height and draws nothing, leaving no gap.
 */
using System.Linq;
using UnityEditor;
using UnityEngine;

namespace BRARIRA.EditorTool
{
	/// <summary>
	/// 读取五个属性来隐藏或显示变量.
	/// </summary>
	[CustomPropertyDrawer(typeof(HideAttribute))]
	[CustomPropertyDrawer(typeof(VisibilityWithBoolAttribute))]
	[CustomPropertyDrawer(typeof(VisibilityWithBoolsAttribute))]
	[CustomPropertyDrawer(typeof(VisibilityWithEnumAttribute))]
	[CustomPropertyDrawer(typeof(VisibilityWithBoolAndEnumAttribute))]
	public class VisibilityDrawer : PropertyDrawer
	{
		public override float GetPropertyHeight(SerializedProperty property, GUIContent label)
		{
			return IsShown(property) ? EditorGUI.GetPropertyHeight(property, label, true) : 0;
		}

		public override void OnGUI(Rect position, SerializedProperty property, GUIContent label)
		{
			if (IsShown(property))
				EditorGUI.PropertyField(position, property, label, true);
		}

		bool IsShown(SerializedProperty property)
		{
			// Hide reads the field it sits on, so a true value hides that same field.
			if (attribute is HideAttribute)
				return !property.boolValue;
			if (attribute is VisibilityWithBoolAttribute withBool)
				return BoolHolds(property, withBool.boolName, withBool.isShowWithTrue);
			if (attribute is VisibilityWithBoolsAttribute withBools)
				return withBools.boolNames.All(boolName => BoolHolds(property, boolName, withBools.isShowWithTrue));
			if (attribute is VisibilityWithEnumAttribute withEnum)
				return EnumHolds(property, withEnum.enumName, withEnum.isShowWithEqual, withEnum.enumIndexs);
			// The checks above handle the other four registered attributes, so only
			// VisibilityWithBoolAndEnumAttribute reaches this cast.
			VisibilityWithBoolAndEnumAttribute both = (VisibilityWithBoolAndEnumAttribute)attribute;
			return BoolHolds(property, both.boolName, both.isShowWithTrue)
				&& EnumHolds(property, both.enumName, both.isShowWithEqual, both.enumIndexs);
		}

		static bool BoolHolds(SerializedProperty property, string boolName, bool isShowWithTrue)
		{
			SerializedProperty other = property.serializedObject.FindProperty(boolName);
			// A name that finds no property counts as met, so a misspelled name leaves the field
			// shown.
			return other == null || other.boolValue == isShowWithTrue;
		}

		static bool EnumHolds(SerializedProperty property, string enumName, bool isShowWithEqual, int[] enumIndexs)
		{
			SerializedProperty other = property.serializedObject.FindProperty(enumName);
			// Compares the enum's declaration position, not its numeric value: mode Run is index
			// 1, so indices {1, 2} match. An empty list never matches, so it shows the field when
			// isShowWithEqual is false.
			return other == null || enumIndexs.Contains(other.enumValueIndex) == isShowWithEqual;
		}
	}
}
