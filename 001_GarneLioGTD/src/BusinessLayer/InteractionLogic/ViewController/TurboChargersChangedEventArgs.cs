using GarneLio.GTD.Common.DataObjects;
using System.Collections.Generic;
using GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects;
 
namespace GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController
{
    /// <summary>
    /// Event args for Turbo chargers items changed
    /// </summary>
    public class TurboChargersChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets the list of Turbo chargers items.
        /// </summary>
        public List<TurboChargerItem> TurboChargerItems { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TurboChargersChangedEventArgs"/> class.
        /// </summary>
        /// <param name="turboChargerItems">The list of Turbo chargers items.</param>
        public TurboChargersChangedEventArgs(List<TurboChargerItem> turboChargerItems) => TurboChargerItems = turboChargerItems;

        /// <summary>
        /// Initializes a new instance of the <see cref="TurboChargersChangedEventArgs"/> class with
        /// the state before the change.
        /// </summary>
        public TurboChargersChangedEventArgs(OptionConfiguration lastTurboCharger, OptionConfiguration lastScavengeAirCooler, List<TurboChargerItem> lastTurboChargerItems,
            List<TurboChargerItem> turboChargerItems, List<Cylinder> allowedCylinders) : this(turboChargerItems)
        {
            LastTurboCharger = lastTurboCharger;
            LastScavengeAirCooler = lastScavengeAirCooler;
            LastTurboChargerItems = lastTurboChargerItems;
            AllowedCylinders = allowedCylinders;
        }

        public OptionConfiguration LastTurboCharger { get; private set; }

        public OptionConfiguration LastScavengeAirCooler { get; private set; }

        public List<TurboChargerItem> LastTurboChargerItems { get; private set; }

        public List<Cylinder> AllowedCylinders { get; private set; }
    }
}
