using System;
using UnityEngine;

/// <summary>
/// 
/// Unity inspector method attribute to get some button functionalty in the editor
/// 
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class EditorButtonAttribute : PropertyAttribute
{

}


/// <summary>
/// Marks ScriptableObject methods that are meant to get an inspector button, alongside the
/// attribute used for MonoBehaviour methods.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class EditorButtonAttributeScriptableObject : PropertyAttribute
{

}
