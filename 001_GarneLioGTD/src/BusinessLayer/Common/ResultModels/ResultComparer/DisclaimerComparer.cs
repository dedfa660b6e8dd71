using System.Collections.Generic;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.ResultComparer
{
    /// <summary>
    /// Comparer for the disclaimer list. Necessary for properly remove duplicates.
    /// </summary>
    /// <seealso cref="System.Collections.Generic.IEqualityComparer{GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities.Disclaimer}" />
    public class DisclaimerComparer : IEqualityComparer<Disclaimer>
    {
        /// <summary>
        /// Determines whether the specified objects are equal.
        /// </summary>
        /// <param name="a">The first object to compare.</param>
        /// <param name="b">The second object to compare.</param>
        /// <returns>
        ///   <c>true</c> if the specified objects are equal; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(Disclaimer a, Disclaimer b)
        {
            // Disclaimers count as equal when their Text strings match, whatever other members
            // hold; neither argument may be null, since Text is read from both.
            if (a.Text == b.Text)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns a hash code for the specified object.
        /// </summary>
        /// <param name="obj">The <see cref="object" /> for which a hash code is to be returned.</param>
        /// <returns>
        /// A hash code for the specified object.
        /// </returns>
        public int GetHashCode(Disclaimer obj)
        {
            // A constant hash puts every disclaimer in one bucket, so Distinct and similar calls
            // compare each pair by Text.
            return 0;
        }
    }
}
