// Stands in for SimpleJson (JsonObject, JsonArray, SimpleJson) as bundled with the Pomelo .NET client; parsing hands on to System.Text.Json.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.Json;

namespace SimpleJson
{
    public class JsonObject : Dictionary<string, object>
    {
        public override string ToString()
        {
            return SimpleJson.SerializeObject(this);
        }
    }

    public class JsonArray : List<object>
    {
        public override string ToString()
        {
            return SimpleJson.SerializeObject(this);
        }
    }

    public static class SimpleJson
    {
        /// <summary>
        /// Objects become JsonObject, arrays JsonArray, integers long, other numbers double.
        /// </summary>
        public static object DeserializeObject(string json)
        {
            // Malformed text throws System.Text.Json's JsonException here, whereas SimpleJson
            // itself throws a SerializationException.
            using (JsonDocument doc = JsonDocument.Parse(json))
            {
                return ToValue(doc.RootElement);
            }
        }

        private static object ToValue(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    JsonObject obj = new JsonObject();
                    foreach (JsonProperty p in e.EnumerateObject())
                    {
                        obj[p.Name] = ToValue(p.Value);
                    }
                    return obj;
                case JsonValueKind.Array:
                    JsonArray arr = new JsonArray();
                    foreach (JsonElement item in e.EnumerateArray())
                    {
                        arr.Add(ToValue(item));
                    }
                    return arr;
                case JsonValueKind.String:
                    return e.GetString();
                case JsonValueKind.Number:
                    long l;
                    if (e.TryGetInt64(out l))
                    {
                        return l;
                    }
                    return e.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }

        public static string SerializeObject(object json)
        {
            StringBuilder sb = new StringBuilder();
            Write(sb, json);
            return sb.ToString();
        }

        private static void Write(StringBuilder sb, object value)
        {
            if (value == null)
            {
                sb.Append("null");
            }
            else if (value is string || value is char)
            {
                WriteString(sb, value.ToString());
            }
            else if (value is bool)
            {
                sb.Append((bool)value ? "true" : "false");
            }
            else if (value is Enum)
            {
                sb.Append(Convert.ToInt64(value).ToString(CultureInfo.InvariantCulture));
            }
            else if (value is float)
            {
                sb.Append(((float)value).ToString("R", CultureInfo.InvariantCulture));
            }
            else if (value is double)
            {
                sb.Append(((double)value).ToString("R", CultureInfo.InvariantCulture));
            }
            else if (value is IConvertible && value.GetType().IsPrimitive || value is decimal)
            {
                sb.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
            }
            else if (value is IDictionary)
            {
                sb.Append('{');
                bool first = true;
                foreach (DictionaryEntry entry in (IDictionary)value)
                {
                    if (!first) sb.Append(',');
                    first = false;
                    WriteString(sb, entry.Key.ToString());
                    sb.Append(':');
                    Write(sb, entry.Value);
                }
                sb.Append('}');
            }
            else if (value is IEnumerable)
            {
                sb.Append('[');
                bool first = true;
                foreach (object item in (IEnumerable)value)
                {
                    if (!first) sb.Append(',');
                    first = false;
                    Write(sb, item);
                }
                sb.Append(']');
            }
            else
            {
                // Any other object is written as the quoted string of its ToString(). SimpleJson
                // itself serializes such an object's public fields and properties as a JSON
                // object.
                WriteString(sb, value.ToString());
            }
        }

        private static void WriteString(StringBuilder sb, string s)
        {
            sb.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\b': sb.Append("\\b"); break;
                    case '\f': sb.Append("\\f"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default:
                        if (c < ' ')
                            sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else
                            sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
        }
    }
}
