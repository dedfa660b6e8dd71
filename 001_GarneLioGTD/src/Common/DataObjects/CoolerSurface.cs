/*
 * Describes one cooler surface type (an id, a name, a surface unit, a tube diameter and a width
 * correction), read from and written to XML as attributes of a CoolerSurface element. Clone lets a
 * caller change a copy without touching the shared instance.
 */
using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    [XmlRoot("CoolerSurface")]
    public class CoolerSurface : ICloneable
    {
        #region Private Members

        private int id;

        private string name;

        private double surfaceUnit;

        private double tubeDiameter;

        private double widthCorrection;

        #endregion

        #region Public Members

        /// <summary>
        /// The XmlAttribute strings, not the property names, fix the XML names, so a property can
        /// be renamed while existing XML files stay readable as long as its attribute string is
        /// kept.
        /// </summary>
        [XmlAttribute("Id")]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        [XmlAttribute("Name")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [XmlAttribute("SurfaceUnit")]
        public double SurfaceUnit
        {
            get { return surfaceUnit; }
            set { surfaceUnit = value; }
        }

        [XmlAttribute("TubeDiameter")]
        public double TubeDiameter
        {
            get { return tubeDiameter; }
            set { tubeDiameter = value; }
        }

        [XmlAttribute("WidthCorrection")]
        public double WidthCorrection
        {
            get { return widthCorrection; }
            set { widthCorrection = value; }
        }
        #endregion

        #region Public Methods

        public object Clone()
        {
            // All five members are value types or strings, so the copy is fully independent of the
            // original.
            var coolerSurface = new CoolerSurface
            {
                Id = Id,
                Name = Name,
                SurfaceUnit = SurfaceUnit,
                TubeDiameter = TubeDiameter,
                WidthCorrection = WidthCorrection
            };

            return coolerSurface;
        }

        #endregion
    }
}
