/*
 * Turns an input selection into Results. It gathers reference performance data for each engine
 * mode and corrects it. Then, for each mode, it builds engine and ancillary systems at the layout
 * point and at every ambient condition and part load, passing each to one ResultsManager. One
 * overload validates the input and uses the RepositoryPool singleton; the other takes any pool.
 * Null is returned when the input is incomplete or no mode yields data. ComputeEngineSystem writes
 * each load into the shared input selection before building an engine system.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.BusinessLayer.Computation.Corrections;
using GarneLio.GTD.BusinessLayer.Computation.EngineSystemComponents;
using GarneLio.GTD.BusinessLayer.Computation.ReferenceCondition;
using GarneLio.GTD.BusinessLayer.Computation.ResultManagement;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.Common;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.DataAccessLayer;
using InputSelection = GarneLio.GTD.BusinessLayer.Common.InputSelection;

namespace GarneLio.GTD.BusinessLayer.Computation
{
	public class ComputationManager
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Results Compute(IInputSelection inputSelection, RepositoryPool dataRepositoryPool)
		{
			// Reference performance data of every engine mode: the full-load references R1, R2 and
			// R3 (none when R1 or R3 is missing), and the mode's data at the loads of the shipped
			// data, moved to the selected rating by R1 and R3.
			var referencePerformanceData = new Dictionary<EngineModeItem, List<PerformanceData>>();
			foreach (EngineModeItem engineModeItem in inputSelection.Engine.ModeItems)
			{
				List<PerformanceData> references = ReferenceReader.GetReferencePerformanceData(inputSelection, dataRepositoryPool, engineModeItem, false);
				// A mode without reference data is skipped and gets no results.
				if (references.Count == 0)
					continue;
				// This runs before the part load check, so the dimensioning mode's exhaust gas
				// data are set even if that mode is dropped for lacking load data.
				if (engineModeItem.Name == inputSelection.Engine.DimensioningMode)
					ReferenceReader.SetReferenceExhaustGasData(inputSelection, references);
				List<PerformanceData> loadData = ReferenceReader.GetPartLoadPerformanceData(inputSelection, dataRepositoryPool, engineModeItem);
				if (loadData.Count > 0)
					referencePerformanceData.Add(engineModeItem, ReferenceReader.ShiftToRating(loadData, references, inputSelection));
			}
			// Also null when every mode was skipped, so callers get null both here and from failed
			// validation.
			if (referencePerformanceData.Count == 0)
				return null;

			// Corrections of the reference data.
			if (referencePerformanceData.Keys.Any(item => item.EngineMode == EngineMode.Scr && item.FuelType == FuelType.MissingType))
				DataShifter.ShiftDataScr(referencePerformanceData, inputSelection.Power.Value, inputSelection.AuxBlowerLoadSwitch);
			// Runs for every mode, after the optional SCR shift.
			DataShifter.ShiftPilotDataCpp(referencePerformanceData);
			// Loads are limited against Default.MaximumLoadLimit, 1.1, which is 110 % of CMCR.
			LoadLimiter.LimitLoads(referencePerformanceData, Default.MaximumLoadLimit);

			var resultsManager = new ResultsManager(inputSelection, referencePerformanceData);
			resultsManager.SetInputSelection(inputSelection);
			resultsManager.SetOperatingLines(inputSelection);

			// The ancillary systems are laid out at 100 % load in the reference condition of the
			// dimensioning mode; each mode's layout is then computed at every load.
			EngineModeItem layoutModeItem = referencePerformanceData.Keys.FirstOrDefault(item => item.Name == inputSelection.Engine.DimensioningMode)
											?? referencePerformanceData.Keys.First();
			foreach (KeyValuePair<EngineModeItem, List<PerformanceData>> modeData in referencePerformanceData)
			{
				EngineModeItem engineModeItem = modeData.Key;
				EngineSystem layoutEngineSystem = ComputeEngineSystem(inputSelection, engineModeItem, modeData.Value, inputSelection.ReferenceCondition, 100);
				// Built for every mode from its own 100 % layout system, but only the layout mode
				// computes it at that point.
				var ancillarySystem = new AncillarySystem(inputSelection, layoutEngineSystem);
				if (engineModeItem == layoutModeItem)
				{
					ancillarySystem.Compute(layoutEngineSystem);
					resultsManager.SetGeneralInformation(inputSelection, layoutEngineSystem);
					resultsManager.SetAncillarySystemLayout(inputSelection, layoutEngineSystem, ancillarySystem);
				}
				// Recorded for every mode; the flag marks whether this is the layout mode.
				resultsManager.SetSacLayoutCriterias(inputSelection, layoutEngineSystem, "CMCR", engineModeItem == layoutModeItem);
				// Cec exists only when the engine specification contains Icer or IcerOe.
				if (layoutEngineSystem.Cec != null)
					resultsManager.SetCecLayoutCriterias(inputSelection, layoutEngineSystem, "CMCR", engineModeItem == layoutModeItem);

				foreach (AmbientCondition condition in inputSelection.Conditions)
				{
					foreach (double load in inputSelection.PartLoadCurve)
					{
						EngineSystem engineSystem = ComputeEngineSystem(inputSelection, engineModeItem, modeData.Value, condition, load);
						// The same ancillary object is computed again for each condition and load,
						// so its results are stored right after each Compute, before the next
						// pass.
						ancillarySystem.Compute(engineSystem);
						resultsManager.SetLoadResultEngineSystem(engineSystem, engineModeItem, condition.ConditionType, load);
						resultsManager.SetLoadResultAncillarySystem(engineSystem, ancillarySystem, engineModeItem, condition.ConditionType, load);
					}
				}
				// Per-mode finishing runs once all conditions and loads of the mode are stored.
				resultsManager.SetTolerances(inputSelection.FuelType, engineModeItem);
				resultsManager.AddDisclaimer(engineModeItem, inputSelection);
				resultsManager.SetLoadResultVisibility(engineModeItem);
			}
			// Display data and the EEDI calculation run once, after every mode is done.
			resultsManager.SetDisplayData();
			resultsManager.SetEediCalculation();
			return resultsManager.Results;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Results Compute(InputSelection inputSelection)
		{
			// Incomplete input returns null before any repository is read.
			if (!DesignInputValidator.ValidateInput(inputSelection))
				return null;
			return Compute(inputSelection, RepositoryPool.Instance);
		}

		/// <summary>
		/// The engine system of one mode at one load [% CMCR] in one ambient condition; its
		/// performance data are interpolated between the neighbouring reference loads.
		/// </summary>
		private static EngineSystem ComputeEngineSystem(IInputSelection inputSelection, EngineModeItem engineModeItem, List<PerformanceData> referenceData, AmbientCondition condition, double load)
		{
			PerformanceData performanceData = ReferenceReader.InterpolatePerformanceData(referenceData, load);
			// Load is given in % of CMCR and stored as a ratio, e.g. 75 becomes 0.75. It is
			// written before the engine system is built from the input selection, and it keeps the
			// last load after the loops end.
			inputSelection.MDorMCRLoad.Load = load / 100;
			var engineSystem = new EngineSystem(performanceData, inputSelection);
			// Order matters: EngineSystem.Compute reads CurrentCondition and ReferenceCondition,
			// which are set only by InitCondition, so Compute must follow all three Init calls.
			engineSystem.InitMode(performanceData, inputSelection, engineModeItem);
			engineSystem.InitLoad(performanceData, inputSelection);
			engineSystem.InitCondition(condition, inputSelection.ReferenceCondition);
			engineSystem.Compute(performanceData, inputSelection);
			return engineSystem;
		}
	}
}
