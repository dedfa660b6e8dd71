using System.Linq;
using System.Collections.Generic;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.PresentationLayer.Resources;

namespace GarneLio.GTD.PresentationLayer.ResultTables
{
    /// <summary>
    /// Builds the cells and column layout of one result table from a mode result, engine mode and
    /// part-load list.
    /// </summary>
    public class ThermoDynamicTableDataProvider
    {
        private readonly ModeResult _modeResult;
        private readonly ConditionResult _condition;
        private readonly AgeConditionResult _ageConditionResult;
        private readonly List<ColumnSpecification> _columnSpecifications;
        private List<double> _partloads;
        public TableSpecification TableSpecification { get; private set; }
        /// <summary>
        /// Total width across all column specifications: specifications of 1, 3 and 2 columns give
        /// 6.
        /// </summary>
        public int NumberOfColumns => _columnSpecifications.Sum(e => e.Columns);
        public ThermoDynamicTableDataProvider(string tableSpecificationName, ModeResult modeResult1, EngineMode engineFuelMode, List<double> partloads)
        {
        }

        /// <summary>
        /// Same inputs as the overload above, plus a condition type.
        /// </summary>
        public ThermoDynamicTableDataProvider(string tableSpecificationName, ModeResult modeResult1, EngineMode engineFuelMode, List<double> partloads, ConditionType conditionType)
        {
        }

        /// <summary>
        /// Takes an age condition on top of the condition type.
        /// </summary>
        public ThermoDynamicTableDataProvider(string tableSpecificationName, ModeResult modeResult1, EngineMode engineFuelMode, List<double> partloads,
            ConditionType conditionType, AgeCondition ageCondition)
        {
        }
        
        public bool HasColumnTitle()
        {
            return true;
        }
        public List<TableCellData> GetUnitRow()
        {
            return null;
        }
        public List<List<TableCellData>> GetDataRows()
        {
            return null;
        }
        public IEnumerable<ColumnSpecification> GetColumnSpecifications()
        {
            return null;
        }

        public string GetGroupSpecificationName(ColumnGroupSpecification item)
        {
            return null;
        }

        //Private methods

        private void InitializeSpecifications(string tableSpecificationName, EngineMode engineFuelMode, IEnumerable<double> partloads)
        {
        }

        /// <summary>
        /// Static, so it can change only the specification passed in, never this provider's fields.
        /// </summary>
        private static void ApplyPATVisibility(TableSpecification tableSpecification)
        {
        }

        private string GetConditionDescription(ConditionType conditionType)
        {
            return null;
        }
    }
}
