// Stand-in for UnityEngine (Unity engine): JsonUtility over the serialized fields, written for this project; not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;

namespace UnityEngine
{
    /// <summary>JSON of an object's public and [SerializeField] fields: nested [Serializable] types, arrays, List, enums as ints.</summary>
    public static class JsonUtility
    {
        public static string ToJson(object obj) => obj == null ? "" : Write(obj).ToJsonString();

        public static T FromJson<T>(string json)
        {
            if (string.IsNullOrWhiteSpace(json)) return default;
            // T may be an array, list, string, enum or primitive in this stub; Unity's FromJson
            // needs JSON for an object type and throws an ArgumentException otherwise.
            return (T)Read(JsonNode.Parse(json), typeof(T));
        }

        static IEnumerable<FieldInfo> Fields(Type type)
        {
            var chain = new List<Type>();
            for (var t = type; t != null && t != typeof(object) && t != typeof(ValueType); t = t.BaseType) chain.Insert(0, t);
            foreach (var t in chain)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((f.Attributes & FieldAttributes.NotSerialized) == 0 && (f.IsPublic || f.IsDefined(typeof(SerializeField))) && !typeof(Object).IsAssignableFrom(f.FieldType)
                        && !typeof(Delegate).IsAssignableFrom(f.FieldType) && !f.FieldType.IsInterface && !f.FieldType.IsAbstract)
                        yield return f;
        }

        static JsonObject Write(object obj)
        {
            var o = new JsonObject();
            foreach (var f in Fields(obj.GetType()))
            {
                var v = Value(f.GetValue(obj));
                // A null nested object is left out here, while Unity writes such a field as an
                // object of default values.
                if (v != null || f.FieldType == typeof(string)) o[f.Name] = v ?? JsonValue.Create("");
                else if (f.FieldType.IsArray || IsList(f.FieldType)) o[f.Name] = new JsonArray();
            }
            return o;
        }

        static JsonNode Value(object v)
        {
            switch (v)
            {
                case null: return null;
                case string s: return JsonValue.Create(s);
                case bool b: return JsonValue.Create(b);
                case Enum e: return JsonValue.Create(Convert.ToInt64(e));
                case float f: return JsonValue.Create(f);
                case double d: return JsonValue.Create(d);
                case IList list: return new JsonArray(list.Cast<object>().Select(Value).ToArray());
            }
            if (v.GetType().IsPrimitive) return JsonValue.Create(Convert.ToInt64(v));
            // This applies to any type, [Serializable] or not; Unity skips fields whose type lacks
            // that attribute.
            return Write(v);
        }

        static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);

        static object Read(JsonNode node, Type type)
        {
            if (type.IsArray || IsList(type))
            {
                var element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                var items = (node as JsonArray ?? new JsonArray()).Select(n => Read(n, element)).ToArray();
                if (!type.IsArray)
                {
                    var list = (IList)Activator.CreateInstance(type);
                    foreach (var i in items) list.Add(i);
                    return list;
                }
                var arr = Array.CreateInstance(element, items.Length);
                for (int i = 0; i < items.Length; i++) arr.SetValue(items[i], i);
                return arr;
            }
            if (type == typeof(string)) return node?.GetValue<string>() ?? "";
            if (type.IsEnum) return Enum.ToObject(type, node == null ? 0L : node.GetValue<long>());
            if (type == typeof(bool)) return node != null && node.GetValue<bool>();
            if (type.IsPrimitive) return Convert.ChangeType(node == null ? 0.0 : node.GetValue<double>(), type);
            var obj = Activator.CreateInstance(type, true);
            Fill(node as JsonObject, obj);
            return obj;
        }

        static void Fill(JsonObject o, object target)
        {
            if (o == null) return;
            foreach (var f in Fields(target.GetType()))
                if (o.TryGetPropertyValue(f.Name, out var n)) f.SetValue(target, Read(n, f.FieldType));
        }
    }
}
