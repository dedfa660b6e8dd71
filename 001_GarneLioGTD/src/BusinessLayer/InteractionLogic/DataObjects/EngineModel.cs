using System;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects
{
    /// <summary>
    /// How the rating of an engine is laid out.
    /// </summary>
    [Flags]
    public enum EngineModel
    {
        None = 0,

        SlowTurning = 1,

        StandardCsr = 2,

        ConstantCSR = 4
    }
}
