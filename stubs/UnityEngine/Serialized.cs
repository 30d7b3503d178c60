// Stand-in for the Unity engine: fills a component's public and [SerializeField] fields as Unity
// does from a scene file, for the host and the tests that build scenes in code.
using System;
using System.Reflection;

namespace UnityEngine
{
    public static class Serialized
    {
        public static T Add<T>(this GameObject go, params object[] fieldsAndValues) where T : Component, new()
        {
            var c = go.AddComponent<T>();
            for (int i = 0; i < fieldsAndValues.Length; i += 2) Set(c, (string)fieldsAndValues[i], fieldsAndValues[i + 1]);
            return c;
        }

        public static void Set(this Component target, string field, object value)
        {
            for (var t = target.GetType(); t != null; t = t.BaseType)
                if (t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) is { } f
                    && (f.IsPublic || f.IsDefined(typeof(SerializeField))))
                {
                    f.SetValue(target, value);
                    return;
                }
            throw new MissingFieldException(target.GetType().Name, field);
        }
    }
}
