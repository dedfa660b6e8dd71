using GarneLio.GTD.Common.Enums;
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

        /// <summary>
        /// Initializes a new instance of the <see cref="SpecificationItemChangedEventArgs"/> class.
        /// </summary>
        /// <param name="selectedSpecifications">The specifications selected now.</param>
        /// <param name="specificationItems">The list of specification items.</param>
        public SpecificationItemChangedEventArgs(List<EngineSpecification> selectedSpecifications, List<SpecificationItem> specificationItems) : this(specificationItems) => SelectedSpecifications = selectedSpecifications;

        /// <summary>
        /// Gets the specifications selected now.
        /// </summary>
        public List<EngineSpecification> SelectedSpecifications { get; private set; }
    }
}
