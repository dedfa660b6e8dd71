/*
 * Builds plain-text engine calculation reports as lists of lines and hands each finished list to a
 * WriteCompleteInTxt overload that takes prepared lines. WriteEspmInTxt walks every engine result,
 * and WriteCompleteInTxt walks a single result. For each condition result of the first mode
 * result, both append an overview block, the service point block, the T1 ambient block and load
 * tables sorted by Lph / LoadL1. Condition types other than upper and lower ambient get the engine
 * overview, remaining heat, lubricating oil cooler and T2 blocks; upper and lower ambient get the
 * sister engine overview and optional lines instead. The private Get helpers each return a new
 * list of labelled rows and share no state. Both public methods return at once on an empty path
 * and swallow any exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.BusinessLayer.Common.Units;
using GarneLio.GTD.Common;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common
{
	public partial class TxtCreator
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WriteEspmInTxt(List<Results> engineResults, EngineMode modeName, ConditionType conditionType, string filePath)
		{
			try
			{
				// An empty path returns before anything is built; a null path does not match this
				// test and goes on.
				if (!(filePath == ""))
				{
					// One list collects the report lines; it is created before the results loop
					// and handed to WriteCompleteInTxt at the end of each result.
					List<string> list = new List<string>();
					using (List<Results>.Enumerator enumerator = engineResults.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							Results item = enumerator.Current;
							IEnumerable<ModeResult> enumerable = item.ModeResults.Where(ModeResult => true);
							switch (modeName)
							{
							case EngineMode.MinimumLoad:
								enumerable = enumerable.Where(ModeResult => true);
								break;
							case EngineMode.ContractMaximumPower:
								enumerable = enumerable.Where(ModeResult => true);
								break;
							case EngineMode.SCR_Bypass:
								enumerable = enumerable.Where(ModeResult => true);
								break;
							case EngineMode.ProjectGuideMethod:
								enumerable = enumerable.Where(ModeResult => true);
								break;
							}
							// First throws when the mode result sequence is empty; the outer catch
							// then ends the whole export, so results after it are not written
							// either.
							IEnumerable<ConditionResult> enumerable2 = enumerable.First<ModeResult>().ConditionResults.Where(ConditionResult => true);
							// True for every condition type other than upper and lower ambient,
							// which selects the full engine overview blocks below; upper and lower
							// take the sister engine and optional lines blocks.
							bool flag = conditionType != ConditionType.UpperAmbientCondition && conditionType != ConditionType.LowerAmbientConditions;
							if (flag)
							{
								enumerable2 = enumerable2.Where(ConditionResult => true);
							}
							bool flag2 = conditionType != ConditionType.UpperAmbientCondition && conditionType != ConditionType.LowerAmbientConditions;
							foreach (ConditionResult conditionResult in enumerable2)
							{
								bool flag3 = flag2;
								if (flag3)
								{
									// The call order here is the report layout: overview, blank
									// line, remaining heat, oil cooler parameters, T2 ambient;
									// moving a call moves its block in the file.
									List<string> list2 = TxtCreator.GetEngineOverview(item.InputSelection, true);
									list.AddRange(list2);
									list.Add("");
									List<string> list3 = TxtCreator.GetRemainingHeat(item.InputSelection, conditionType, true);
									list.AddRange(list3);
									List<string> list4 = TxtCreator.GetLubricatingOilCoolerParameters(item.InputSelection, conditionType, true);
									list.AddRange(list4);
									List<string> list5 = TxtCreator.GetAmbientConditionT2(conditionResult.Condition, conditionType, true);
									list.AddRange(list5);
								}
								else
								{
									List<string> list6 = TxtCreator.GetSisterEngineOverview(item.InputSelection, true);
									list.AddRange(list6);
									list.Add("");
									// The condition's own AmbientCondAcName is printed as the
									// Condition row.
									List<string> list7 = TxtCreator.GetOptionalLines(item.InputSelection, conditionResult.Condition.AmbientCondAcName, true);
									list.AddRange(list7);
								}
								list.Add("");
								// Service point and T1 blocks are written for every condition
								// type; their content switches on conditionType inside the
								// helpers.
								List<string> list8 = TxtCreator.GetServicePoint(item.ServiceConstraint, conditionType, true);
								list.AddRange(list8);
								List<string> list9 = TxtCreator.GetAmbientConditionT1(conditionResult.Condition, conditionType, true);
								list.AddRange(list9);
								list.Add("");
								IEnumerable<LoadResult> enumerable3 = conditionResult.LoadResults.Where(LoadResult => true);
								// Rebuilds the T1 block only to count its rows; every branch of
								// GetAmbientConditionT1 returns four rows, so num is 4 and the
								// value passed on below is 4 + 23 = 27.
								double num = (double)TxtCreator.GetAmbientConditionT1(conditionResult.Condition, conditionType, true).Count;
								bool flag4 = conditionType == ConditionType.LowerAmbientConditions;
								if (flag4)
								{
									enumerable3 = enumerable3.Where(LoadResult => true);
									enumerable3 = enumerable3.Where(LoadResult => true);
								}
								// Loads are written highest Lph / LoadL1 ratio first; for example
								// Lph 75 with LoadL1 100 (0.75) comes before Lph 50 with LoadL1
								// 100 (0.5).
								foreach (LoadResult loadResult in from a in enumerable3
								orderby a.Lph / a.LoadL1 descending
								select a)
								{
									// SCR bypass uses the overload that takes only the numeric
									// argument; other modes also pass the input selection with
									// specific fuel consumption turned off.
									bool flag5 = modeName != EngineMode.SCR_Bypass;
									List<string> list10;
									if (flag5)
									{
										list10 = loadResult.QuantityAndTableLines(item.InputSelection, showSpecFuelConsumption: false, num + 23.0);
									}
									else
									{
										list10 = loadResult.QuantityAndTableLines(num + 23.0);
									}
									list.AddRange(list10);
								}
								// Two blank lines separate one condition's block from the next.
								list.Add("");
								list.Add("");
							}
							// The marker line is appended once per result, after all of that
							// result's condition blocks.
							list.Add("Espm Factory Settings");
							// Hands the collected lines to the overload that takes a prepared
							// list, with both flags set to true.
							TxtCreator.WriteCompleteInTxt(item, conditionType, filePath, true, true, list);
						}
						return;
					}
				}
				return;
			}
			catch (Exception)
			{
				return;
			}
		}

		/// <summary>
		/// Writes the report for one result: an optional header, then the same per-condition blocks
		/// as WriteEspmInTxt, except that load tables always receive the input selection and true,
		/// and SFOC rows are masked when the load has no usable SFOC correction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WriteCompleteInTxt(Results results, ConditionType condition, string filePath, bool showDateTimeAndVersion = true, bool openFile = true)
		{
			try
			{
				bool flag = filePath != "";
				if (flag)
				{
					List<string> list = new List<string>();
					bool flag2 = showDateTimeAndVersion && (condition != ConditionType.UpperAmbientCondition || condition != ConditionType.LowerAmbientConditions);
					if (flag2)
					{
						// The header is a single list entry holding four lines joined by CRLF; it
						// names the condition, the executing assembly version and the local time
						// at the moment of writing.
						string value = "# GarneLio Tech Data Engine Program\r\n# Calculation of " + condition.ToString() + "\r\n# W.I.D. Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString() + "\r\n# Date, Time: " + DateTime.Now.ToString();
						list.Add(value);
					}
					// The blank entry is added with or without the header, so the first block is
					// always preceded by an empty line.
					list.Add("");
					bool flag3 = condition != ConditionType.UpperAmbientCondition && condition != ConditionType.LowerAmbientConditions;
					// Only the first mode result is read; First throws on an empty sequence and
					// the catch below then ends the call with nothing written.
					foreach (ConditionResult conditionResult in results.ModeResults.Where(ModeResult => true).First<ModeResult>().ConditionResults.Where(ConditionResult => true))
					{
						bool flag4 = flag3;
						if (flag4)
						{
							List<string> list2 = TxtCreator.GetEngineOverview(results.InputSelection, true);
							list.AddRange(list2);
							list.Add("");
							List<string> list3 = TxtCreator.GetRemainingHeat(results.InputSelection, condition, true);
							list.AddRange(list3);
							List<string> list4 = TxtCreator.GetLubricatingOilCoolerParameters(results.InputSelection, condition, true);
							list.AddRange(list4);
							List<string> list5 = TxtCreator.GetAmbientConditionT2(conditionResult.Condition, condition, true);
							list.AddRange(list5);
						}
						else
						{
							List<string> list6 = TxtCreator.GetSisterEngineOverview(results.InputSelection, true);
							list.AddRange(list6);
							list.Add("");
							List<string> list7 = TxtCreator.GetOptionalLines(results.InputSelection, conditionResult.Condition.AmbientCondAcName, true);
							list.AddRange(list7);
						}
						list.Add("");
						List<string> list8 = TxtCreator.GetServicePoint(results.ServiceConstraint, condition, true);
						list.AddRange(list8);
						List<string> list9 = TxtCreator.GetAmbientConditionT1(conditionResult.Condition, condition, true);
						list.AddRange(list9);
						list.Add("");
						IEnumerable<LoadResult> enumerable = conditionResult.LoadResults.Where(LoadResult => true);
						// As in WriteEspmInTxt, num is the T1 row count of 4, but the offset here
						// is 4 + 32 = 36.
						double num = (double)TxtCreator.GetAmbientConditionT1(conditionResult.Condition, condition, true).Count;
						bool flag5 = condition == ConditionType.LowerAmbientConditions;
						if (flag5)
						{
							enumerable = enumerable.Where(LoadResult => true);
							enumerable = enumerable.Where(LoadResult => true);
						}
						foreach (LoadResult loadResult in from a in enumerable
						orderby a.Lph / a.LoadL1 descending
						select a)
						{
							// Each table line is copied as is unless the load flags its SFOC
							// correction as exceeding the limit or not calculated.
							foreach (string text in loadResult.QuantityAndTableLines(results.InputSelection, true, num + 32.0))
							{
								bool flag6 = !loadResult.SfocCorrectionExceedsLimitOrNotCalculated;
								if (flag6)
								{
									list.Add(text);
								}
								else
								{
									// Only lines containing SFOC are rewritten; all other lines
									// pass through unchanged even when the flag is set.
									bool flag7 = text.Contains("SFOC");
									if (flag7)
									{
										// Keeps the first tab column and the first character of
										// the last column, then adds not calculated after a tab;
										// for example SFOC\t170.2\tg/kWh becomes SFOC\tg\tnot
										// calculated. An empty last column makes the index throw,
										// which the catch absorbs, and no file is written.
										string[] columns = text.Split(new char[] { '\t' });
										string value = columns[0] + "\t";
										string value2 = columns[columns.Length - 1][0] + "\tnot calculated";
										list.Add(value + value2);
									}
									else
									{
										list.Add(text);
									}
								}
							}
						}
						list.Add("");
						list.Add("");
					}
					// Written once after all conditions; openFile is forwarded unchanged.
					TxtCreator.WriteCompleteInTxt(list, filePath, openFile);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Four rows: a heading, then engine type, mode and cylinder count, each after a label
		/// passed with 45 as the second argument, the value used for labels throughout the file
		/// except the two sister engine rows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List<string> GetEngineOverview(ResultModels.InputSelection inputSelection, bool forTxt)
		{
			List<string> result = new List<string>
			{
				" Engine/Rating Overview",
				StringUtils.NewStringWithSpaces("Engine Type", 45, "") + inputSelection.EngineType,
				StringUtils.NewStringWithSpaces("Mode", 45, "") + inputSelection.EngineMode,
				StringUtils.NewStringWithSpaces("Number of Cylinder", 45, "") + inputSelection.NumberOfCylinders.ToString()
			};
			return result;
		}

		/// <summary>
		/// Three value rows from the custom makeup water inputs; each value is passed with its own
		/// length plus 3 as the second argument before the next text is appended, the pattern used
		/// for most numeric rows in this file.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List<string> GetCustomMakeupWater(ResultModels.InputSelection inputSelection, bool forTxt)
		{
			List<string> result = new List<string>
			{
				" Custom Makeup water",
				StringUtils.NewStringWithSpaces("Enthalpy", 45, "") + StringUtils.NewStringWithSpaces(inputSelection.CMWEnthalpy.ValueRoundedForModule, inputSelection.CMWEnthalpy.ValueRoundedForModule.Length + 3, ""),
				StringUtils.NewStringWithSpaces("Inlet Temperature", 45, "") + StringUtils.NewStringWithSpaces(inputSelection.CMWInletTemperature.ValueRoundedForModule, inputSelection.CMWInletTemperature.ValueRoundedForModule.Length + 3, "") + "2",
				StringUtils.NewStringWithSpaces("Outlet Temperature", 45, "") + StringUtils.NewStringWithSpaces(inputSelection.CMWOutletTemperature.ValueRoundedForModule, inputSelection.CMWOutletTemperature.ValueRoundedForModule.Length + 3, "")
			};
			return result;
		}

		/// <summary>
		/// Every row below the heading is optional and depends on the heat values and
		/// conditionType; for condition types other than upper and lower ambient only the charge
		/// air cooler rows can appear, so the list may hold just the heading.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List<string> GetRemainingHeat(ResultModels.InputSelection inputSelection, ConditionType conditionType, bool forTxt)
		{
			List<string> list = new List<string>
			{
				" Remaining Charge Air Cooler Heat"
			};
			// The separate CH1 and CH2 rows need both values non-zero; if either is zero, neither
			// row is written.
			bool flag = inputSelection.CAC1HeatRemoval.Value != 0.0 && inputSelection.CAC2HeatRemoval.Value != 0.0;
			if (flag)
			{
				int num = 2;
				string unit = "kW";
				// SI inputs print with 2 decimals in kW, others with 1 decimal in kBtu/h; the same
				// choice repeats in each kW block below.
				bool flag2 = !inputSelection.IsSIUnit;
				if (flag2)
				{
					num = 1;
					unit = "kBtu/h";
				}
				list.Add(StringUtils.NewStringWithSpaces("Charge Air cooler CH<sub>1</sub> Heat", 45, "") + StringUtils.NewStringWithSpaces(inputSelection.CAC1HeatRemoval.RoundForModule(num, false), inputSelection.CAC1HeatRemoval.RoundForModule(num, false).Length + 3, "") + unit);
				list.Add(StringUtils.NewStringWithSpaces("Charge Air cooler CH<sub>2</sub> Heat", 45, "") + StringUtils.NewStringWithSpaces(inputSelection.CAC2HeatRemoval.RoundForModule(num, false), inputSelection.CAC2HeatRemoval.RoundForModule(num, false).Length + 3, "") + unit);
			}
			// The combined row shows only when there is an overall value and no mixed charge air
			// information; a non-zero mixed value instead produces the type row below, rounded to
			// 0 decimals.
			bool flag3 = inputSelection.OverallCACHeatRemoval.Value != 0.0 && inputSelection.MixedChargeAirInfo.Value == 0.0;
			if (flag3)
			{
				int num2 = 2;
				string unit2 = "kW";
				bool flag4 = !inputSelection.IsSIUnit;
				if (flag4)
				{
					num2 = 1;
					unit2 = "kBtu/h";
				}
				list.Add(StringUtils.NewStringWithSpaces("Charge air cooler(s) Heat", 45, "") + StringUtils.NewStringWithSpaces(inputSelection.OverallCACHeatRemoval.RoundForModule(num2, false), inputSelection.OverallCACHeatRemoval.RoundForModule(num2, false).Length + 3, "") + unit2);
			}
			bool flag5 = inputSelection.MixedChargeAirInfo.Value != 0.0;
			if (flag5)
			{
				list.Add(StringUtils.NewStringWithSpaces("Type of Charge Air Cooler", 45, "") + inputSelection.MixedChargeAirInfo.RoundForModule(0, false));
			}
			// Lower ambient prints LubcoolOilHeatLow and upper ambient prints LubcoolOilHeatUpper;
			// either row is left out when CondLubcoolOilHeatUpperValueZero is set.
			bool flag6 = conditionType == ConditionType.LowerAmbientConditions && !inputSelection.CondLubcoolOilHeatUpperValueZero;
			if (flag6)
			{
				int num3 = 2;
				string unit3 = "kW";
				bool flag7 = !inputSelection.IsSIUnit;
				if (flag7)
				{
					num3 = 1;
					unit3 = "kBtu/h";
				}
				list.Add(StringUtils.NewStringWithSpaces("Lubricating Oil Cooler", 45, "") + StringUtils.NewStringWithSpaces(inputSelection.LubcoolOilHeatLow.RoundForModule(num3, false), inputSelection.LubcoolOilHeatLow.RoundForModule(num3, false).Length + 3, "") + unit3);
			}
			bool flag8 = conditionType == ConditionType.UpperAmbientCondition && !inputSelection.CondLubcoolOilHeatUpperValueZero;
			if (flag8)
			{
				int num4 = 2;
				string unit4 = "kW";
				bool flag9 = !inputSelection.IsSIUnit;
				if (flag9)
				{
					num4 = 1;
					unit4 = "kBtu/h";
				}
				list.Add(StringUtils.NewStringWithSpaces("Lubricating Oil Cooler", 45, "") + StringUtils.NewStringWithSpaces(inputSelection.LubcoolOilHeatUpper.RoundForModule(num4, false), inputSelection.LubcoolOilHeatUpper.RoundForModule(num4, false).Length + 3, "") + unit4);
			}
			bool flag10 = conditionType == ConditionType.LowerAmbientConditions && !inputSelection.CondJackWOHeatLowerValueZero;
			if (flag10)
			{
				// Jacket HT rows always use 1 decimal and take their unit text from the value's
				// own module unit rather than from the SI switch.
				int num5 = 1;
				string unit5 = StringUtils.GetUnit(inputSelection.WaterJacketCoolingHeat.ModuleUnit.Unit);
				list.Add(StringUtils.NewStringWithSpaces("Jacket Cooling Water HT", 45, "") + StringUtils.NewStringWithSpaces(inputSelection.WaterJacketCoolingHeat.RoundForModule(num5, true), inputSelection.WaterJacketCoolingHeat.RoundForModule(num5, true).Length + 3, "") + unit5);
			}
			bool flag11 = conditionType == ConditionType.UpperAmbientCondition && !inputSelection.CondJackWOHeatUpperValueZero;
			if (flag11)
			{
				int num6 = 1;
				string unit6 = StringUtils.GetUnit(inputSelection.JackWOHeatUpper.ModuleUnit.Unit);
				list.Add(StringUtils.NewStringWithSpaces("Jacket Cooling Water HT", 45, "") + StringUtils.NewStringWithSpaces(inputSelection.JackWOHeatUpper.RoundForModule(num6, true), inputSelection.JackWOHeatUpper.RoundForModule(num6, true).Length + 3, "") + unit6);
			}
			// Lower ambient uses JackCoolWater_LT_FW_Cooler and upper uses
			// JackCoolWater_LT_FW_CoolerUpper; either is skipped when
			// CondJacketCoolingWaterHTUpperValueZero is set.
			bool flag12 = conditionType == ConditionType.LowerAmbientConditions && !inputSelection.CondJacketCoolingWaterHTUpperValueZero;
			if (flag12)
			{
				int num7 = 2;
				string unit7 = "kW";
				bool flag13 = !inputSelection.IsSIUnit;
				if (flag13)
				{
					num7 = 1;
					unit7 = "kBtu/h";
				}
				list.Add(StringUtils.NewStringWithSpaces("Jacket Cooling Water LT + FW Cooler", 45, "") + StringUtils.NewStringWithSpaces(inputSelection.JackCoolWater_LT_FW_Cooler.RoundForModule(num7, false), inputSelection.JackCoolWater_LT_FW_Cooler.RoundForModule(num7, false).Length + 3, "") + unit7);
			}
			bool flag14 = conditionType == ConditionType.UpperAmbientCondition && !inputSelection.CondJacketCoolingWaterHTUpperValueZero;
			if (flag14)
			{
				int num8 = 2;
				string unit8 = "kW";
				bool flag15 = !inputSelection.IsSIUnit;
				if (flag15)
				{
					num8 = 1;
					unit8 = "kBtu/h";
				}
				list.Add(StringUtils.NewStringWithSpaces("Jacket Cooling Water LT + FW Cooler", 45, "") + StringUtils.NewStringWithSpaces(inputSelection.JackCoolWater_LT_FW_CoolerUpper.RoundForModule(num8, false), inputSelection.JackCoolWater_LT_FW_CoolerUpper.RoundForModule(num8, false).Length + 3, "") + unit8);
			}
			// Removes one subscript tag pair per line for plain text: the text between the first
			// <sub> and the next </sub> replaces the tagged form, so Charge Air cooler
			// CH<sub>1</sub> Heat becomes Charge Air cooler CH1 Heat.
			List<string> list2 = new List<string>();
			foreach (string text in list)
			{
				bool flag16 = text.Contains("<sub>");
				if (flag16)
				{
					string[] array = text.Split(new string[]
					{
						"<sub>"
					}, StringSplitOptions.None);
					string[] array2 = array[1].Split(new string[]
					{
						"</sub>"
					}, StringSplitOptions.None);
					list2.Add(text.Replace("<sub>" + array2[0] + "</sub>", array2[0]));
				}
				else
				{
					list2.Add(text);
				}
			}
			return list2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List<string> GetLubricatingOilCoolerParameters(ResultModels.InputSelection inputSelection, ConditionType conditionType, bool forTxt)
		{
			// Lower ambient reads the Low values; every other condition type, normal included,
			// reads the Upper values. Each value is followed directly by its unit text with no
			// space.
			List<string> result;
			if (conditionType == ConditionType.LowerAmbientConditions)
			{
				result = new List<string>
				{
					" Lubricating oil cooler design parameters",
					StringUtils.NewStringWithSpaces("SW Temperature", 45, "") + inputSelection.SWTemperatureLow.ValueRoundedForModule + inputSelection.SWTemperatureLow.ModuleUnit.Unit,
					StringUtils.NewStringWithSpaces("Lube Oil Temperature", 45, "") + inputSelection.LubOilInletTempLow.ValueRoundedForModule + inputSelection.LubOilInletTempLow.ModuleUnit.Unit
				};
			}
			else
			{
				result = new List<string>
				{
					" Lubricating oil cooler design parameters",
					StringUtils.NewStringWithSpaces("SW Temperature", 45, "") + inputSelection.SWTemperatureUpper.ValueRoundedForModule + inputSelection.SWTemperatureUpper.ModuleUnit.Unit,
					StringUtils.NewStringWithSpaces("Lube Oil Temperature", 45, "") + inputSelection.LubOilInletTempUpper.ValueRoundedForModule + inputSelection.LubOilInletTempUpper.ModuleUnit.Unit
				};
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List<string> GetServicePoint(ServiceConstraint serviceConstraint, ConditionType conditionType, bool forTxt)
		{
			List<string> result;
			// Normal ambient lists service power, speed and tolerances with fixed kW, rpm and %
			// texts; upper ambient lists the upper margins; the default branch covers lower
			// ambient and any other value.
			switch (conditionType)
			{
			case ConditionType.NormalAmbientCondition:
				result = new List<string>
				{
					" Service Point",
					StringUtils.NewStringWithSpaces("Power", 45, "") + serviceConstraint.ServicePower.ToDisplayString() + "kW",
					StringUtils.NewStringWithSpaces("Speed", 45, "") + serviceConstraint.ServiceSpeed.ToDisplayString() + "rpm",
					StringUtils.NewStringWithSpaces("Tolerances", 45, "") + string.Format("Power {0}%, SFOC {1}%", serviceConstraint.TolerancePower.ToDisplayString(), serviceConstraint.ToleranceSfoc.ToDisplayString())
				};
				break;
			case ConditionType.UpperAmbientCondition:
				result = new List<string>
				{
					" Upper Ambient Condition",
					StringUtils.NewStringWithSpaces("Total Power Margin", 45, "") + StringUtils.NewStringWithSpaces(serviceConstraint.UpperAmbientCondPowerMargin.ValueRoundedForModule, serviceConstraint.UpperAmbientCondPowerMargin.ValueRoundedForModule.Length + 3, "") + "%",
					StringUtils.NewStringWithSpaces("Speed Increment", 45, "") + StringUtils.NewStringWithSpaces(serviceConstraint.UpperAmbientCondSpeedIncrement.ValueRoundedForModule, serviceConstraint.UpperAmbientCondSpeedIncrement.ValueRoundedForModule.Length + 3, "") + "%"
				};
				break;
			default:
				result = new List<string>
				{
					" Lower Ambient Condition",
					StringUtils.NewStringWithSpaces("Total Power Margin", 45, "") + StringUtils.NewStringWithSpaces(serviceConstraint.LowerAmbientCondPowerMargin.ValueRoundedForModule, serviceConstraint.LowerAmbientCondPowerMargin.ValueRoundedForModule.Length + 3, "") + "%",
					StringUtils.NewStringWithSpaces("Speed Increment", 45, "") + StringUtils.NewStringWithSpaces(serviceConstraint.LowerAmbientCondSpeedIncrement.ValueRoundedForModule, serviceConstraint.LowerAmbientCondSpeedIncrement.ValueRoundedForModule.Length + 3, "") + "%"
				};
				break;
			}
			return result;
		}

		/// <summary>
		/// Seven rows, including a blank separator before the scavenge air cooler heading;
		/// conditionType does not change the output.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List<string> GetAmbientConditionT2(Condition condition, ConditionType conditionType, bool forTxt)
		{
			List<string> result = new List<string>
			{
				" Ambient Condition (T2)",
				StringUtils.NewStringWithSpaces("Air Temperature", 45, "") + StringUtils.NewStringWithSpaces(condition.TempBaro1Value.ValueRoundedForModule, condition.TempBaro1Value.ValueRoundedForModule.Length + 3, "") + condition.TempBaro1Value.ModuleUnit.Unit,
				StringUtils.NewStringWithSpaces("Air Barometric Pressure", 45, "") + StringUtils.NewStringWithSpaces(condition.TempBaro2ValueDefault.ValueRoundedForModule, condition.TempBaro2ValueDefault.ValueRoundedForModule.Length + 3, "") + condition.TempBaro2ValueDefault.ModuleUnit.Unit,
				StringUtils.NewStringWithSpaces("Air Relative Humidiy", 45, "") + StringUtils.NewStringWithSpaces(condition.TempBaro3ValueDefault.ValueRoundedForModule, condition.TempBaro3ValueDefault.ValueRoundedForModule.Length + 3, "") + condition.TempBaro3ValueDefault.ModuleUnit.Unit,
				"",
				" Scavenge Air coolers",
				StringUtils.NewStringWithSpaces("Cooling Water Temperature", 45, "") + StringUtils.NewStringWithSpaces(condition.ScavengeAirCoolCWInTempBaro1Value.ValueRoundedForModule, condition.ScavengeAirCoolCWInTempBaro1Value.ValueRoundedForModule.Length + 3, "") + condition.ScavengeAirCoolCWInTempBaro1Value.ModuleUnit.Unit
			};
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List<string> GetSisterEngineOverview(ResultModels.InputSelection inputSelection, bool forTxt)
		{
			// The engine type and sister engine rows use 42 as the label argument where the other
			// rows use 45, and a single-space row separates them from mode and cylinder count.
			List<string> result = new List<string>
			{
				" Engine/Rating Overview",
				StringUtils.NewStringWithSpaces("Engine Type", 42, "") + inputSelection.EngineType,
				StringUtils.NewStringWithSpaces("Sister Engine", 42, "") + inputSelection.SisterEngine(),
				" ",
				StringUtils.NewStringWithSpaces("Mode", 45, "") + inputSelection.EngineMode,
				StringUtils.NewStringWithSpaces("Number of Cylinder", 45, "") + inputSelection.NumberOfCylinders.ToString()
			};
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List<string> GetOptionalLines(ResultModels.InputSelection inputSelection, string conditionName, bool forTxt)
		{
			// Only the heading and Condition row come from the arguments; both temperatures are
			// read from the static TempCondition values and rounded to 1 decimal.
			List<string> result = new List<string>
			{
				" Optional Lines",
				StringUtils.NewStringWithSpaces("Condition", 45, "") + conditionName,
				StringUtils.NewStringWithSpaces("Air Condition Ambient Temperature", 45, "") + StringUtils.NewStringWithSpaces(TempCondition.AirConditionAmbientTemperature.Value.RoundForModule(1, false), TempCondition.AirConditionAmbientTemperature.Value.RoundForModule(1, false).Length + 3, "") + TempCondition.AirConditionAmbientTemperature.Unit,
				" Measuring Values Determined from the Project",
				StringUtils.NewStringWithSpaces("Cooling Water Temperature for Auxiliary Blowers", 45, "") + StringUtils.NewStringWithSpaces(TempCondition.CoolingWaterTempCAC.Value.RoundForModule(1, false), TempCondition.CoolingWaterTempCAC.Value.RoundForModule(1, false).Length + 3, "") + TempCondition.CoolingWaterTempCAC.Unit
			};
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List<string> GetAmbientConditionT1(Condition condition, ConditionType conditionType, bool forTxt)
		{
			List<string> result;
			// Each branch returns exactly four rows; both public writers count them to derive the
			// numeric argument for QuantityAndTableLines, so adding or removing a row here shifts
			// that value.
			switch (conditionType)
			{
			case ConditionType.NormalAmbientCondition:
				result = new List<string>
				{
					" Ambient Condition (T1)",
					StringUtils.NewStringWithSpaces("Air Temperature", 45, "") + StringUtils.NewStringWithSpaces(condition.TempValueDefault.ValueRoundedForModule, condition.TempValueDefault.ValueRoundedForModule.Length + 3, "") + condition.TempValueDefault.ModuleUnit.Unit,
					StringUtils.NewStringWithSpaces("Air Barometric Pressure", 45, "") + StringUtils.NewStringWithSpaces(condition.PressBaroValueDefault.ValueRoundedForModule, condition.PressBaroValueDefault.ValueRoundedForModule.Length + 3, "") + condition.PressBaroValueDefault.ModuleUnit.Unit,
					StringUtils.NewStringWithSpaces("Air Relative Humidiy", 45, "") + StringUtils.NewStringWithSpaces(condition.HumidityCondValueDefault.ValueRoundedForModule, condition.HumidityCondValueDefault.ValueRoundedForModule.Length + 3, "") + condition.HumidityCondValueDefault.ModuleUnit.Unit
				};
				break;
			case ConditionType.UpperAmbientCondition:
				result = new List<string>
				{
					" Ambient Condition (T1)",
					StringUtils.NewStringWithSpaces("Air Temperature", 45, "") + StringUtils.NewStringWithSpaces(condition.UpperAmbientCondTemperature.ValueRoundedForModule, condition.UpperAmbientCondTemperature.ValueRoundedForModule.Length + 3, "") + condition.UpperAmbientCondTemperature.ModuleUnit.Unit,
					StringUtils.NewStringWithSpaces("Air Barometric Pressure", 45, "") + StringUtils.NewStringWithSpaces(condition.UpperAmbientCondBarometricPress.ValueRoundedForModule, condition.UpperAmbientCondBarometricPress.ValueRoundedForModule.Length + 3, "") + condition.UpperAmbientCondBarometricPress.ModuleUnit.Unit,
					StringUtils.NewStringWithSpaces("Air Relative Humidiy", 45, "") + StringUtils.NewStringWithSpaces(condition.UpperAmbientCondAirRelativeHumidity.ValueRoundedForModule, condition.UpperAmbientCondAirRelativeHumidity.ValueRoundedForModule.Length + 3, "") + condition.UpperAmbientCondAirRelativeHumidity.ModuleUnit.Unit
				};
				break;
			default:
				result = new List<string>
				{
					" Ambient Condition (T1)",
					StringUtils.NewStringWithSpaces("Air Temperature", 45, "") + StringUtils.NewStringWithSpaces(condition.LowerAmbientCondTemperature.ValueRoundedForModule, condition.LowerAmbientCondTemperature.ValueRoundedForModule.Length + 3, "") + condition.LowerAmbientCondTemperature.ModuleUnit.Unit,
					StringUtils.NewStringWithSpaces("Air Barometric Pressure", 45, "") + StringUtils.NewStringWithSpaces(condition.LowerAmbientCondBarometricPress.ValueRoundedForModule, condition.LowerAmbientCondBarometricPress.ValueRoundedForModule.Length + 3, "") + condition.LowerAmbientCondBarometricPress.ModuleUnit.Unit,
					StringUtils.NewStringWithSpaces("Air Relative Humidiy", 45, "") + StringUtils.NewStringWithSpaces(condition.LowerAmbientCondAirRelativeHumidity.ValueRoundedForModule, condition.LowerAmbientCondAirRelativeHumidity.ValueRoundedForModule.Length + 3, "") + condition.LowerAmbientCondAirRelativeHumidity.ModuleUnit.Unit
				};
				break;
			}
			return result;
		}
	}
}
