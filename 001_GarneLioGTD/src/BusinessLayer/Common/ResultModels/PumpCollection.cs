/*
 * Holds eight Pump slots as settable properties. Four setter methods each fill one slot with a new
 * Pump that carries only description text.
 */
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
	public class PumpCollection : TextProp
	{
		public Pump FofPp { get; set; }
		public Pump FobPp { get; set; }
		public Pump HtwcPp { get; set; }
		public Pump LtwcPp { get; set; }
		public Pump MloPp { get; set; }
		public Pump CloPp { get; set; }
		public Pump SwPp { get; set; }
		public Pump PofPp { get; set; }

		/// <summary>
		/// Each call replaces the slot with a new Pump, so any MinCap or DeliveryHead set earlier
		/// on FobPp is lost.
		/// </summary>
		public void SetFobPp()
		{
			FobPp = new Pump
			{
				TextDescription = "Fuel Oil Booster Pump (FOBP)",
			};
		}

		/// <summary>
		/// Unlike the other setters, the caller supplies the text, and a null argument leaves
		/// TextDescription null.
		/// </summary>
		public void SetFofPp( string descriptionText)
		{
			FofPp = new Pump
			{
				TextDescription = descriptionText,
			};
		}

		public void SetCloPp()
		{
			CloPp = new Pump
			{
				TextDescription = "Cylinder Lubricating Oil Pump (CLOP)",
			};
		}

		public void SetPofPp()
		{
			PofPp = new Pump
			{
				TextDescription = "Priming Oil Fuel Pump (POFP)",
			};
		}
	}
}
