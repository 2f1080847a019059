// Stand-in for Unity's JsonUtility: serialized fields to and from JSON, by Unity's rules.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static string ToJson(object obj)
        {
            return ToJson(obj, false);
        }

        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null)
            {
                return "";
            }
            JsonWriterOptions options = new JsonWriterOptions
            {
                Indented = prettyPrint,
                IndentSize = 4,
                Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
            };
            using MemoryStream stream = new MemoryStream();
            using (Utf8JsonWriter writer = new Utf8JsonWriter(stream, options))
            {
                WriteObject(writer, obj);
            }
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        public static T FromJson<T>(string json)
        {
            return (T)FromJson(json, typeof(T));
        }

        public static object FromJson(string json, Type type)
        {
            // Any type is built here, including ones derived from MonoBehaviour or
            // ScriptableObject. Unity's FromJson refuses those types with an ArgumentException and
            // leaves them to FromJsonOverwrite.
            object obj = Activator.CreateInstance(type, true);
            FromJsonOverwrite(json, obj);
            return obj;
        }

        // Fields named in the JSON are set; the others keep their values.
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            using JsonDocument document = JsonDocument.Parse(json);
            Fill(document.RootElement, objectToOverwrite);
        }

        private static bool IsList(Type type)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);
        }

        // The kinds of values Unity's JSON writes: numbers, bools, strings, enums, lists, arrays and
        // [Serializable] classes and structs. Object references and dictionaries are left out.
        private static bool Writable(Type type)
        {
            if (type.IsPrimitive || type.IsEnum || type == typeof(string))
            {
                return type != typeof(IntPtr) && type != typeof(UIntPtr);
            }
            if (type.IsArray)
            {
                // Only the rank of the outer array is checked, so jagged arrays such as int[][]
                // pass this test. Through the list branch, lists of lists pass as well. Unity's
                // serializer writes neither nested arrays nor nested lists.
                return type.GetArrayRank() == 1 && Writable(type.GetElementType());
            }
            if (IsList(type))
            {
                return Writable(type.GetGenericArguments()[0]);
            }
            return SerializedFields.IsSerializableClass(type);
        }

        private static void WriteObject(Utf8JsonWriter writer, object obj)
        {
            writer.WriteStartObject();
            foreach (FieldInfo f in SerializedFields.Of(obj.GetType()))
            {
                if (Writable(f.FieldType))
                {
                    writer.WritePropertyName(f.Name);
                    WriteValue(writer, f.FieldType, f.GetValue(obj));
                }
            }
            writer.WriteEndObject();
        }

        private static void WriteValue(Utf8JsonWriter writer, Type type, object value)
        {
            if (type == typeof(string))
            {
                writer.WriteStringValue((string)value ?? "");
            }
            else if (type == typeof(bool))
            {
                writer.WriteBooleanValue((bool)value);
            }
            else if (type == typeof(float))
            {
                writer.WriteNumberValue((float)value);
            }
            else if (type == typeof(double))
            {
                writer.WriteNumberValue((double)value);
            }
            else if (type == typeof(ulong))
            {
                writer.WriteNumberValue((ulong)value);
            }
            else if (type.IsEnum || type.IsPrimitive)
            {
                // Enums are written as their numbers.
                writer.WriteNumberValue(Convert.ToInt64(value));
            }
            else if (type.IsArray || IsList(type))
            {
                Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                writer.WriteStartArray();
                if (value != null)
                {
                    foreach (object item in (IEnumerable)value)
                    {
                        WriteValue(writer, element, item);
                    }
                }
                writer.WriteEndArray();
            }
            else
            {
                // A null class is written as a default one, as Unity does.
                WriteObject(writer, value ?? Activator.CreateInstance(type, true));
            }
        }

        private static void Fill(JsonElement json, object target)
        {
            if (json.ValueKind != JsonValueKind.Object)
            {
                return;
            }
            foreach (FieldInfo f in SerializedFields.Of(target.GetType()))
            {
                if (json.TryGetProperty(f.Name, out JsonElement element)
                    && TryRead(element, f.FieldType, f.GetValue(target), out object value))
                {
                    f.SetValue(target, value);
                }
            }
        }

        private static bool TryRead(JsonElement json, Type type, object current, out object value)
        {
            value = null;
            JsonValueKind kind = json.ValueKind;
            if (type == typeof(string))
            {
                if (kind == JsonValueKind.String || kind == JsonValueKind.Null)
                {
                    value = kind == JsonValueKind.String ? json.GetString() : null;
                    return true;
                }
                return false;
            }
            if (type == typeof(bool))
            {
                if (kind == JsonValueKind.True || kind == JsonValueKind.False)
                {
                    value = kind == JsonValueKind.True;
                    return true;
                }
                return false;
            }
            if (type.IsEnum)
            {
                // Numbers, or names as the asset files write them.
                if (kind == JsonValueKind.Number)
                {
                    value = Enum.ToObject(type, json.GetInt64());
                    return true;
                }
                if (kind == JsonValueKind.String)
                {
                    value = Enum.Parse(type, json.GetString());
                    return true;
                }
                return false;
            }
            if (type.IsPrimitive)
            {
                if (kind != JsonValueKind.Number)
                {
                    return false;
                }
                if (type == typeof(float) || type == typeof(double))
                {
                    value = Convert.ChangeType(json.GetDouble(), type);
                }
                else
                {
                    value = json.TryGetInt64(out long whole)
                        ? Convert.ChangeType(whole, type)
                        : Convert.ChangeType(Math.Truncate(json.GetDouble()), type);
                }
                return true;
            }
            if (type.IsArray || IsList(type))
            {
                if (kind != JsonValueKind.Array)
                {
                    return false;
                }
                Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                List<object> items = new List<object>();
                foreach (JsonElement item in json.EnumerateArray())
                {
                    items.Add(TryRead(item, element, null, out object read) ? read : Default(element));
                }
                if (type.IsArray)
                {
                    Array array = Array.CreateInstance(element, items.Count);
                    for (int i = 0; i < items.Count; i++)
                    {
                        array.SetValue(items[i], i);
                    }
                    value = array;
                }
                else
                {
                    IList list = (IList)Activator.CreateInstance(type);
                    foreach (object item in items)
                    {
                        list.Add(item);
                    }
                    value = list;
                }
                return true;
            }
            if (SerializedFields.IsSerializableClass(type))
            {
                if (kind != JsonValueKind.Object)
                {
                    return false;
                }
                // Structs arrive boxed, so filling the box fills the value.
                object target = current ?? Activator.CreateInstance(type, true);
                Fill(json, target);
                value = target;
                return true;
            }
            return false;
        }

        private static object Default(Type type)
        {
            if (type == typeof(string))
            {
                return "";
            }
            return type.IsValueType || SerializedFields.IsSerializableClass(type) ? Activator.CreateInstance(type, true) : null;
        }
    }
}
