namespace GarneLio.GTD.Common.Enums
{
    /// <summary>
    /// None is value 0, the default for an unset condition.
    /// </summary>
    public enum ConditionType
    {
        None,

        Reference,

        Iso,

        Iso25,

        Design,

        Winter,

        Custom,
        
        Tropical,

        Specified,

        Specified2,

        NormalCondition,

        ServiceDuty,

        Derated,

        Extreme,

        ThermalEfficiency,

        EcoSpeed,

        // The conditions under the names of the text reports (TxtCreator); not written to XML.

        [System.Xml.Serialization.XmlIgnore]
        NormalAmbientCondition = Iso,

        [System.Xml.Serialization.XmlIgnore]
        UpperAmbientCondition = Tropical,

        [System.Xml.Serialization.XmlIgnore]
        LowerAmbientConditions = Winter
    }
}
