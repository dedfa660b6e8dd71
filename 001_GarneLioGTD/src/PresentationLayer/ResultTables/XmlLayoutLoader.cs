using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.PresentationLayer.ResultTables
{
  /// <summary>
  /// Reads which result tables the results view shows from the Table elements of the table
  /// specification file: each names its specification, engine mode, age and ambient condition.
  /// </summary>
  public sealed class XmlLayoutLoader
  {
    private static readonly XmlLayoutLoader Instance = new XmlLayoutLoader();

    private XmlLayoutLoader()
    {
    }

    public static XmlLayoutLoader GetInstance()
    {
      return Instance;
    }

    /// <summary>
    /// The tables of the layout in file order; an attribute left out means none.
    /// </summary>
    public List<(string XmlSpecification, EngineMode EngineFuelMode, AgeCondition AgeCondition, ConditionType ConditionType)> GetLayout()
    {
      return XDocument.Load(SpecificationSerializer.SpecificationFilePath).Root.Elements("Table").Select(table => (
        (string) table.Attribute("Specification"),
        Parse(table, "EngineFuelMode", EngineMode.MissingMode),
        Parse(table, "AgeCondition", AgeCondition.None),
        Parse(table, "Condition", ConditionType.None))).ToList();
    }

    /// <summary>
    /// Adds one table per layout entry, without part loads until a result reaches it.
    /// </summary>
    public void LoadLayout(List<ThermoDynamicTable> thermoDynamicTables)
    {
      foreach (var item in GetLayout())
        thermoDynamicTables.Add(new ThermoDynamicTable(item.XmlSpecification, item.EngineFuelMode, item.AgeCondition, new List<double>(), item.ConditionType));
    }

    private static T Parse<T>(XElement table, string attribute, T none) where T : struct
    {
      string value = (string) table.Attribute(attribute);
      return value == null ? none : (T) Enum.Parse(typeof (T), value);
    }
  }
}
