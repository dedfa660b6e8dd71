/*
 * Builds cell data for a thermodynamic results table from a named table specification and a mode
 * result. Construction loads the specification, gives each column its group's condition where it
 * has none, and keeps only the columns allowed for the engine mode. The chained constructors then
 * narrow to one condition result and, optionally, one age condition result. GetDataRows reads each
 * cell by reflection from the matching load result, and GetUnitRow and the group header text build
 * on the same state.
 */
using System.Linq;
using System.Collections.Generic;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.PresentationLayer.ResultTables
{
    public class ThermoDynamicTableDataProvider
    {
        private readonly ModeResult _modeResult;
        private readonly ConditionResult _condition;
        private readonly AgeConditionResult _ageConditionResult;
        private readonly List<ColumnSpecification> _columnSpecifications = new List<ColumnSpecification>();
        private List<double> _partloads;
        public TableSpecification TableSpecification { get; private set; }
        /// <summary>
        /// Columns is the width of each kept specification, so specifications of widths 1, 2 and 1
        /// give 4.
        /// </summary>
        public int NumberOfColumns => _columnSpecifications.Sum(e => e.Columns);
        /// <summary>
        /// This constructor leaves both _condition and _ageConditionResult null, so any column
        /// without a condition of its own gets empty, invisible cells.
        /// </summary>
        public ThermoDynamicTableDataProvider(string tableSpecificationName, ModeResult modeResult1, EngineMode engineFuelMode, List<double> partloads)
        {
            _modeResult = modeResult1;
            InitializeSpecifications(tableSpecificationName, engineFuelMode, partloads);
        }

        public ThermoDynamicTableDataProvider(string tableSpecificationName, ModeResult modeResult1, EngineMode engineFuelMode, List<double> partloads, ConditionType conditionType)
            : this(tableSpecificationName, modeResult1, engineFuelMode, partloads)
        {
            // A null mode result or an unknown condition type leaves _condition null.
            _condition = modeResult1?.GetConditionResult(conditionType);
        }

        public ThermoDynamicTableDataProvider(string tableSpecificationName, ModeResult modeResult1, EngineMode engineFuelMode, List<double> partloads,
            ConditionType conditionType, AgeCondition ageCondition)
            : this(tableSpecificationName, modeResult1, engineFuelMode, partloads, conditionType)
        {
            // The first matching age condition result is used; with no match the rows fall back to
            // per-column condition lookups.
            _ageConditionResult = _condition?.AgeConditionResults?.FirstOrDefault(item => item.AgeCondition == ageCondition);
        }
        
        public bool HasColumnTitle()
        {
            return true;
        }
        /// <summary>
        /// One cell per column holding the value of the first part load, whose unit the table shows.
        /// </summary>
        public List<TableCellData> GetUnitRow()
        {
            // With no part loads, this returns a row of empty cells that carry only each column's
            // separation, so the table still gets one cell per column.
            return GetDataRows().FirstOrDefault() ?? _columnSpecifications.Select(column => new TableCellData { Separation = column.Separation }).ToList();
        }

        /// <summary>
        /// One row per part load: each column holds the load result value its Name names, taken from
        /// the column's condition (or the table's) and, with an age condition, from its WHR result.
        /// </summary>
        public List<List<TableCellData>> GetDataRows()
        {
            return _partloads.Select(load => _columnSpecifications.Select(column =>
            {
                // A column whose condition is still None, because its group had none either, reads
                // the table's condition.
                ConditionResult conditionResult = column.Condition == ConditionType.None ? _condition : _modeResult?.GetConditionResult(column.Condition);
                // An age condition result overrides every column's condition. Otherwise the load
                // must equal the stored load exactly, so 75.0 finds 75.0 but not 74.9999. The
                // column Name is read as a property. A missing property, or one that is not a
                // ValueWithUnit, gives a null value. A LoadResult supplies its own Visible flag,
                // another non-null result counts as visible, and a missing result is invisible.
                object loadResult = _ageConditionResult != null ? _ageConditionResult.GetLoadResultWhr(load) : (object)conditionResult?.LoadResults?.FirstOrDefault(item => item.Load == load);
                return new TableCellData
                {
                    ValueWithUnit = loadResult?.GetType().GetProperty(column.Name)?.GetValue(loadResult) as ValueWithUnit,
                    Visible = (loadResult as LoadResult)?.Visible ?? loadResult != null,
                    Separation = column.Separation
                };
            }).ToList()).ToList();
        }

        public IEnumerable<ColumnSpecification> GetColumnSpecifications()
        {
            return _columnSpecifications;
        }

        public string GetGroupSpecificationName(ColumnGroupSpecification item)
        {
            // Condition-bound groups append the ambient condition's name to their text.
            return item.IsNotCondSpec ? item.TextDescription : item.TextDescription + " " + GetConditionDescription(item.ConditionType);
        }

        //Private methods

        private void InitializeSpecifications(string tableSpecificationName, EngineMode engineFuelMode, IEnumerable<double> partloads)
        {
            TableSpecification = SpecificationSerializer.Deserialize(tableSpecificationName);
            ApplyPATVisibility(TableSpecification);
            // The part loads are copied once, so later changes to the caller's sequence do not
            // affect the rows.
            _partloads = partloads.ToList();

            // A column without a condition of its own takes its group's; columns limited to another
            // engine mode are left out.
            foreach (ColumnGroupSpecification group in TableSpecification.ColumnGroupSpecifications)
            {
                foreach (ColumnSpecification column in group.ColumnSpecifications)
                {
                    // This changes the deserialized column objects themselves, so
                    // TableSpecification also shows the filled-in conditions.
                    if (column.Condition == ConditionType.None)
                        column.Condition = group.ConditionType;
                }
                // MissingMode marks a column with no mode limitation.
                _columnSpecifications.AddRange(group.ColumnSpecifications.Where(column => column.ModeLimitation == EngineMode.MissingMode || column.ModeLimitation == engineFuelMode));
            }
        }

        private static void ApplyPATVisibility(TableSpecification tableSpecification)
        {
        }

        private string GetConditionDescription(ConditionType conditionType)
        {
            // Falls back to the enum name when there is no mode result, no condition result or no
            // ambient condition.
            return _modeResult?.GetConditionResult(conditionType)?.AmbientCondition?.Name ?? conditionType.ToString();
        }
    }
}
