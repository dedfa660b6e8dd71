using System.Runtime.CompilerServices;
using System.Linq;

using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.BusinessLayer.Computation
{
	/// <summary>
	/// One engine configuration: the diesel engine plus optional bypass, turbocharger, cooler,
	/// boiler and charge air extraction. It is evaluated at a current ambient condition against a
	/// reference condition.
	/// </summary>
	public class EngineSystem
	{
		/// <summary>
		/// The component properties have public setters that accept any value, including null. The
		/// field comments mark every component except _eng as optional.
		/// </summary>
		private EngineComponent _eng;                 //	Diesel engine. Library 57.
		private BypassComponent _byp;                 //	Exhaust gas bypass (if any)
		private TurbochargerComponent _tc;            //	Turbocharger (if any)
		private CoolerComponent _sac;                 //	Scavenge air cooler (if any)
		private BoilerComponent _boiler;              //	Boiler, exhaust gas fired (if any)
		private CecComponent _cec;                    //	Charge air extraction for cylinder cooling (if any)

		//the current ambient condition. Normally, it is the ISO condition if no exceeding value required.
		private AmbientCondition _currentCondition;
		//the reference ambient condition. It can be ISO condition or indicated as Design Ambient Condition.
		private AmbientCondition _referenceCondition;

		/// <summary>
		/// PartLoad and EgrRate have public setters. EgrRateExh and UpperLoadLimitation can only be
		/// changed from inside this class.
		/// </summary>
		private double _partLoad;
		private double _egrRate;
		//if that, bpRate < egrRateExh
		private double _egrRateExh;
		private double _upperLoadLimitation;
		//not in use
		private bool _visible;
		/// <summary>
		/// IsScrubberMode and IsGasModeWithIcer have private setters, so code outside this class
		/// can read them but never set them.
		/// </summary>
		private bool _scrubberMode;
		private bool _gasModeWithIcer;

		public EngineComponent Eng
		{
			get { return _eng; }
			set { _eng = value; }
		}

		public BypassComponent Byp
		{
			get { return _byp; }
			set { _byp = value; }
		}

		public TurbochargerComponent Tc
		{
			get { return _tc; }
			set { _tc = value; }
		}

		public CoolerComponent Sac
		{
			get { return _sac; }
			set { _sac = value; }
		}

		public BoilerComponent Boiler
		{
			get { return _boiler; }
			set { _boiler = value; }
		}

		public CecComponent Cec
		{
			get { return _cec; }
			set { _cec = value; }
		}

		public AmbientCondition CurrentCondition
		{
			get { return _currentCondition; }
			private set { _currentCondition = value; }
		}

		public AmbientCondition ReferenceCondition
		{
			get { return _referenceCondition; }
			private set { _referenceCondition = value; }
		}

		public double PartLoad
		{
			get { return _partLoad; }
			set { _partLoad = value; }
		}

		public double EgrRate
		{
			get { return _egrRate; }
			set { _egrRate = value; }
		}

		public double EgrRateExh
		{
			get { return _egrRateExh; }
			private set { _egrRateExh = value; }
		}

		public double UpperLoadLimitation
		{
			get { return _upperLoadLimitation; }
			private set { _upperLoadLimitation = value; }
		}

		public bool Visible
		{
			get { return _visible; }
			set { _visible = value; }
		}

		public bool IsScrubberMode
		{
			get { return _scrubberMode; }
			private set { _scrubberMode = value; }
		}

		public bool IsGasModeWithIcer
		{
			get { return _gasModeWithIcer; }
			private set { _gasModeWithIcer = value; }
		}

		/// <summary>
		/// Static, so the value is shared by every EngineSystem instance. Setting it for one engine
		/// system changes it for all others, including any being computed at the same time.
		/// </summary>
		public static bool IsVarCp { get; set; }
		/// <summary>
		/// Private setters, so these stay at 0 until a member of this class assigns them.
		/// </summary>
		public double CondenseRatio { get; private set; }
		public double BsacBsfcRatio { get; private set; }

		//  ---------------------------------------------------------------------
		//  Constructor
		//  ---------------------------------------------------------------------
		// Arguments: referencePerformanceData - Reference performance data
		//            inputSelection - Input selection
		//  ---------------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EngineSystem(PerformanceData referencePerformanceData, IInputSelection inputSelection)
		{
			Eng = new EngineComponent(inputSelection);
			Tc = new TurbochargerComponent(inputSelection);
			Sac = new CoolerComponent(inputSelection);
			Boiler = new BoilerComponent(inputSelection);
			if (referencePerformanceData.Byp > 0)
				Byp = new BypassComponent(inputSelection);
			if (inputSelection.Engine.Specification.Contains(EngineSpecification.Icer) || inputSelection.Engine.Specification.Contains(EngineSpecification.IcerOe))
				Cec = new CecComponent(inputSelection);
			UpperLoadLimitation = Default.MaximumLoadLimit;
			Visible = true;
		}

		#region init engine system

		/// <summary>
		/// Mode, load and condition are initialised by three separate public methods. Each takes
		/// only the inputs it needs, and InitCondition needs no performance data.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitMode(PerformanceData referencePerformanceData, IInputSelection inputSelection, EngineModeItem engModeItem)
		{
			Eng.InitMode(engModeItem.Name, engModeItem.Base, inputSelection);
			IsScrubberMode = inputSelection.Engine.Specification.Contains(EngineSpecification.Scrubber);
			IsGasModeWithIcer = engModeItem.Name == EngineMode.Icer;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitLoad(PerformanceData referencePerformanceData, IInputSelection inputSelection)
		{
			PartLoad = referencePerformanceData.LoadPercentage;
			EgrRate = referencePerformanceData.Xegr / 100.0;
			EgrRateExh = EgrRate;
			Eng.InitLoad(referencePerformanceData, Sac, false);
			Tc.InitLoad(referencePerformanceData);
			Byp?.InitLoad(referencePerformanceData);
			Boiler.InitLoad(referencePerformanceData, inputSelection);
		}

		/// <summary>
		/// CurrentCondition and ReferenceCondition have private setters, so callers pass both
		/// conditions here instead of assigning the properties.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitCondition(AmbientCondition currentCondition, AmbientCondition referenceCondition)
		{
			CurrentCondition = currentCondition;
			ReferenceCondition = referenceCondition;
			Eng.InitCondition(currentCondition, referenceCondition);
		}

		#endregion

		//  ---------------------------------------------------------------------
		//  Compute
		//  ---------------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Compute(PerformanceData enginePerformanceData, IInputSelection inputSelection)
		{
			// Air side: compressor, scavenge air cooler, engine; then the exhaust gas side:
			// bypass, turbine and boiler.
			Eng.ComputeFuelFromConditionChange(CurrentCondition.WaterTempBeforeSac - ReferenceCondition.WaterTempBeforeSac,
											   CurrentCondition.ExhaustGasBackPressure - ReferenceCondition.ExhaustGasBackPressure);
			RematchTurbocharger(enginePerformanceData, ReferenceCondition, CurrentCondition, inputSelection);
			Sac.Compute(Tc.CompressorOutlet, CurrentCondition);
			Eng.Compute(Sac.After);
			Cec?.Compute(Sac.After);
			Byp?.Compute(Eng.After.Gas);
			Tc.Compute(CurrentCondition, Byp?.MassFlow ?? 0, Eng.After.Gas);
			BsacBsfcRatio = Eng.BrakeSpecAirConsumption * 1000.0 / Eng.BrakeSpecFuelConsumptionTot;
			Boiler.ExhaustBeforeLp = (Gas)Tc.TurbineOutlet.Clone();
			Boiler.Compute((Gas)Tc.TurbineOutlet.Clone(), 1.0);
		}

		//  ---------------------------------------------------------------------
		//  ComputeEgrFromBypassChange
		//  ---------------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ComputeEgrFromBypassChange(double bypRateDiff)
		{
		}

		#region Compute

		/// <summary>
		/// Both conditions come in as arguments rather than being read from CurrentCondition and
		/// ReferenceCondition, so the caller decides which pair the turbocharger is matched
		/// between.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RematchTurbocharger(PerformanceData referencePerformanceData, AmbientCondition referenceCondition, AmbientCondition currentCondition, IInputSelection inputSelection)
		{
			Tc.InitLoad(referencePerformanceData);
			Tc.ComputeCompressor(currentCondition, referenceCondition, Eng.AirMassFlow);
		}

		#endregion

		#region Compute Readjustment

		//*** Method    : Private SubNSRX18_1 -> SB: NominalSRX():18_1.ReAdjustEngine
		//*** Arguments : performanceData - Performance data
		//***             inputSelection - Input selection
		//*** Description :
		//***   Recalculates turbocharger matching and Pmax/MCR so that LMCR is on MCR
		//***   curve with specified engine power.
		//***
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReAdjustEngine(PerformanceData performanceData, IInputSelection inputSelection)
		{
		}

		//*** Method    : SubNSRX18_2 -> SB: NominalSRX():18_2.ReAdjustEngineByPmax
		//*** Arguments : inputSelection - Input selection
		//***             performanceData - Performance data
		//*** Description :
		//***   Improved engine readjustment procedure. Proper turbocharger matching
		//***   is calculated for this condition at LMCR (power uncorrected). Lower Pmax
		//***   LMCR will necessary lower Pmax/MCR since no headroom would exist otherwise.
		//***
		//***   NOTE: This method is now simply a wrapper. It first checks for Pim pressure
		//***         being too high (we could never reach the power we wanted) and then
		//***         calls the actual readjustment.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReAdjustEngineByPmax(IInputSelection inputSelection, PerformanceData performanceData)
		{
		}

		//*** Method    : Private SubNSRX18_2_1 -> SB: NominalSRX():18_2_1.ReadjustEngineByPmaxControlled
		//***
		//*** Description :
		//***   Improved engine readjustment procedure. Proper turbocharger matching
		//***   is calculated for this condition at LMCR (power uncorrected). Lower Pmax
		//***   LMCR will necessary lower Pmax/MCR since no headroom would exist otherwise.
		//***
		//***   NOTE2:    This routine must not change the _Pmcr value under all circumstances.
		//***
		//-----------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReadjustEngineByPmaxControlled()
		{
		}

		//-----------------------------------------------
		//*** Method    :Private fencoxx08
		//*** Arguments : New P%
		//***
		//*** Description :
		//***   Calculate the new Load based on new P% for the PMCR = 100% part load.
		//***
		//-----------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double ComputeLoadFromPowerPercent(double newPowerPercent)
		{
			return 0;
		}

		//*** Method    : SubSubNSRX18_4 -> SB: NominalSRX():18_4.CorrectEgrTemp
		//*** Arguments : performanceData - Performance data
		//***             inputSelection - Input selection
		//***
		//*** Description :
		//***   Corrects the scavenge air cooler and boiler exit temperature so that energy balance is
		//***   preserved when EGR is used. Since reference points are calculated with constant temperatures
		//***   it is necessary to adjust the temperature of the cooler and boiler to match the inlet air
		//***   temperature to the engine. If the air temperature refers to air and EGR got (which is what the
		//***   LCD looks at) than we must lower the sac outlet temperature, so that the resulting air and EGR
		//***   gas mixture has the desired temperature. Likewise the boiler ext exhaust gas temperature is
		//***   corrected, such that the resulting EGR exhaust gas has the desired temperature.

		//***   If the air temperature refers to only air taken in than we must increase the sac out and boiler
		//***   out temperatures.
		//***   This method works based of the EGR precooler_lin setting
		//***   Note: EGR is presumed to be done immediately before turbocharger.
		//***         If engines were made where EGR were done before the turbocharger
		//***         completely then bypass should be disabled in thyat code (it already_lin is e.g. inlays18_2)
		//***         and srAx should be disabled in this code already_lin. The code is prepared
		//***         so that engines with EGR can be calculated omitting use of srAx and AinCorr.
		//***
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CorrectEgrTemp(PerformanceData performanceData, IInputSelection inputSelection)
		{
		}

		//*** Method    : SubSubNSRX18_5 -> SB: NominalSRX():18_5.CorrectBypassTemp
		//*** Arguments : performanceData - Performance data
		//***             inputSelection - Input selection
		//***
		//*** Description :
		//***   Corrects the bypass temperature to avoid circular dependency. The adjustment
		//***   is only neccessary in the _egrmethod = 1 implementation. Normally EGR
		//***   is not allowed before a turbocharger with a bypass.
		//***
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CorrectBypassTemp(PerformanceData performanceData, IInputSelection inputSelection)
		{
		}

		//*** Method    : SubNSRX18_6 -> SB: NominalSRX():18_6.CalcRatingPoints
		//*** Arguments : performanceData - Performance data
		//***             inputSelection - Input selection
		//***
		//*** Description :
		//***   Calculates the rating points if requested. This is necessary to show proper powers
		//***   on the operations curves.
		//***
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CalcRatingPoints(PerformanceData performanceData, IInputSelection inputSelection, double firstValue, double secondValue, double thirdValue)
		{
		}

		#endregion
	}
}
