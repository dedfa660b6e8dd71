using System.Collections.Generic;
using GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Interfaces;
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

        /// <summary>
        /// Initializes a new instance of the <see cref="RatingPointChangedEventArgs"/> class.
        /// </summary>
        /// <param name="speed">The speed of the rating point.</param>
        /// <param name="power">The power of the rating point.</param>
        public RatingPointChangedEventArgs(double speed, double power) : this(new Point(speed, power))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RatingPointChangedEventArgs"/> class with
        /// the configuration that goes with the rating point.
        /// </summary>
        public RatingPointChangedEventArgs(double speed, double power, List<TurboChargerItem> lastTurboChargerItems, List<TurboChargerItem> turboChargerItems,
            OptionConfiguration lastTurboCharger, OptionConfiguration lastScavengeAirCooler, IAuxiliarySystem[] auxiliarySystems, List<Cylinder> allowedCylinders)
            : this(speed, power)
        {
            LastTurboChargerItems = lastTurboChargerItems;
            TurboChargerItems = turboChargerItems;
            LastTurboCharger = lastTurboCharger;
            LastScavengeAirCooler = lastScavengeAirCooler;
            AuxiliarySystems = auxiliarySystems;
            AllowedCylinders = allowedCylinders;
        }

        public List<TurboChargerItem> LastTurboChargerItems { get; private set; }

        public List<TurboChargerItem> TurboChargerItems { get; private set; }

        public OptionConfiguration LastTurboCharger { get; private set; }

        public OptionConfiguration LastScavengeAirCooler { get; private set; }

        /// <summary>
        /// Gets the lubricating oil system and the cooling system of the configuration.
        /// </summary>
        public IAuxiliarySystem[] AuxiliarySystems { get; private set; }

        public List<Cylinder> AllowedCylinders { get; private set; }
    }
}
