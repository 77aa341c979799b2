/*
 * Implements JsonLib by passing straight through to Unity's JsonUtility: FromJson reads into a
 * generic or runtime type and ToJson writes. It keeps no state.
 */
using UnityEngine;

namespace jalriNor.Datas.Json
{
	public class SysJsonLib : JsonLib
	{
        public SysJsonLib() { }

		public T JsonToObject<T>(string json)
        {
            return JsonUtility.FromJson<T>(json);
        }

        public object JsonToObject(string json, System.Type type)
        {
            return JsonUtility.FromJson(json, type);
        }

        public string ObjectToJson<T>(T t)
        {
            var result = JsonUtility.ToJson(t);
            return result;
        }
    }
}
