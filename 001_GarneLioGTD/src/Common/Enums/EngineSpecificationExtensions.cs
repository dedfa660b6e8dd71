using System.Collections.Generic;
using System.Linq;

namespace GarneLio.GTD.Common.Enums
{
    /// <summary>
    /// Set tests over lists of engine specifications.
    /// </summary>
    public static class EngineSpecificationExtensions
    {
        /// <summary>
        /// True when the list holds every specification of the other list.
        /// </summary>
        public static bool Contains(this List<EngineSpecification> specifications, List<EngineSpecification> others)
        {
            return others.All(specifications.Contains);
        }
    }
}
