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
    }
}
