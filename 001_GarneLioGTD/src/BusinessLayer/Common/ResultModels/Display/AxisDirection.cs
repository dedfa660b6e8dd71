using System;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.Display
{
    /// <summary>
    /// Specifies the direction of a diagram axis.
    /// </summary>
    [Serializable]
    public enum AxisDirection
    {
        /// <summary>The X-Axis [Horizontal]</summary>
        [System.Xml.Serialization.XmlEnum("X")]
        X,

        /// <summary>The Y-Axis [Vertical]</summary>
        [System.Xml.Serialization.XmlEnum("Y")]
        Y,
    }
}
