/*
 * Holds one set of ambient and engine-room conditions (air temperatures, cooling water
 * temperature, pressures and humidity), along with an identity, a category and view data for
 * showing a single value on a slider. The values are plain get/set pairs over private fields with
 * no checks, so any double is accepted, including negative values and NaN. Clone gives an
 * independent copy for editing. Equal compares the identity and measured values, and
 * GetPropertyValue reads one value by its name for generic displays.
 */
using System;
using System.Configuration;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.CrossCutting.DataLanguageSpecificity;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// Serializable with SettingsSerializeAs.Xml lets instances be stored in .NET application
    /// settings as XML, matched by property name, so renaming a public property stops older saved
    /// settings from filling it.
    /// </summary>
    [Serializable]
    [SettingsSerializeAs(SettingsSerializeAs.Xml)]
    public class AmbientCondition: ICloneable
    {
        #region Private Members

        private int id;

        private string name;

        /// <summary>
        /// Backing field of ConditionType. It is separate from ConditionTypeID, which uses the
        /// ConditionTypes enum and picks the value shown in a one-value view.
        /// </summary>
        private ConditionType condition;

        private double airTemperatureBeforeBlower;

        private double engineRoomAmbientTemperature;

        private double waterTempBeforeSac;

        private double barometricPressure;

        private double airRelativeHumidity;

        private double exhaustGasBackPressure;

        #endregion

        #region Public Members

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public ConditionType ConditionType
        {
            get { return condition; }
            set { condition = value; }
        }

        /// <summary>
        /// The group the condition belongs to; "IgnoredByGTD" keeps it out of the result outputs.
        /// </summary>
        public string Category { get; set; }

        public double AirTemperatureBeforeBlower
        {
            get { return airTemperatureBeforeBlower; }
            set { airTemperatureBeforeBlower = value; }
        }

        public double EngineRoomAmbientTemp
        {
            get { return engineRoomAmbientTemperature; }
            set { engineRoomAmbientTemperature = value; }
        }

        public double WaterTempBeforeSac
        {
            get { return waterTempBeforeSac; }
            set { waterTempBeforeSac = value; }
        }

        public double BarometricPressure
        {
            get { return barometricPressure; }
            set { barometricPressure = value; }
        }

        public double AirRelativeHumidity
        {
            get { return airRelativeHumidity; }
            set { airRelativeHumidity = value; }
        }

        public double ExhaustGasBackPressure
        {
            get { return exhaustGasBackPressure; }
            set { exhaustGasBackPressure = value; }
        }

        /// <summary>
        /// Which of the values a one-value view of this condition shows.
        /// </summary>
        public ConditionTypes ConditionTypeID { get; set; }

        /// <summary>
        /// The shown value on the scale of its view's slider.
        /// </summary>
        public double NormalizedValue { get; set; }

        /// <summary>
        /// The unit the pressures are shown in.
        /// </summary>
        public LocalizationSettings.Unit Unit { get; set; }

        /// <summary>
        /// The value of the named property, e.g. "WaterTempBeforeSac".
        /// </summary>
        public double GetPropertyValue(string propertyName)
        {
            // Reflection looks up the public instance property by its exact name, and an unknown
            // name makes GetProperty return null, so the call throws NullReferenceException. The
            // cast unboxes, so it works only for double properties: "BarometricPressure" returns
            // its value, while "Id" (a boxed int) throws InvalidCastException.
            return (double)GetType().GetProperty(propertyName).GetValue(this);
        }

        /// <inheritdoc />
        public object Clone()
        {
            // Builds a new instance with the identity, measured values and view data copied.
            // Category is not among them, so the clone's Category is null.
            AmbientCondition ambCondition = new AmbientCondition
            {
                Id = this.Id,
                Name = this.Name,
                ConditionType= this.ConditionType,
                AirTemperatureBeforeBlower= this.AirTemperatureBeforeBlower,
                EngineRoomAmbientTemp= this.EngineRoomAmbientTemp,
                WaterTempBeforeSac= this.WaterTempBeforeSac,
                BarometricPressure = this.BarometricPressure,
                AirRelativeHumidity = this.AirRelativeHumidity,
                ExhaustGasBackPressure = this.ExhaustGasBackPressure,
                ConditionTypeID = this.ConditionTypeID,
                NormalizedValue = this.NormalizedValue,
                Unit = this.Unit
            };
            return ambCondition;
        }

        public bool Equal(AmbientCondition secondCondition)
        {
            // Compares the identity, ConditionType and the six measured values with exact ==, so
            // 20.0 and 20.0000001 differ and a NaN value never matches. Category, ConditionTypeID,
            // NormalizedValue and Unit are ignored, and a null argument throws
            // NullReferenceException. This does not override Equals, so collections still compare
            // by reference.
            if (this.Id == secondCondition.Id &&
                this.Name == secondCondition.Name &&
                this.ConditionType == secondCondition.ConditionType &&
                this.AirTemperatureBeforeBlower == secondCondition.AirTemperatureBeforeBlower &&
                this.EngineRoomAmbientTemp == secondCondition.EngineRoomAmbientTemp &&
                this.WaterTempBeforeSac == secondCondition.WaterTempBeforeSac &&
                this.BarometricPressure == secondCondition.BarometricPressure &&
                this.AirRelativeHumidity == secondCondition.AirRelativeHumidity &&
                this.ExhaustGasBackPressure == secondCondition.ExhaustGasBackPressure)
                    return true;
            return false;
        }
        #endregion
    }
}
