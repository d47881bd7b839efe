/*
 * Typed form of the identity comparer: for any reference type T it treats two values as equal only
 * when they are the same object, and hashes with the runtime identity hash. The class constraint
 * keeps value types out, since boxing them would never yield the same reference.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;

internal class ObjectRefEqualityComparer<T> : IEqualityComparer<T> where T : class
{
    /// <summary>
    /// Each closed type T has its own static field, so each T gets its own lazily created instance.
    /// </summary>
    private static ObjectRefEqualityComparer<T> s_instance = null;

    public static ObjectRefEqualityComparer<T> Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new ObjectRefEqualityComparer<T>();
            }
            return s_instance;
        }
    }

    bool System.Collections.Generic.IEqualityComparer<T>.Equals(T x, T y)
    {
        return object.ReferenceEquals(x, y);
    }

    int System.Collections.Generic.IEqualityComparer<T>.GetHashCode(T obj)
    {
        return RuntimeHelpers.GetHashCode(obj);
    }
}
