namespace GarneLio.GTD.DataAccessLayer.DataObjects
{
  using System;
  using System.Collections.Generic;
  using System.Xml.Serialization;

  /// <summary>
  /// XmlDeserializable class for WhrBypass data.
  /// </summary>
  [Serializable]
  [XmlRoot("WhrBypass")]
  public class WhrBypass
  {
    /// <summary>
    /// Gets or sets the List of Curves for the WhrBypass.
    /// </summary>
    [XmlElement("WhrBypassCurve", Type = typeof(WhrBypassCurve))]
    public List<WhrBypassCurve> BypassCurve { get; set; }
  }
}
