using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.BusinessLayer.Computation;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.DataAccessLayer;

namespace GarneLio.GTD.BusinessLayer.Common
{
	/// <summary>
	/// The writing half of the text reports.
	/// </summary>
	public partial class TxtCreator
	{
		/// <summary>
		/// Writes the report of WriteEspmInTxt: the optional header, then the prepared lines.
		/// </summary>
		public static void WriteCompleteInTxt(Results results, ConditionType condition, string filePath, bool showDateTimeAndVersion, bool openFile, List<string> lines)
		{
			List<string> list = new List<string>();
			if (showDateTimeAndVersion)
			{
				list.Add("# GarneLio Tech Data Engine Program\r\n# Calculation of " + condition.ToString() + "\r\n# W.I.D. Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString() + "\r\n# Date, Time: " + DateTime.Now.ToString());
			}
			list.Add("");
			list.AddRange(lines);
			TxtCreator.WriteCompleteInTxt(list, filePath, openFile);
		}

		/// <summary>
		/// Writes the lines to the file, then opens it with its viewer when asked to.
		/// </summary>
		public static void WriteCompleteInTxt(List<string> lines, string filePath, bool openFile)
		{
			File.WriteAllLines(filePath, lines);
			if (openFile)
			{
				Process.Start(filePath);
			}
		}

		/// <summary>
		/// The ESPM test output of one rating point: computes the input selection, at the part loads
		/// given (else at its own), and writes the ESPM report of its ambient condition.
		/// </summary>
		public static void WriteEspmFile(List<double> partloads, IInputSelection inputSelection, bool useOriginalPoints, string filePath)
		{
			if (partloads != null)
			{
				inputSelection.PartLoadCurve.Clear();
				inputSelection.PartLoadCurve.AddRange(partloads);
			}
			Results results = new ComputationManager().Compute(inputSelection, RepositoryPool.Instance);
			TxtCreator.WriteEspmInTxt(new List<Results> { results }, EngineMode.ProjectGuideMethod, inputSelection.AmbientCondition, filePath);
		}
	}
}
