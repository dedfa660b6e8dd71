/*
 * Loads the engine design data into the RepositoryPool singleton, computes results for the
 * selection that ComputationTests.Selection builds, and hands the diesel/diesel mode result at ISO
 * conditions to ThermoDynamicTableDataProvider. The checks then compare the provider's columns,
 * data rows and unit row against the computed load results. A column name can appear in both an
 * ISO group and a tropical group, so each group is located by the first or last index of that
 * name.
 */
using System;
using System.IO;
using System.Linq;
using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.BusinessLayer.Computation;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.DataAccessLayer;
using GarneLio.GTD.PresentationLayer.ResultTables;
using Xunit;

namespace GarneLio.GTD.Tests
{
    public class ResultTablesTests
    {
        [Fact]
        public void ProviderFillsOneRowPerPartLoadFromTheComputedResults()
        {
            var pool = RepositoryPool.Instance;
            pool.LoadEngineDesignData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLFiles"));
            var selection = ComputationTests.Selection(pool);
            Results results = new ComputationManager().Compute(selection, pool);

            // The arguments are the table name, the mode result, the mode used to drop columns of
            // the other mode, the part loads that give the rows, and the condition ISO.
            var provider = new ThermoDynamicTableDataProvider("EnginePerformance", results.GetModeResult(EngineMode.Diesel, EngineMode.Diesel), EngineMode.Diesel, selection.PartLoadCurve, ConditionType.Iso);
            var columns = provider.GetColumnSpecifications().ToList();
            var rows = provider.GetDataRows();

            // Gas-only columns are left out of a diesel table; each part load gives a row.
            Assert.DoesNotContain(columns, column => column.ModeLimitation == EngineMode.Gas);
            Assert.Equal(selection.PartLoadCurve.Count, rows.Count);
            // The ISO group and the tropical group read the SFOC of their own condition.
            Assert.Equal(results.GetLoadResult(60, ConditionType.Iso, EngineMode.Diesel, EngineMode.Diesel).BsfcTot.Value, rows[1][columns.FindIndex(column => column.Name == "BsfcTot")].ValueWithUnit.Value);
            // The last BsfcTot column belongs to the tropical group and holds the tropical value
            // for the same row.
            Assert.Equal(results.GetLoadResult(60, ConditionType.Tropical, EngineMode.Diesel, EngineMode.Diesel).BsfcTot.Value, rows[1][columns.FindLastIndex(column => column.Name == "BsfcTot")].ValueWithUnit.Value);
            // The unit row shows each column's unit.
            Assert.Equal(results.GetLoadResult(50, ConditionType.Iso, EngineMode.Diesel, EngineMode.Diesel).BsfcTot.SelectedUnit, provider.GetUnitRow()[columns.FindIndex(column => column.Name == "BsfcTot")].ValueWithUnit.SelectedUnit);
        }
    }
}
