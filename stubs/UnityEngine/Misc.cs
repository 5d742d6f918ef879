// A plain stand-in for part of the Unity engine (PlayerPrefs, Debug, Application, attributes), written for this project.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    // Kept in memory only; Player.Reset clears it (DeleteAll).
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) { s_Values[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) => s_Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static void DeleteAll() { s_Values.Clear(); }
        public static void Save() { }
    }

    // Every message goes to the host through Player.Output.
    public static class Debug
    {
        static string Text(object message) => message == null ? "Null" : message.ToString();

        public static void Log(object message) { Player.Emit(Text(message)); }
        public static void LogWarning(object message) { Player.Emit(Text(message)); }
    }

    public static class Application
    {
        public static void OpenURL(string url) { Player.Emit("url: " + url); }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
}

// Nothing here is used; the type keeps the namespace that scripts import.
namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true, Inherited = false)]
    public class FormerlySerializedAsAttribute : Attribute
    {
        public FormerlySerializedAsAttribute(string oldName) { }
    }
}
