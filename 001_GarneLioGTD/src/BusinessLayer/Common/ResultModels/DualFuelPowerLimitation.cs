/*
 * Holds the diagram data of a power-limitation result as four lists: a methane-number point table,
 * a gas-pressure table built from rows, and line sets for both diagrams. The classes only store
 * data and compute nothing, and every list stays null until it is assigned.
 */
using System.Collections.Generic;
using GarneLio.GTD.Common.DataObjects;
using System.Windows;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class DualFuelPowerLimitation
    {        
        public List<MethaneNumberDiagramPoint> MnRxTable
        {
            get;
            set;
        }
        public List<GasPressureTableRow> GpTableRows
        {
            get;
            set;
        }
        public List<GasPressureDiagramLine> GasPressureDiagramLines
        {
            get;
            set;
        }
        public List<MethaneNumberDiagramLine> MethaneNumberDiagramLines
        {
            get;
            set;
        }
    }

    public class GasPressureTableRow
    {
        public List<GasPressureDiagramPoint> GpTableColumns
        {
            get;
            set;
        }

        public GasPressureTableRow()
        {
        }

        /// <summary>
        /// Keeps the caller's list reference itself, so later changes to that list show in the row.
        /// </summary>
        public GasPressureTableRow(List<GasPressureDiagramPoint> gpTableColumns)
        {
            GpTableColumns = gpTableColumns;
        }
    }
}
