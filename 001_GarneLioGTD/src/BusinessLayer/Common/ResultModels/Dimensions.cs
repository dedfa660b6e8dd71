/*
 * Groups seven lettered measurements as a plain XML-serializable model with no logic; A and F1
 * hold ValueWithUnitWithText, and the rest hold ValueWithUnit.
 */
using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
  /// <summary>
  /// Without an XmlType attribute, the XML type name is the class name.
  /// </summary>
  public class Dimensions
  {
    private ValueWithUnitWithText _a;
    private ValueWithUnit _b;
    private ValueWithUnit _c;
    private ValueWithUnit _d;
    private ValueWithUnit _e;
    private ValueWithUnitWithText _f;
    private ValueWithUnit _g;

    public ValueWithUnitWithText A
    {
      get { return _a; }
      set { _a = value; }
    }

    public ValueWithUnit B
    {
      get { return _b; }
      set { _b = value; }
    }

    public ValueWithUnit C
    {
      get { return _c; }
      set { _c = value; }
    }

    public ValueWithUnit D
    {
      get { return _d; }
      set { _d = value; }
    }

    public ValueWithUnit E
    {
      get { return _e; }
      set { _e = value; }
    }

    /// <summary>
    /// The element name comes from the property, F1, not from the field _f, so renaming this
    /// property changes the XML.
    /// </summary>
    public ValueWithUnitWithText F1
    {
      get { return _f; }
      set { _f = value; }
    }

    public ValueWithUnit G
    {
      get { return _g; }
      set { _g = value; }
    }
  }
}
