/*
 * A pump entry with inherited description text, minimum capacity and delivery head as values with
 * units, and a nested PumpCollection.
 */
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class Pump: TextProp
    {
		public ValueWithUnit MinCap { get; set; }
		public ValueWithUnit DeliveryHead { get; set; }
		public PumpCollection PumpCollection { get; set; }
	}
}
