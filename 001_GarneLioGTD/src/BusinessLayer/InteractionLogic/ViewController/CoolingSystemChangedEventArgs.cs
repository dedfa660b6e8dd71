using System.Collections.Generic;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController
{
    /// <summary>
    /// Carries the available cooling systems together with the selected one; the constructor does
    /// not check that the selected one is in the list.
    /// </summary>
    public class CoolingSystemChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets the list of cooling system.
        /// </summary>
        public List<CoolingSystem> CoolingSystems { get; private set; }

        /// <summary>
        /// Gets the selected cooling system.
        /// </summary>
        public CoolingSystem SelectedCoolingSystem { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoolingSystemChangedEventArgs"/> class.
        /// </summary>
        /// <param name="coolingSystems">The list of cooling system.</param>
        /// <param name="selectedCoolingSystem">The name of the SelectedCoolingSystem.</param>
        public CoolingSystemChangedEventArgs(List<CoolingSystem> coolingSystems, CoolingSystem selectedCoolingSystem)
        {
            // Both values are stored as passed, so either may arrive at a handler as null.
            CoolingSystems = coolingSystems;
            SelectedCoolingSystem = selectedCoolingSystem;
        }
    }
}
