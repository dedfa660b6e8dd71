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

		// ## Engine system

		// Highest load of the reference data, ratio to CMCR (overload)
		public const double MaximumLoadLimit = 1.1;

		// ### Ambient corrections, relative change per K or Pa
		public const double BsfcAirTemperatureCorrection = 0.0002;
		public const double BsfcCoolingWaterCorrection = 0.0006;
		public const double BsfcBarometricPressureCorrection = -2.0E-7;
		public const double BsfcBackPressureCorrection = 2.0E-7;

		// ### Exhaust gas temperature change [K] per K of air inlet and scavenge air temperature
		public const double ExhaustTemperatureAirCorrection = 1.6;
		public const double ExhaustTemperatureWaterCorrection = 1.0;

		// Heat radiated by boilers and auxiliary engines as share of their power
		public const double RadiationHeatRatio = 0.01;

		// Compressor isentropic efficiency
		public const double CompressorEfficiency = 0.82;

		// ### Scavenge air cooler: air outlet above water inlet [K], water temperature rise [K]
		public const double ScavAirCoolerApproach = 12;
		public const double ScavAirCoolerWaterTemperatureRise = 10;

		// Charge air extracted for cylinder cooling, share of the scavenge air
		public const double CecExtractionRate = 0.03;

		// ## Ancillary systems

		// ### Water [kJ/kg K], [kg/m3]; HT and LT circuit temperature rise [K]
		public const double WaterHeatCapacity = 4.19;
		public const double WaterDensity = 1000;
		public const double HtWaterTemperatureRise = 10;
		public const double LtWaterTemperatureRise = 10;

		public const double Gravity = 9.81;

		// ### Fuel oil density [kg/m3], supply pump capacity over consumption
		public const double FuelOilDensity = 890;
		public const double FuelOilPumpMargin = 1.5;

		// ### Exhaust gas pipe velocity [m/s]; saturated steam enthalpy [kJ/kg]; steam turbine work [kJ/kg]
		public const double ExhaustGasVelocity = 40;
		public const double SteamEnthalpy = 2763;
		public const double SteamTurbineSpecificWork = 350;

		// ### Ventilation: air density [kg/m3], heat capacity [kJ/kg K], temperature rise [K]
		public const double AirDensity = 1.13;
		public const double AirHeatCapacity = 1.01;
		public const double VentilationDeltaT = 12.5;

		// Starting air pressure [bar]
		public const double StartingAirPressure = 30;
	}
}
