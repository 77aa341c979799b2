namespace jalriNor.Datas.Json
{
	/// <summary>
	/// JSON conversion used by the game; SysJsonLib implements it with Unity's JsonUtility.
	/// </summary>
	public interface JsonLib
	{
		T JsonToObject<T>(string json);

		object JsonToObject(string json, System.Type type);

		string ObjectToJson<T>(T t);
	}
}
