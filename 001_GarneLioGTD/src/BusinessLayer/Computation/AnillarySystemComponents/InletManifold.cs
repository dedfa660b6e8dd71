using System;

using GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents.StateTypes;

using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Computation.AnillarySystemComponents
{
    /// <summary>
    /// Inlet manifold.
    /// </summary>
    public class InletManifold : ICloneable
    {
        #region Properties
        /// <summary>
        /// State liquid before.
        /// </summary>
        public StateLiquid Before { get; set; }

        /// <summary>
        /// State liquid branch.
        /// </summary>
        public StateLiquid Branch { get; set; }

        /// <summary>
        /// State liquid after.
        /// </summary>
        public StateLiquid After { get; set; }
        #endregion Properties

        #region Constructor
        /// <summary>
        /// Protected constructor - for cloning only.
        /// </summary>
        protected InletManifold() { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="liquidType"><see cref="GarneLio.GTD.Common.Enums.LiquidType"/>.</param>
        public InletManifold(LiquidType liquidType) 
        {
            // Only Air and Ambient create the three states. Any other LiquidType leaves all three
            // null.
            switch (liquidType)
            {
                case LiquidType.Air: Before = new StateLiquid(LiquidType.Air); Branch = new StateLiquid(LiquidType.Air); After = new StateLiquid(LiquidType.Air); break;
                case LiquidType.Ambient: Before = new StateLiquid(LiquidType.Ambient); Branch = new StateLiquid(LiquidType.Ambient); After = new StateLiquid(LiquidType.Ambient); break;
            }
        }

        /// <summary>
        /// Constructor - custom.
        /// </summary>
        /// <param name="stateLiquidMain">Liquid state of the main line.</param>
        /// <param name="stateLiquidBranch">Liquid state of the branch.</param>
        public InletManifold(StateLiquid stateLiquidMain, StateLiquid stateLiquidBranch) 
        {
            // Before and After are the same StateLiquid instance, so a change made through one
            // shows in the other.
            Before = stateLiquidMain;
            After = stateLiquidMain;
            Branch = stateLiquidBranch;
        }
        #endregion Constructor

        #region ICloneable
        public object Clone()
        {
            // Each state is cloned separately, so Before and After become independent copies here.
            // All three must be non-null.
            InletManifold inletManifold = new InletManifold();
            inletManifold.Before = (StateLiquid)Before.Clone();
            inletManifold.Branch = (StateLiquid)Branch.Clone();
            inletManifold.After = (StateLiquid)After.Clone();

            return inletManifold;
        }
        #endregion ICloneable

        #region Methods
        /// <summary>
        /// Sets state ending point.
        /// </summary>
        public void SetStateAfter()
        {

        }

        /// <summary>
        /// Sets state begin point.
        /// </summary>
        public void SetStateBefore() 
        {

        }

        /// <summary>
        /// Sets flows.
        /// </summary>
        public void SetInletFlows() 
        {
        }
        #endregion Methods
    }
}
