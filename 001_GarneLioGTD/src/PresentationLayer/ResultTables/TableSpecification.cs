/*
 * Root of an XML table specification: the repeated ColumnGroupSpecification elements, in display
 * order, and RowMinimum, the smallest number of data rows ThermoDynamicTable reserves.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarneLio.GTD.PresentationLayer.ResultTables
{
  public class TableSpecification
  {
    [XmlElement("ColumnGroupSpecification", Type = typeof (ColumnGroupSpecification))]
    public List<ColumnGroupSpecification> ColumnGroupSpecifications { get; set; } = new List<ColumnGroupSpecification>();

    [XmlElement]
    public double RowMinimum { get; set; }
  }
}
