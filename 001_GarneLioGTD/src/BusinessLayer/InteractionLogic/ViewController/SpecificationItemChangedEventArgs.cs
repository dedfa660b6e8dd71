using System.Collections.Generic;
using GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects;
 
namespace GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController
{
    /// <summary>
    /// Event args for specification items changed
    /// </summary>
    public class SpecificationItemChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets the list of specification items.
        /// </summary>
        public List<SpecificationItem> SpecificationItems { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SpecificationItemChangedEventArgs"/> class.
        /// </summary>
        /// <param name="specificationItems">The list of specification items.</param>
        public SpecificationItemChangedEventArgs(List<SpecificationItem> specificationItems) => SpecificationItems = specificationItems;
    }
}
