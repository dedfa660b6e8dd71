using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// Object holds the data of scavenge air coolers
    /// </summary>
    [Serializable]
    [XmlRoot("ScavengeAirCooler")]
    public class ScavengeAirCooler : ICloneable
    {
        #region Members

        private int id;
        private string name;
        private string stage;
        private double tubeLength;
        private int horizontalTubes;
        private int verticalTubes;
        private int numberOfEvolution;
        private double waterPressureDrop;
        private double airPressureDrop;
        /// <summary>
        /// Nothing here keeps waterSpeedMin at or below waterSpeedMax. Both are stored as given.
        /// </summary>
        private double waterSpeedMax;
        private double waterSpeedMin;
        private double surfaceMargin;
        private double relativeCondensationHeat;
        private double nominalHeat;
        /// <summary>
        /// coolerSurfaceId and coolerSurface are set independently. This class never checks that
        /// they describe the same surface.
        /// </summary>
        private int coolerSurfaceId;
        /// <summary>
        /// Has no XML attribute, so XmlSerializer writes it as a child element. A null value writes
        /// nothing.
        /// </summary>
        private CoolerSurface coolerSurface;
        private string bundle;
        /// <summary>
        /// Starts null. A new cooler has no message list until one is assigned or read from XML.
        /// </summary>
        private List<Message> messages;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the ID
        /// </summary>
        [XmlAttribute("Id")]
        public int Id
        {
            get { return this.id; }

            set { this.id = value; }
        }

        /// <summary>
        /// Gets or sets the Scavenge Air Cooler name
        /// </summary>
        [XmlAttribute("Name")]
        public string Name
        {
            get { return this.name; }

            set { this.name = value; }
        }

        /// <summary>
        /// Gets or sets the Scavenge Air Cooler stage
        /// </summary>
        [XmlAttribute("Stage")]
        public string Stage
        {
            get { return this.stage; }

            set { this.stage = value; }
        }

        /// <summary>
        /// Gets or sets length of the cooler tube.
        /// </summary>
        [XmlAttribute("TubeLength")]
        public double TubeLength
        {
            get { return this.tubeLength; }

            set { this.tubeLength = value; }
        }

        /// <summary>
        /// Gets or sets the number of horizontal tubes.
        /// </summary>
        [XmlAttribute("HorizontalTubes")]
        public int HorizontalTubes
        {
            get { return this.horizontalTubes; }

            set { this.horizontalTubes = value; }
        }

        /// <summary>
        /// Gets or sets the number of vertical tubes.
        /// </summary>
        [XmlAttribute("VerticalTubes")]
        public int VerticalTubes
        {
            get { return this.verticalTubes; }

            set { this.verticalTubes = value; }
        }

        /// <summary>
        /// Gets or sets the number of water passes.
        /// </summary>
        [XmlAttribute("NumberOfEvolution")]
        public int NumberOfEvolution
        {
            get { return this.numberOfEvolution; }

            set { this.numberOfEvolution = value; }
        }

        /// <summary>
        /// Gets or sets the water pressure drop
        /// </summary>
        [XmlAttribute("WaterPressureDrop")]
        public double WaterPressureDrop
        {
            get { return this.waterPressureDrop; }

            set { this.waterPressureDrop = value; }
        }

        /// <summary>
        /// Gets or sets the air pressure drop
        /// </summary>
        [XmlAttribute("AirPressureDrop")]
        public double AirPressureDrop
        {
            get { return this.airPressureDrop; }

            set { this.airPressureDrop = value; }
        }

        /// <summary>
        /// Gets or sets the maximum water velocity
        /// </summary>
        [XmlAttribute("WaterSpeedMax")]
        public double WaterSpeedMax
        {
            get { return this.waterSpeedMax; }

            set { this.waterSpeedMax = value; }
        }

        /// <summary>
        /// Gets or sets the minimum water velocity
        /// </summary>
        [XmlAttribute("WaterSpeedMin")]
        public double WaterSpeedMin
        {
            get { return this.waterSpeedMin; }

            set { this.waterSpeedMin = value; }
        }

        /// <summary>
        /// Gets or sets the surface margin
        /// </summary>
        [XmlAttribute("SurfaceMargin")]
        public double SurfaceMargin
        {
            get { return this.surfaceMargin; }

            set { this.surfaceMargin = value; }
        }

        /// <summary>
        /// Gets or sets the relative condensation heat
        /// </summary>
        [XmlAttribute("RelativeCondensationHeat")]
        public double RelativeCondensationHeat
        {
            get { return this.relativeCondensationHeat; }

            set { this.relativeCondensationHeat = value; }
        }

        /// <summary>
        /// Gets or sets the nominal heat
        /// </summary>
        [XmlAttribute("NominalHeat")]
        public double NominalHeat
        {
            get { return this.nominalHeat; }

            set { this.nominalHeat = value; }
        }

        /// <summary>
        /// Gets or sets the cooler surface reference
        /// </summary>
        [XmlAttribute("CoolerSurfaceId")]
        public int CoolerSurfaceId
        {
            get { return this.coolerSurfaceId; }

            set { this.coolerSurfaceId = value; }
        }

        /// <summary>
        /// Gets or sets the type of the cooler surface
        /// </summary>
        public CoolerSurface CoolerSurface
        {
            get { return this.coolerSurface; }

            set { this.coolerSurface = value; }
        }

        /// <summary>
        /// Gets or sets the Bundle to which this scavenge air cooler is attached
        /// </summary>
        [XmlAttribute("Bundle")]
        public string Bundle
        {
            get { return this.bundle; }

            set { this.bundle = value; }
        }

        /// <summary>
        /// Gets or sets list of messages
        /// </summary>
        [XmlArray("Messages")]
        [XmlArrayItem("Message")]
        public List<Message> Messages
        {
            // Written as a Messages element with one Message child per entry. A null list writes
            // no element.
            get { return this.messages; }

            set { this.messages = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor to create a scavenge air cooler with the default values for restoring from xml file.
        /// </summary>
        public ScavengeAirCooler() { }

        #endregion

        #region Interface Implementations

        /// <summary>
        /// Provides a deep copy of this object.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Always builds a plain ScavengeAirCooler, even when called on a subclass, so subclass
            // fields are not carried over. Numbers and strings are copied as they are, and
            // coolerSurface is assigned directly, not cloned. Each message is rebuilt with only
            // its Information, so other Message state is dropped. A null message entry throws
            // NullReferenceException, and a null message list stays null.
            return new ScavengeAirCooler
            {
                nominalHeat = this.nominalHeat,
                coolerSurfaceId = this.coolerSurfaceId,
                airPressureDrop = this.airPressureDrop,
                id = this.id,
                waterPressureDrop = this.waterPressureDrop,
                tubeLength = this.tubeLength,
                verticalTubes = this.verticalTubes,
                waterSpeedMin = this.waterSpeedMin,
                bundle = this.bundle,
                horizontalTubes = this.horizontalTubes,
                coolerSurface = this.coolerSurface,
                stage = this.stage,
                waterSpeedMax = this.waterSpeedMax,
                relativeCondensationHeat = this.relativeCondensationHeat,
                surfaceMargin = this.surfaceMargin,
                numberOfEvolution = this.numberOfEvolution,
                name = this.name,
                messages = this.messages == null ?
                    null :
                    new List<Message>(this.messages.Select(item => new Message
                    {
                        Information = item.Information
                    }))
            };
        }

        #endregion
    }
}
