/*
 * Wraps a .NET value in a Java.Lang.Object, exposing it read-only.
 */
using Java.Lang;

namespace Apply.Droid.Common
{
    public class JavaObject<T> : Object
    {
        public JavaObject(T obj)
        {
            Value = obj;
        }

        public T Value { get; }
    }
}
