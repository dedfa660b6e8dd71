using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.DataAccessLayer.DataObjects;
using GarneLio.GTD.DataAccessLayer.Properties;
using GarneLio.GTD.DataAccessLayer.Security;

namespace GarneLio.GTD.DataAccessLayer.DataProvider
{
  /// <summary>
  /// Provides the cached raw data: each record type is read once from its XML file in the
  /// directory of the <see cref="XmlLocationManager"/> and kept in the <see cref="RawDataCacheManager"/>.
  /// </summary>
  public class CrdDataProvider : IDataProvider
  {
    /// <summary>
    /// The file of each record type; other types are read from "typenames.xml".
    /// </summary>
    private static readonly Dictionary<Type, string> FileNames = new Dictionary<Type, string>
    {
      { typeof(EngineType), Settings.Default.EngineTypesXMLFile },
      { typeof(Engine), Settings.Default.EnginesXMLFile },
      { typeof(EngineCylinder), Settings.Default.EngineCylindersXMLFile },
      { typeof(TurboCharger), Settings.Default.TurboChargersXMLFile },
      { typeof(TurboChargerField), Settings.Default.TurboChargerFieldsXMLFile },
      { typeof(TurboChargerSelection), Settings.Default.TurboChargerSelectionsXMLFile },
      { typeof(ScavengeAirCooler), Settings.Default.ScavengeAirCoolersXMLFile },
      { typeof(ScavengeAirCoolerSelection), Settings.Default.ScavengeAirCoolerSelectionsXMLFile },
      { typeof(AuxiliaryBlower), Settings.Default.AuxiliaryBlowersXMLFile },
      { typeof(RestrictedArea), Settings.Default.RestrictedAreasXMLFile },
      { typeof(PerformanceData), Settings.Default.R1PerformanceDataXMLFile },
      { typeof(SteamTurbine), Settings.Default.SteamTurbinesXMLFile },
      { typeof(PowerTurbine), Settings.Default.PowerTurbinesXMLFile },
      { typeof(WhrBypass), Settings.Default.WhrBypass }
    };

    /// <summary>
    /// Gets the records of type T. A missing file, or one whose checksum does not match, gives no records.
    /// </summary>
    public List<T> Load<T>()
    {
      return RawDataCacheManager.Instance.RawDataObjects.GetList(GetFilePath(typeof(T)), ReadFile<T>);
    }

    /// <summary>
    /// Records are typed; they are read through <see cref="Load{T}"/>.
    /// </summary>
    public IEnumerable GetData()
    {
      throw new NotSupportedException("The cached raw data is read by record type: use Load<T>().");
    }

    /// <summary>
    /// Records are typed; they are read through <see cref="Load{T}"/>.
    /// </summary>
    public IEnumerable GetData(string fileName)
    {
      throw new NotSupportedException("The cached raw data is read by record type: use Load<T>().");
    }

    /// <summary>
    /// Gets the path of the XML file of a record type.
    /// </summary>
    public static string GetFilePath(Type recordType)
    {
      string fileName;
      if (!FileNames.TryGetValue(recordType, out fileName))
      {
        fileName = recordType.Name.ToLower() + "s.xml";
      }

      return Path.Combine(XmlLocationManager.XmlDirectoryPath, fileName);
    }

    private static List<T> ReadFile<T>(string path)
    {
      return FileSecurityCheck.FileIsValid(path) ? new XmlDataProvider<T>(path).Load<T>() : new List<T>();
    }
  }
}
