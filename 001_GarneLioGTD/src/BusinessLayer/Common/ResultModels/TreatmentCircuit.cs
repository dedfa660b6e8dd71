/*
 * A named circuit whose Name is written as an XML attribute through NameProp. It holds two named
 * values, separator throughput and HFO pre-heater, as child elements.
 */
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class TreatmentCircuit : NameProp
    {
        ValueWithUnitWithName separatorThroughput;
        ValueWithUnitWithName hfoPreHeater;

        public ValueWithUnitWithName SeparatorThroughput
        {
            get => separatorThroughput;
            set => separatorThroughput = value;
        }

        public ValueWithUnitWithName HfoPreHeater
        {
            get => hfoPreHeater;
            set => hfoPreHeater = value;
        }
    }
}
