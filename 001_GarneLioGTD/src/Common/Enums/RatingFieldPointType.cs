using System;

namespace GarneLio.GTD.Common.Enums
{
    /// <summary>
    /// What a point of a rating field stands for; a point can be several at once.
    /// </summary>
    [Flags]
    public enum RatingFieldPointType
    {
        None = 0,

        PowerCurve = 1,

        Overload = 2,

        SpeedRestrictedArea = 4,

        PowerRestrictedArea = 8,

        VariableEngineLoad = 16,

        MinSpeed = 32,

        MaxSpeed = 64,

        MinLoad = 128,

        MaxLoad = 256,

        PartLoad = 512,

        Constant = 1024,

        Csr100 = 2048,
    }
}
