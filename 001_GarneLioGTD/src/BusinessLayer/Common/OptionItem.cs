namespace GarneLio.GTD.BusinessLayer.Common
{
    /// <summary>
    /// An option chosen from those available.
    /// </summary>
    /// <typeparam name="T">The type of the option.</typeparam>
    public class OptionItem<T>
    {
        public OptionItem(T value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Gets the option.
        /// </summary>
        public T Value { get; private set; }
    }
}
