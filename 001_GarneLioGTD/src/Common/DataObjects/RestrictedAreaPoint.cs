/*
 * A BasePoint serialized under the AreaPoint element name, adding nothing.
 */
using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    [XmlRoot("AreaPoint")]
    [Serializable]
    public class RestrictedAreaPoint : BasePoint
    {

    }
}
