/*
 * Maps the XML description of one result column: the element text is the header, and the
 * attributes carry the name, condition, mode limitation and column span.
 */
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.PresentationLayer.ResultTables
{
  public class ColumnSpecification
  {
    /// <summary>
    /// Defaults to an empty string. The header text may contain "&lt;br&gt;" breaks.
    /// </summary>
    [XmlText]
    public string Text { get; set; } = "";

    [XmlAttribute("Name")]
    public string Name { get; set; }

    [XmlAttribute("Condition")]
    public ConditionType Condition { get; set; }

    [XmlElement("Separation", IsNullable = true)]
    public string SeparationXml { get; set; }

    [XmlAttribute]
    public EngineMode ModeLimitation { get; set; } = EngineMode.MissingMode;

    /// <summary>
    /// Number of table columns the column spans.
    /// </summary>
    [XmlAttribute]
    public int Columns { get; set; } = 1;

    /// <summary>
    /// Ignored by the serializer, and true whatever SeparationXml holds.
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
