using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.Enums
{
    /// <summary>
    /// Defines the different engines product status.
    /// </summary>
    [Serializable]
    public enum ProductStatus
    {
        /// <summary>Product stage None.</summary>
        [XmlEnum("None")]
        None,

        /// <summary>Product stage Available.</summary>
        [XmlEnum("Available")]
        Available,

        /// <summary>Product stage Internal.</summary>
        [XmlEnum("Internal")]
        Internal,

        /// <summary>Product stage Test.</summary>
        [XmlEnum("Test")]
        Test,

        /// <summary>Product stage Admin.</summary>
        [XmlEnum("Admin")]
        Admin
    }
}
