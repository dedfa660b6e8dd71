using System.Collections.Generic;

namespace GarneLio.GTD.Common
{
    /// <summary>
    /// Handles the generic definition for object comparison.
    /// </summary>
    /// <typeparam name="T">An object of your choice.</typeparam>
    public class GenericEqualityComparer<T> : IEqualityComparer<T> where T : class
    {
        /// <summary>
        ///  Returns if a and b are equal
        /// </summary>
        /// <param name="a">first object</param>
        /// <param name="b">Second object</param>
        /// <returns>True for same values</returns>
        public bool Equals(T a, T b) => a == b;

        /// <summary>
        /// Gets the hash code for the object.
        /// </summary>
        /// <param name="obj">the generic object.</param>
        public int GetHashCode(T obj) => obj.GetHashCode();
    }
}
