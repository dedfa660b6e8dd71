using System;
using System.IO;
using System.Xml.Serialization;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.Common
{
    /// <summary>
    /// Reads data the application keeps in its application data folder.
    /// </summary>
    public static class XmlAppDataAccessor
    {
        /// <summary>
        /// The gas fuel data saved for the fuel type (GasFuelInfo_{fuelType}.xml in the
        /// application data folder); the standard gas fuel data when none is saved.
        /// </summary>
        public static GasFuelInfo ReadGasFuelInfo(FuelType fuelType)
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GarneLio", "GTD", "GasFuelInfo_" + fuelType + ".xml");
            if (!File.Exists(path))
                return new GasFuelInfo();
            using (var stream = File.OpenRead(path))
                return (GasFuelInfo)new XmlSerializer(typeof(GasFuelInfo)).Deserialize(stream);
        }
    }
}
