/*
 * Sets up the engine's ancillary systems (cooling, lubricating oil, starting air, exhaust gas,
 * fuel oil, ventilation and, when present, waste heat recovery) once, from the input selection and
 * a layout engine system. The constructor sizes them at that layout point. Compute then hands this
 * object and any later engine system to the CalculationAncillary singleton, so the same subsystem
 * objects are reused for every load computed afterwards. All properties can be set from outside
 * except CurrentCondition.
 */
using System.Runtime.CompilerServices;

using GarneLio.GTD.BusinessLayer.Computation.AncillarySystems;
using GarneLio.GTD.BusinessLayer.Computation.Calculation.AncillarySystems;
using GarneLio.GTD.BusinessLayer.Computation.AnillarySystemComponents;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;
using CoolingSystem = GarneLio.GTD.BusinessLayer.Computation.AncillarySystems.CoolingSystem;

namespace GarneLio.GTD.BusinessLayer.Computation
{
	public class AncillarySystem
	{
		private CoolingSystem _coolingSystem;					//	Cooling system
		private LubricatingOilSystem _lubricatingOilSystem;     //	Engine lubricating system
		private StartingAirSystem _startingAirSystem;			//	Starting air system
		private ExhaustGasSystem _exhaustGasSystem;				//	Exhaust gas
		private FuelOilSystem _fuelOilSystem;					//	Fuel oil
		private VentilationSystem _ventilationSystem;			//	Ventilation system
		private WhrSystem _whrSystem;							//	Whr model
		/// <summary>
		/// True only when the engine specification contains WasteHeatRecovery. When it is false the
		/// constructor does not create WhrSystem, and it stays null unless set from outside.
		/// </summary>
		private bool _whrSystemAvailable;
		private AmbientCondition _currentCondition;

		public CoolingSystem CoolingSystem
		{
			get { return _coolingSystem; }
			set { _coolingSystem = value; }
		}

		public LubricatingOilSystem LubricatingOilSystem
		{
			get { return _lubricatingOilSystem; }
			set { _lubricatingOilSystem = value; }
		}

		public StartingAirSystem StartingAirSystem
		{
			get { return _startingAirSystem; }
			set { _startingAirSystem = value; }
		}

		public ExhaustGasSystem ExhaustGasSystem
		{
			get { return _exhaustGasSystem; }
			set { _exhaustGasSystem = value; }
		}

		public FuelOilSystem FuelOilSystem
		{
			get { return _fuelOilSystem; }
			set { _fuelOilSystem = value; }
		}

		public VentilationSystem VentilationSystem
		{
			get { return _ventilationSystem; }
			set { _ventilationSystem = value; }
		}

		public WhrSystem WhrSystem
		{
			get { return _whrSystem; }
			set { _whrSystem = value; }
		}

		public bool WhrSystemAvailable
		{
			get { return _whrSystemAvailable; }
			set { _whrSystemAvailable = value; }
		}

		public AmbientCondition CurrentCondition
		{
			get { return _currentCondition; }
			private set { _currentCondition = value; }
		}

		//  ---------------------------------------------------------------------
		//  Constructor
		//  For refChiller = False, engine cooling will give the refrigerated sea water
		//  to Sea Water Cooler
		//  For refChiller = True, engine cooling will give the refrigerated sea water
		//  to Refrigerated Sea Water Cooler
		//  ---------------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AncillarySystem(IInputSelection inputSelection, EngineSystem layoutEngineSystem)
		{
			var engine = layoutEngineSystem.Eng;
			// Set only here, because the setter is private. It keeps the layout system's condition
			// even when Compute later gets an engine system in another condition.
			CurrentCondition = layoutEngineSystem.CurrentCondition;
			// The heat exchanger's duty is the sum of the piston and friction lube oil heat, both
			// with margin, and it has water on both sides. For example, 1200 and 800 give 2000 in
			// the same unit.
			CoolingSystem = new CoolingSystem(inputSelection, layoutEngineSystem,
											  new HeatExchanger(engine.LubOilPistHeatWithMargin + engine.LubOilFricHeatWithMargin, LiquidType.Water, LiquidType.Water));
			// Taken from the input selection as it stands, not constructed here like the other
			// subsystems.
			LubricatingOilSystem = inputSelection.LubricatingOilSystem;
			StartingAirSystem = new StartingAirSystem(inputSelection);
			ExhaustGasSystem = new ExhaustGasSystem(inputSelection);
			FuelOilSystem = new FuelOilSystem(inputSelection, layoutEngineSystem);
			VentilationSystem = new VentilationSystem(inputSelection);
			// The specification of the selected engine alone decides whether a waste heat recovery
			// system is added.
			WhrSystemAvailable = inputSelection.Engine.Specification.Contains(EngineSpecification.WasteHeatRecovery);
			if (WhrSystemAvailable)
				WhrSystem = new WhrSystem(inputSelection);
		}

		/// <summary>
		/// Passes this object and the given engine system, which need not be the layout one, to the
		/// shared CalculationAncillary instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Compute(EngineSystem currentEngineSystem) =>
			 CalculationAncillary.Instance.Calculate(this, currentEngineSystem);
	}
}
