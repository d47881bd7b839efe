/*
 * Compares objects by identity instead of by any overridden Equals, so a dictionary or set built
 * with this comparer treats two distinct but equal-valued objects as separate keys. Hashing uses
 * the runtime identity hash so that equal references always land in the same bucket.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;

internal class ObjectRefEqualityComparer : IEqualityComparer<object>
{
    /// <summary>
    /// Created lazily on the first read of Instance and then reused.
    /// </summary>
    private static ObjectRefEqualityComparer s_instance = null;

    public static ObjectRefEqualityComparer Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new ObjectRefEqualityComparer();
            }
            return s_instance;
        }
    }

    bool System.Collections.Generic.IEqualityComparer<object>.Equals(object x, object y)
    {
        return object.ReferenceEquals(x, y);
    }

    int System.Collections.Generic.IEqualityComparer<object>.GetHashCode(object obj)
    {
        // RuntimeHelpers.GetHashCode ignores any GetHashCode override, which keeps hashes
        // consistent with the reference comparison in Equals.
        return RuntimeHelpers.GetHashCode(obj);
    }
}
