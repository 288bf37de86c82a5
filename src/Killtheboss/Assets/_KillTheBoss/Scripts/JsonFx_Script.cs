using JsonFx.Json;
using System.Collections.Generic;
using UnityEngine;

public class JsonFx_Script
{
    // dictionary 형태에 넣고싶은 값을 넣어서 설정
    // json string으로 바꿈
    public static string Write(Dictionary<string, object> write)
    {
          return JsonWriter.Serialize(write);
    }

    /// <summary>
    /// Returns keys mapped to JsonFx's parsed values; callers cast each value themselves.
    /// </summary>
    public static Dictionary<string, object> Read(string Json)
    {
        return JsonReader.Deserialize<Dictionary<string, object>>(Json);
    }
}
