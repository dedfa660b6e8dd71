/*
 * Describes one segment of a methane number diagram by two points and a PowerLimit, like the gas
 * pressure line but without an Lhv value.
 */
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class MethaneNumberDiagramLine
    {
        public MethaneNumberDiagramPoint FirstPoint { get; set; }
        public MethaneNumberDiagramPoint SecondPoint { get; set; }
        public PowerLimit Limit { get; set; }
        public string LimitDescription { get; set; }

        public MethaneNumberDiagramLine()
        { }

        /// <summary>
        /// Each point gets a new UnitsOfMeasure per coordinate; neither constructor sets
        /// LimitDescription, so a caller must assign it separately.
        /// </summary>
        public MethaneNumberDiagramLine(double firstPointX, double firstPointY, double secondPointX, double secondPointY, PowerLimit limit)
        {
            FirstPoint = new MethaneNumberDiagramPoint(firstPointX, firstPointY);
            SecondPoint = new MethaneNumberDiagramPoint(secondPointX, secondPointY);
            Limit = limit;
        }
    }
}
