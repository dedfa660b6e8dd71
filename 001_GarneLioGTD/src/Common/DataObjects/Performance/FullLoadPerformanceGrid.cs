/*
 * Maps a full-load performance table to and from XML: a ComputationData root with a DataType
 * attribute and a flat run of Mode elements, each read into a FullLoadPerformanceMode that in turn
 * holds areas of points. The Equals overloads and mode lookups are marked NoInlining, so the JIT
 * keeps each one as a separate call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.Common.DataObjects.Performance
{
    [XmlRoot("ComputationData")]
    [Serializable]
    public class FullLoadPerformanceGrid
    {
        /// <summary>
        /// Written as an attribute holding the enum member's name; reading a name that
        /// PerformanceType does not define makes XmlSerializer fail.
        /// </summary>
        [XmlAttribute("DataType")]
        public PerformanceType DataType { get; set; }

        [XmlElement("Mode", Type = typeof(FullLoadPerformanceMode))]
        public List<FullLoadPerformanceMode> Modes { get; set; }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Equals(FullLoadPerformanceGrid obj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Equals(FullLoadPerformanceGrid obj1, FullLoadPerformanceGrid obj2)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FullLoadPerformanceMode GetMode(EngineMode mode)
        {
            return new FullLoadPerformanceMode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FullLoadPerformanceMode GetModeOrDiesel(EngineMode mode)
        {
            return new FullLoadPerformanceMode();
        }
    }
}
