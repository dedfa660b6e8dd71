using System.Collections.Generic;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController
{
    /// <summary>
    /// Carries the available lubricating oil systems together with the selected one; nothing here
    /// checks that the selected one is part of the list.
    /// </summary>
    public class LubOilSystemsChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets the list of Lubricating Oil Systems.
        /// </summary>
        public List<LubricatingOilSystem> LubricatingOilSystems { get; private set; }

        /// <summary>
        /// Gets the selected Lubricating Oil Systems.
        /// </summary>
        public LubricatingOilSystem SelectedLubricatingOilSystems { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="LubOilSystemsChangedEventArgs"/> class.
        /// </summary>
        /// <param name="lubOilSystems">The list of Lubricating Oil Systems.</param>
        /// <param name="selectedlubOilSystems">The name of the SelectedLubricatingOilSystems.</param>
        public LubOilSystemsChangedEventArgs(List<LubricatingOilSystem> lubOilSystems, LubricatingOilSystem selectedlubOilSystems)
        {
            // The list and the selection are stored as passed, without copy or null check.
            LubricatingOilSystems = lubOilSystems;
            SelectedLubricatingOilSystems = selectedlubOilSystems;
        }
    }
}
