/*
 * Holds one point of a gas pressure diagram as X and Y values with units, plus a plain Lhv number.
 */
using GarneLio.GTD.Common.DataObjects;

using Unit = GarneLio.GTD.Common.Units.UnitsOfMeasure;
namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class GasPressureDiagramPoint
    {
        public ValueWithUnit XValue { get; set; }
        public ValueWithUnit YValue { get; set; }
        public double Lhv { get; set; }

        /// <summary>
        /// Leaves XValue and YValue null and Lhv at 0.
        /// </summary>
        public GasPressureDiagramPoint() { }

        public GasPressureDiagramPoint(double xValue, double yValue)
        {
            // Each coordinate is wrapped with a new UnitsOfMeasure from its parameterless
            // constructor; GasPressureDiagramLine uses this form, so its points keep Lhv at 0.
            XValue = new ValueWithUnit(xValue, new Unit());
            YValue = new ValueWithUnit(yValue, new Unit());
        }

        /// <summary>
        /// Unlike the line's Lhv, this one is stored as a bare double with no unit.
        /// </summary>
        public GasPressureDiagramPoint(double xValue, double yValue, double lhv)
        {
            XValue = new ValueWithUnit(xValue, new Unit());
            YValue = new ValueWithUnit(yValue, new Unit());
            Lhv = lhv;
        }
    }
}
