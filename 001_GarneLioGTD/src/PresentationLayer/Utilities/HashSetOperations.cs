using System;
using System.Collections.Generic;
using System.Linq;

namespace GarneLio.GTD.Common.Utilities
{
    /// <summary>
    /// Set operations on the values of an enumeration.
    /// </summary>
    public static class HashSetOperations
    {
        /// <summary>
        /// The complement of the set without the removed values: every value of the enumeration
        /// that is not in the set, or that is in the set and removed.
        /// </summary>
        public static HashSet<T> Complement<T>(HashSet<T> set, HashSet<T> removed) where T : struct, Enum
        {
            return new HashSet<T>(Enum.GetValues(typeof(T)).Cast<T>().Where(value => !set.Contains(value) || removed.Contains(value)));
        }
    }
}
