/*
 * Tolerance entry that adds optional Sign and Range attributes to whatever ValueWithUnit already
 * serializes. Items are read from the repeated Item elements of a Tolerance group.
 */
#nullable enable
using System;
using System.Xml.Serialization;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    [Serializable]
    public class ToleranceItem : ValueWithUnit
    {
        string? sign;
        string? range;

        [XmlAttribute]
        public string? Sign
        {
            get => sign;
            set => sign = value;
        }

        [XmlAttribute]
        public string? Range
        {
            get => range;
            set => range = value;
        }
    }
}
