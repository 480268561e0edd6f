/*
 * Minimal types in the UnityEngine namespace so code written against them compiles here:
 * Application.dataPath points at the application's base directory, ScriptableObject carries only a
 * name, and the attributes are markers whose constructors accept the usual arguments but keep
 * nothing.
 */
using System;

namespace UnityEngine {
    public class Application
    {
        /// <summary>
        /// Resolves to the AppDomain base directory, the folder the running application was loaded
        /// from.
        /// </summary>
        public static string dataPath => AppDomain.CurrentDomain.BaseDirectory;
    }

    /// <summary>
    /// Base of the engine's objects; the shared code names it through its Object alias.
    /// </summary>
    public class Object
    {
    }

    public class ScriptableObject
    {
        public string name;
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true)]
    public class HideInInspectorAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true)]
    public class SpaceAttribute : Attribute
    {
        /// <summary>
        /// Both constructors discard their argument, so no size can be read back from the
        /// attribute.
        /// </summary>
        public SpaceAttribute() { }
        public SpaceAttribute(int size) { }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true)]
    public class RangeAttribute : Attribute
    {
        public RangeAttribute(int val1, int val2) { }
        public RangeAttribute(float val1, float val2) { }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true)]
    public class MinAttribute : Attribute
    {
        public MinAttribute(int val1) { }
        public MinAttribute(float val1) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class CreateAssetMenu : Attribute
    {
        public string fileName;
        public string menuName;
    }
}
