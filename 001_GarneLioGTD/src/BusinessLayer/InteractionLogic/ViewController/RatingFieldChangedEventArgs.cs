using System.Collections.Generic;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController
{
    /// <summary>
    /// Event args for rating field changed
    /// </summary>
    public class RatingFieldChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets the rating field.
        /// </summary>
        public List<IRatingFieldPoint> RatingField { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RatingFieldChangedEventArgs"/> class.
        /// </summary>
        /// <param name="ratingField">The rating field.</param>
        public RatingFieldChangedEventArgs(List<IRatingFieldPoint> ratingField) => RatingField = ratingField;

        /// <summary>
        /// Initializes a new instance of the <see cref="RatingFieldChangedEventArgs"/> class that
        /// names the rating field to show.
        /// </summary>
        /// <param name="name">The name of the rating field; empty for the default one.</param>
        /// <param name="isDefault">Whether the default rating field applies.</param>
        public RatingFieldChangedEventArgs(string name = "", bool isDefault = false, bool ICS4080Variant = false, bool ICS4345Variant = false,
            bool ICS4085Variant = false, bool ICS4385Variant = false, bool ICS4090Variant = false, bool ICSAndWPBypassVariant = false)
        {
            Name = name;
            IsDefault = isDefault;
            this.ICS4080Variant = ICS4080Variant;
            this.ICS4345Variant = ICS4345Variant;
            this.ICS4085Variant = ICS4085Variant;
            this.ICS4385Variant = ICS4385Variant;
            this.ICS4090Variant = ICS4090Variant;
            this.ICSAndWPBypassVariant = ICSAndWPBypassVariant;
        }

        public string Name { get; private set; }

        public bool IsDefault { get; private set; }

        public bool ICS4080Variant { get; private set; }

        public bool ICS4345Variant { get; private set; }

        public bool ICS4085Variant { get; private set; }

        public bool ICS4385Variant { get; private set; }

        public bool ICS4090Variant { get; private set; }

        public bool ICSAndWPBypassVariant { get; private set; }
    }
}
