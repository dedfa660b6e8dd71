/*
 * Holds one X/Y point of a methane number diagram, each coordinate a ValueWithUnit.
 */
using GarneLio.GTD.Common.DataObjects;

using Unit = GarneLio.GTD.Common.Units.UnitsOfMeasure;
namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class MethaneNumberDiagramPoint
    {
        public ValueWithUnit XValue { get; set; }
        public ValueWithUnit YValue { get; set; }

        /// <summary>
        /// Leaves both coordinates null; the two-argument form, used by MethaneNumberDiagramLine,
        /// wraps each number with a new UnitsOfMeasure.
        /// </summary>
        public MethaneNumberDiagramPoint() { }

        public MethaneNumberDiagramPoint(double xValue, double yValue)
        {
            XValue = new ValueWithUnit(xValue, new Unit());
            YValue = new ValueWithUnit(yValue, new Unit());
        }
    }
}
