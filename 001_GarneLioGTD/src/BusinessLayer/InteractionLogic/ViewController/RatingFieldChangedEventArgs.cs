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
    }
}
