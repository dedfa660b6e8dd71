using System.Windows;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController
{
    /// <summary>
    /// Event args for rating point changed
    /// </summary>
    public class RatingPointChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets the rating point.
        /// </summary>
        public Point RatingPoint { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RatingPointChangedEventArgs"/> class.
        /// </summary>
        /// <param name="ratingPoint">The rating point.</param>
        public RatingPointChangedEventArgs(Point ratingPoint) => RatingPoint = ratingPoint;
    }
}
