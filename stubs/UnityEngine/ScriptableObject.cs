// Engine stand-in: plain replacement for Unity's ScriptableObject, a data asset; Resources loads a ".asset" file as one.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type)
        {
            return (ScriptableObject)Activator.CreateInstance(type, true);
        }
    }
}
