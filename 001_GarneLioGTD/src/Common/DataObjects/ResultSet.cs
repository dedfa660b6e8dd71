namespace GarneLio.GTD.Common.DataObjects
{
    using System;
    using System.Collections.Generic;
    using GarneLio.GTD.Common.Enums;
    using GarneLio.GTD.Common.Units;

    /// <summary>
    /// Set of named results (SI values with their display unit) of one performance data point.
    /// </summary>
    public class ResultSet
    {
        /// <summary>
        /// Units of the PerformanceData values as they are stored in the data files.
        /// </summary>
        private static readonly Dictionary<ResultValue, UnitsOfMeasure> dataUnits = new Dictionary<ResultValue, UnitsOfMeasure>
        {
            { ResultValue.Power, UnitsOfMeasure.Kilowatt }, { ResultValue.Bsfc, UnitsOfMeasure.GramPerKwH },
            { ResultValue.Bsfcp, UnitsOfMeasure.GramPerKwH }, { ResultValue.Bspc, UnitsOfMeasure.GramPerKwH },
            { ResultValue.Bsac, UnitsOfMeasure.KgPerKwH }, { ResultValue.Teat, UnitsOfMeasure.DegCelsius },
            { ResultValue.Tebt, UnitsOfMeasure.DegCelsius }, { ResultValue.Paac, UnitsOfMeasure.Bar },
            { ResultValue.Pebt, UnitsOfMeasure.Bar }, { ResultValue.Byp, UnitsOfMeasure.Percent },
            { ResultValue.Xegr, UnitsOfMeasure.Percent }, { ResultValue.Urea, UnitsOfMeasure.GramPerKwH },
            { ResultValue.Qjac, UnitsOfMeasure.Ratio }, { ResultValue.Qpst, UnitsOfMeasure.Ratio },
            { ResultValue.Qlub, UnitsOfMeasure.Ratio }
        };

        public ResultData Data { get; } = new ResultData();

        public ResultSet()
        {
        }

        /// <summary>
        /// Copies the entries; the values themselves are shared.
        /// </summary>
        public ResultSet(ResultSet resultSet)
        {
            Data.Merge(resultSet.Data);
        }

        /// <summary>
        /// The results of a performance data point: its values, the load as
        /// MaximumContinuousRating and the scavenge air pressure as TcAirInPressureScPress.
        /// </summary>
        public ResultSet(PerformanceData performanceData)
        {
            foreach (KeyValuePair<ResultValue, UnitsOfMeasure> unit in dataUnits)
                Data[unit.Key] = new ValueWithUnit(Converter.ConvertToSi(unit.Value, performanceData.GetValue(unit.Key.ToString())), unit.Value);
            Data[ResultValue.MaximumContinuousRating] = new ValueWithUnit(Converter.ConvertToSi(UnitsOfMeasure.Percent, performanceData.LoadPercentage), UnitsOfMeasure.Percent);
            Data[ResultValue.TcAirInPressureScPress] = new ValueWithUnit(Converter.ConvertToSi(UnitsOfMeasure.Bar, performanceData.Paac), UnitsOfMeasure.Bar);
        }

        public class ResultData : Dictionary<ResultValue, ValueWithUnit>
        {
            public bool TryGet(ResultValue key, out ValueWithUnit value)
            {
                return TryGetValue(key, out value);
            }

            /// <summary>
            /// Adds the entries, replacing those with the same key.
            /// </summary>
            public void Merge(IDictionary<ResultValue, ValueWithUnit> entries)
            {
                foreach (KeyValuePair<ResultValue, ValueWithUnit> entry in entries)
                    this[entry.Key] = entry.Value;
            }
        }
    }
}
