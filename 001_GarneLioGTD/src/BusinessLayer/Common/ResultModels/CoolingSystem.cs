/*
 * Holds the figures of a cooling-system result as a plain XML-serializable model with no logic of
 * its own. Each value is a ValueWithUnit or ValueWithUnitWithText, either single or in a list,
 * plus one CoolingSystemDiagram. Producers set the properties, and XmlSerializer reads and writes
 * them through the public getters and setters. Every backing field starts as null because there is
 * no constructor or initializer, so a list must be assigned before items are added to it.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.Diagrams;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
  /// <summary>
  /// XmlType sets the XML type name to ResultCoolingSystem instead of the class name; renaming the
  /// class leaves the XML unchanged, but editing this string breaks documents written under the old
  /// name.
  /// </summary>
  [XmlType("ResultCoolingSystem")]
  public class CoolingSystem : TextProp
  {
    /// <summary>
    /// Each backing field maps one-to-one to a public property below; the properties do no checks,
    /// so null values and empty lists pass through unchanged.
    /// </summary>
    private List<ValueWithUnit> _seaWaterPump;
    private ValueWithUnitWithText _Cc;
    private ValueWithUnit _waterOut;
    private ValueWithUnit _ccSystemIn;
    private List<ValueWithUnit> _locPump;
    private List<ValueWithUnitWithText> _loc;
    private ValueWithUnit _locMeanLogTempDiff;
    private List<ValueWithUnitWithText> _sac;
    private List<ValueWithUnitWithText> _sacLt;
    private ValueWithUnitWithText _sacHt;
    private ValueWithUnit _sacHtSpeed;
    private ValueWithUnitWithText _sacHtOut;
    private ValueWithUnitWithText _sacHtIn;
    private List<ValueWithUnit> _anc;
    private List<ValueWithUnitWithText> _cwc;
    private ValueWithUnitWithText _cwcMeanLogTempDiff;
    private ValueWithUnitWithText _cwcCcOut;
    private ValueWithUnit _cwcEngineOut;
    private ValueWithUnit _cwcEngineIn;
    private List<ValueWithUnit> _enginePump;
    private List<ValueWithUnit> _engine;
    private ValueWithUnit _engineIn;
    private ValueWithUnit _engineOut;
    private ValueWithUnit _engineBypass;
    private ValueWithUnit _engineBypass2;
    /// <summary>
    /// The diagram has no XML attribute, so it serializes as a child element named after the
    /// property, Diagram.
    /// </summary>
    private CoolingSystemDiagram _diagram;

    public CoolingSystemDiagram Diagram
    {
      get { return _diagram; }
      set { _diagram = value; }
    }

    /// <summary>
    /// XmlElement on a list makes XmlSerializer write each item as its own SeaWaterPump element
    /// directly under the parent, with no wrapping collection element; a null or empty list writes
    /// no elements.
    /// </summary>
    [XmlElement("SeaWaterPump", typeof(ValueWithUnit))]
    public List<ValueWithUnit> SeaWaterPump
    {
      get { return _seaWaterPump; }
      set { _seaWaterPump = value; }
    }

    /// <summary>
    /// Single values without an attribute serialize as one child element named after the property,
    /// and a null value is left out of the output.
    /// </summary>
    public ValueWithUnitWithText Cc
    {
      get { return _Cc; }
      set { _Cc = value; }
    }

    public ValueWithUnit WaterOut
    {
      get { return _waterOut; }
      set { _waterOut = value; }
    }

    public ValueWithUnit CcSystemIn
    {
      get { return _ccSystemIn; }
      set { _ccSystemIn = value; }
    }

    /// <summary>
    /// Same flat repeated-element layout as SeaWaterPump; the typeof argument must match the list's
    /// item type.
    /// </summary>
    [XmlElement("LocPump", typeof(ValueWithUnit))]
    public List<ValueWithUnit> LocPump
    {
      get { return _locPump; }
      set { _locPump = value; }
    }

    /// <summary>
    /// Items here are ValueWithUnitWithText, so the typeof argument names that type rather than
    /// ValueWithUnit.
    /// </summary>
    [XmlElement("Loc", typeof(ValueWithUnitWithText))]
    public List<ValueWithUnitWithText> Loc
    {
      get { return _loc; }
      set { _loc = value; }
    }

    public ValueWithUnit LocMeanLogTempDiff
    {
      get { return _locMeanLogTempDiff; }
      set { _locMeanLogTempDiff = value; }
    }

    [XmlElement("Sac", typeof(ValueWithUnitWithText))]
    public List<ValueWithUnitWithText> Sac
    {
      get { return _sac; }
      set { _sac = value; }
    }

    /// <summary>
    /// Sac and SacLt use distinct element names, so their items stay in separate lists when read
    /// back.
    /// </summary>
    [XmlElement("SacLt", typeof(ValueWithUnitWithText))]
    public List<ValueWithUnitWithText> SacLt
    {
      get { return _sacLt; }
      set { _sacLt = value; }
    }

    public ValueWithUnitWithText SacHt
    {
      get { return _sacHt; }
      set { _sacHt = value; }
    }

    public ValueWithUnit SacHtSpeed
    {
      get { return _sacHtSpeed; }
      set { _sacHtSpeed = value; }
    }

    public ValueWithUnitWithText SacHtOut
    {
      get { return _sacHtOut; }
      set { _sacHtOut = value; }
    }

    public ValueWithUnitWithText SacHtIn
    {
      get { return _sacHtIn; }
      set { _sacHtIn = value; }
    }

    /// <summary>
    /// Anc items are plain ValueWithUnit, with no text part.
    /// </summary>
    [XmlElement("Anc", typeof(ValueWithUnit))]
    public List<ValueWithUnit> Anc
    {
      get { return _anc; }
      set { _anc = value; }
    }

    [XmlElement("Cwc", typeof(ValueWithUnitWithText))]
    public List<ValueWithUnitWithText> Cwc
    {
      get { return _cwc; }
      set { _cwc = value; }
    }

    public ValueWithUnitWithText CwcMeanLogTempDiff
    {
      get { return _cwcMeanLogTempDiff; }
      set { _cwcMeanLogTempDiff = value; }
    }

    public ValueWithUnitWithText CwcCcOut
    {
      get { return _cwcCcOut; }
      set { _cwcCcOut = value; }
    }

    public ValueWithUnit CwcEngineOut
    {
      get { return _cwcEngineOut; }
      set { _cwcEngineOut = value; }
    }

    public ValueWithUnit CwcEngineIn
    {
      get { return _cwcEngineIn; }
      set { _cwcEngineIn = value; }
    }

    /// <summary>
    /// EnginePump and Engine are written as two separate runs of repeated elements.
    /// </summary>
    [XmlElement("EnginePump", typeof(ValueWithUnit))]
    public List<ValueWithUnit> EnginePump
    {
      get { return _enginePump; }
      set { _enginePump = value; }
    }

    [XmlElement("Engine", typeof(ValueWithUnit))]
    public List<ValueWithUnit> Engine
    {
      get { return _engine; }
      set { _engine = value; }
    }

    public ValueWithUnit EngineIn
    {
      get { return _engineIn; }
      set { _engineIn = value; }
    }

    public ValueWithUnit EngineOut
    {
      get { return _engineOut; }
      set { _engineOut = value; }
    }

    public ValueWithUnit EngineBypass
    {
      get { return _engineBypass; }
      set { _engineBypass = value; }
    }

    /// <summary>
    /// EngineBypass2 is a separate single element next to EngineBypass, not a list entry.
    /// </summary>
    public ValueWithUnit EngineBypass2
    {
      get { return _engineBypass2; }
      set { _engineBypass2 = value; }
    }
  }
}
