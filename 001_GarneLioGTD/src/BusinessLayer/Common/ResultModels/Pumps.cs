/*
 * Stores capacity and delivery head as plain strings, not as values with units, alongside a
 * PumpCollection.
 */
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
	public class Pumps
	{
		public string MinCap { get; set; }
		public string DeliveryHead { get; set; }
		public PumpCollection PumpCollection { get; set; }
	}
}
