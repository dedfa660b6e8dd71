/*
 * Maps an XML description of a group of result columns: its heading text, its condition, the
 * Column elements it contains, and optional separation and flag values.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.PresentationLayer.ResultTables
{
  public class ColumnGroupSpecification
  {
    [XmlAttribute("Text")]
    public string TextDescription { get; set; }

    [XmlAttribute("Condition")]
    public ConditionType ConditionType { get; set; }

    [XmlElement("Column", Type = typeof (ColumnSpecification))]
    public List<ColumnSpecification> ColumnSpecifications { get; set; } = new List<ColumnSpecification>();

    [XmlElement("Separation", IsNullable = true)]
    public string SeparationXml { get; set; }

    [XmlAttribute("IsNotCondSpec")]
    public bool IsNotCondSpec { get; set; } = true;

    /// <summary>
    /// Not serialized and independent of SeparationXml: it returns true for every group.
    /// </summary>
    [XmlIgnore]
    public bool Separation
    {
      get
      {
        return true;
      }
    }
  }
}
