// Stand-ins for the outside libraries the game uses: JsonFx.Json (handed on to System.Text.Json: objects
// as Dictionary<string, object>, arrays as typed arrays, whole numbers as int), UnbiasedTime (the
// machine's clock, or the moment a test sets) and UniPasteBoard (keeps the text as the device clipboard).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace JsonFx.Json
{
    public static class JsonReader
    {
        public static T Deserialize<T>(string value)
        {
            using (JsonDocument doc = JsonDocument.Parse(value)) return (T)Convert(doc.RootElement);
        }

        static object Convert(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    var d = new Dictionary<string, object>();
                    foreach (JsonProperty p in e.EnumerateObject()) d[p.Name] = Convert(p.Value);
                    return d;
                case JsonValueKind.Array:
                    object[] items = e.EnumerateArray().Select(Convert).ToArray();
                    if (items.Length > 0 && items.All(i => i is string)) return items.Cast<string>().ToArray();
                    if (items.Length > 0 && items.All(i => i is int)) return items.Cast<int>().ToArray();
                    if (items.Length > 0 && items.All(i => i is int || i is double)) return items.Select(i => (float)System.Convert.ToDouble(i)).ToArray();
                    return items;
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.Number: return e.TryGetInt32(out int n) ? n : e.TryGetInt64(out long l) ? (object)l : e.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }
    }

    public static class JsonWriter
    {
        public static string Serialize(object value) { return JsonSerializer.Serialize(value); }
    }
}

public class UnbiasedTime
{
    public static UnbiasedTime Instance { get; } = new UnbiasedTime();
    /// <summary>The device's clock when a test sets it to a given moment; else this machine's.</summary>
    public static DateTime? Device_Clock;
    public DateTime Now() { return Device_Clock ?? DateTime.Now; }
}

public static class UniPasteBoard
{
    /// <summary>The device clipboard's text.</summary>
    public static string Clipboard_Text = "";
    public static void SetClipBoardString(string text) { Clipboard_Text = text; }
}
