/*
 * Extends NameProp with a single disclaimer string.
 */
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using System.Xml.Serialization;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
  public class Disclaimer : NameProp
  {
    private string _disclaimerText;
    /// <summary>
    /// Written as an XML attribute named Disclaimer; a null value omits it.
    /// </summary>
    [XmlAttribute("Disclaimer")]
    public string Text
    {
      get { return _disclaimerText; }
      set { _disclaimerText = value; }
    }
  }
}
