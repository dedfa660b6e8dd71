using System;
using System.ComponentModel;
using System.Reflection;

namespace GarneLio.GTD.Common.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The text of the member's Description attribute, or the member name when it has none.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            DescriptionAttribute attribute = field?.GetCustomAttribute<DescriptionAttribute>();
            return attribute?.Description ?? value.ToString();
        }
    }
}
