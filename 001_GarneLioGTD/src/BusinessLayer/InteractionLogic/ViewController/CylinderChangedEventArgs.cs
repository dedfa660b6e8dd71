using GarneLio.GTD.Common.DataObjects;
using System.Collections.Generic;
using GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects;
 
namespace GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController
{
    /// <summary>
    /// Event args for cylinder items changed
    /// </summary>
    public class CylinderChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets the list of cylinder items.
        /// </summary>
        public List<CylinderItem> CylidnerItems { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CylinderChangedEventArgs"/> class.
        /// </summary>
        /// <param name="cylinderItems">The list of cylinder items.</param>
        public CylinderChangedEventArgs(List<CylinderItem> cylinderItems) => CylidnerItems = cylinderItems;

        /// <summary>
        /// Initializes a new instance of the <see cref="CylinderChangedEventArgs"/> class.
        /// </summary>
        /// <param name="selectedCylinder">The cylinder selected now.</param>
        /// <param name="cylinderItems">The list of cylinder items.</param>
        public CylinderChangedEventArgs(Cylinder selectedCylinder, List<CylinderItem> cylinderItems) : this(cylinderItems) => SelectedCylinder = selectedCylinder;

        /// <summary>
        /// Gets the cylinder selected now.
        /// </summary>
        public Cylinder SelectedCylinder { get; private set; }
    }
}
