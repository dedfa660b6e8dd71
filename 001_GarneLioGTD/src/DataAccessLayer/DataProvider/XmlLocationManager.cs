using System;
using System.IO;
using GarneLio.GTD.DataAccessLayer.Properties;

namespace GarneLio.GTD.DataAccessLayer.DataProvider
{
  /// <summary>
  /// Holds the master directory of the XML data files.
  /// </summary>
  public static class XmlLocationManager
  {
    private static string _xmlDirectoryPath = Settings.Default.XMLDirectory;

    /// <summary>
    /// Gets the master XML directory. A relative directory is taken from the program's directory.
    /// </summary>
    public static string XmlDirectoryPath
    {
      get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _xmlDirectoryPath).Replace('\\', Path.DirectorySeparatorChar); }
    }

    /// <summary>
    /// Sets the master XML directory; null sets the directory of the settings.
    /// </summary>
    /// <param name="xmlPath">The xml path.</param>
    public static void SetMasterXmlPath(string xmlPath)
    {
      _xmlDirectoryPath = xmlPath ?? Settings.Default.XMLDirectory;
    }
  }
}
