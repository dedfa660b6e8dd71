namespace GarneLio.GTD.Common.Utility
{
    /// <summary>
    /// Reads properties by their names.
    /// </summary>
    public static class ReflectionUtils
    {
        /// <summary>
        /// The value of the named public instance property of the object; null when it has none.
        /// </summary>
        public static object GetPropValue(object source, string propertyName)
        {
            return source.GetType().GetProperty(propertyName)?.GetValue(source, null);
        }
    }
}
