/*
 * Loads TableSpecification objects from XML, either from the specification file beside the
 * executable or from a stream the caller supplies. A missing file is only reported by the static
 * constructor; the read itself then fails when the file is opened.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using GarneLio.GTD.Tools.Messaging;

namespace GarneLio.GTD.PresentationLayer.ResultTables
{
  public static class SpecificationSerializer
  {
    internal static readonly string SpecificationFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FundamentalURPartParameters.dll");

    /// <summary>
    /// Runs once, before the class is first used. It shows an error message but does not throw.
    /// </summary>
    static SpecificationSerializer()
    {
      if (File.Exists(SpecificationFilePath))
        return;
      GlobalMessageHandler.Instance.ShowMessage("Error: cannot open the File " + SpecificationFilePath + ".", MessageType.Error, 1, DetailedMessageType.None);
    }

    /// <summary>
    /// The file holds one TableSpecification element per specification name, each in the namespace
    /// of its name; the one in xmlSpecification's namespace is read.
    /// </summary>
    public static TableSpecification Deserialize(string xmlSpecification)
    {
      // DTD processing is prohibited and no resolver is set, so external references in the file
      // are not fetched.
      using (FileStream stream = new FileStream(SpecificationFilePath, FileMode.Open, FileAccess.Read))
      using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
      {
        // ReadToFollowing matches both the local name and the namespace URI. The serializer is
        // built with the same default namespace so its element names match, and ReadSubtree stops
        // deserialization at the end of that element.
        reader.ReadToFollowing(nameof (TableSpecification), xmlSpecification);
        return (TableSpecification)new XmlSerializer(typeof (TableSpecification), xmlSpecification).Deserialize(reader.ReadSubtree());
      }
    }

    public static TableSpecification Deserialize(Stream xmlStream, string xmlSpecification)
    {
      XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
      // Reads the root element of the stream. With default settings the reader leaves the stream
      // open, so the caller remains responsible for disposing it.
      using (XmlReader reader = XmlReader.Create(xmlStream, settings))
        return (TableSpecification)new XmlSerializer(typeof (TableSpecification), xmlSpecification).Deserialize(reader);
    }
  }
}
