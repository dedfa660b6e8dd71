namespace GarneLio.GTD.BusinessLayer.Computation
{
	/// <summary>
	/// Temperatures here are in kelvin: 323.15 K is 50 °C at the sea water outlet and 358.15 K is
	/// 85 °C in the service tank. MdoDayHours is in seconds (8 × 3600 = 28800). Efficiencies and
	/// power corrections are fractions, not percent, so 0.99 means 99 %. TeatAgeCorrection is 15 K.
	/// StartsNumberCpp (6) is half of StartsNumberStandard (12).
	/// </summary>
	public class Default
	{
		// ## Pump
		// ### High Temperature Water Circuit Pump
		//
		// +------------------+
		// |--ηELECTRIC	0.85|
		// |--ηHYDRAULIC	0.90|
		// +------------------+
		public const double EtaElectricHighTempWaterCircuitPump = 0.85;
		public const double EtaHydraulicHighTempWaterCircuitPump = 0.90;

		// ### Low Temperature Water Circuit Pump
		//
		// +------------------+
		// |--ηELECTRIC	0.83|
		// |--ηHYDRAULIC	0.65|
		// +------------------+
		public const double EtaElectricLowTempWaterCircuitPump = 0.83;
		public const double EtaHydraulicLowTempWaterCircuitPump = 0.65;

		// ### Sea Water Pump
		//
		// |--ηELECTRIC	    0.85	|
		// |--ηHYDRAULIC	0.65	|
		public const double EtaElectricSeaWaterPump = 0.85;
		public const double EtaHydraulicSeaWaterPump = 0.65;

		// **Sea water outlet temperature** 323.15 K
		public const double LayoutSeaWaterOutletTemperature = 323.15;

		//### Lubricating Oil Pump
		//
		// |--ηELECTRIC	  0.85 |
		// |--ηHYDRAULIC	0.45	|
		public const double EtaElectricLubricatingOilPump = 0.85;
		public const double EtaHydraulicLubricatingOilPump = 0.45;

		// ### Fuel Oil Pump
		//
		// |--ηELECTRIC	0.8 |
		// |--ηHYDRAULIC	0.9|
		public const double EtaElectricfuelOilPump = 0.80;
		/// <summary>
		/// The electric constant above is spelled EtaElectricfuelOilPump, with a lower-case f, so
		/// search for it by that spelling.
		/// </summary>
		public const double EtaHydraulicFuelOilPump = 0.90;

		// ## Other
		// ### MDO day hours
		public const double MdoDayHours = 8 * 3600.0;

		// ### Engine Service Tank Temperature
		public const double ServiceTankTemp = 358.15;

		// ### Starting Air System Parameter
		// Standard number of starts
		public const double StartsNumberStandard = 12;

		// Number of starts for CPP
		public const double StartsNumberCpp = 6;

		//scaled ratio between engine and turbocharger
		public const double RelativeShaftInertia = 2;

		//starting air receiver amount.
		public const double StartingAirReceiverNumber = 2;

		// ## age correction constants

		// >Case 4.2.2.2.(1)(k) BSFC correct a
		public const double BsfcAgeCorrection = 2.7777777777777777E-10;

		// >Case 4.2.2.2.(1)(l) BSEF correct a
		public const double BsefAgeCorrection = -5.5555555555555556E-08;

		// >Temperature after turbine correction (15 K) b
		public const double TeatAgeCorrection = 15;

		// ### Percentage of Power correction

		// >Sea Trial ISO power
		public const double PtSeatrialAgeCorrection = 0.99;

		// >Rating region average ISO power
		public const double PtAverageAgeCorrection = 0.9794;

		// >Rating region max ISO power ratio
		public const double PtMaxAgeCorrection = 0.9668;
	}
}
