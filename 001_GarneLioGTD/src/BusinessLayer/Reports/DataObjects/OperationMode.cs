using System;
using System.ComponentModel;
using GarneLio.GTD.Common.Extensions;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// The NOx tier an engine runs in: TIER3 is the mode with exhaust gas after-treatment.
    /// </summary>
    public enum OperationMode
    {
        [Description("Tier II")]
        TIER2,

        [Description("Tier III")]
        TIER3
    }

    public static class OperationModeExtensions
    {
        /// <summary>
        /// The text of the member's Description attribute.
        /// </summary>
        public static string GetEnumDescription(this Enum value) => value.GetDescription();
    }
}
