/*
 * ScriptableObject that stores serialisable records of values and object references to assign to
 * component fields in a scene. Each record is addressed by a GameObject's full path, a component
 * type name and a field name. ValueData keeps the value as text, tagged with one of the TYPE_
 * names, and ReferenceData names the GameObject and component to link to.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class SceneData : ScriptableObject
{

	public const string TYPE_GAMEOBJECT="GameObject";
	public const string TYPE_STRING="String";
	public const string TYPE_INT32="Int32";
	public const string TYPE_SINGLE="Single";
	public const string TYPE_BOOLEAN="Boolean";
	public const string TYPE_VECTOR2="Vector2";
	public const string TYPE_VECTOR3="Vector3";
	public const string TYPE_ENUM="Enum";

	
	public List<ValueData> valueDatas;
	public List<ReferenceData> refDatas;
	
	[Serializable]
	public abstract class AbsData{
		public string gameObjectFullPath;
		public string componentType;
		public string fieldName;
	}
	[Serializable]
	public class ValueData:AbsData{
		public string valueType;
		public string valueStr;

	}
	[Serializable]
	public class ReferenceData:AbsData{
		public string refGameObjectFullPath;
		public string refComponentType;


	}
}
