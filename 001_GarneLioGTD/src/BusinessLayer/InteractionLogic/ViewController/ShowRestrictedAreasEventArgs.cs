using System.Collections.Generic;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController
{
    /// <summary>
    /// Carries several restricted areas at once; each inner list is one area made of its own rating
    /// field points. The list is stored as passed.
    /// </summary>
    public class ShowRestrictedAreasEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets the restricted areas.
        /// </summary>
        public List<List<IRatingFieldPoint>> RestrictedAreas { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShowRestrictedAreasEventArgs"/> class.
        /// </summary>
        /// <param name="restrictedAreas">The restricted areas.</param>
        public ShowRestrictedAreasEventArgs(List<List<IRatingFieldPoint>> restrictedAreas) => RestrictedAreas = restrictedAreas;

        /// <summary>
        /// Initializes a new instance of the <see cref="ShowRestrictedAreasEventArgs"/> class.
        /// </summary>
        /// <param name="restrictedAreas">The restricted areas.</param>
        /// <param name="cylinderNumber">The cylinder number the areas hold for.</param>
        public ShowRestrictedAreasEventArgs(List<List<IRatingFieldPoint>> restrictedAreas, int cylinderNumber) : this(restrictedAreas) => CylinderNumber = cylinderNumber;

        /// <summary>
        /// Gets the cylinder number the areas hold for.
        /// </summary>
        public int CylinderNumber { get; private set; }
    }
}
