using System;
using System.Globalization;

namespace GarneLio.GTD.Common
{
    public static class GTDTools
    {
        /// <summary>
        /// The value converted to T, e.g. a boxed int or the string "12.5" to a double.
        /// </summary>
        public static T ConvertType<T>(object value)
        {
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.CurrentCulture);
        }
    }
}
