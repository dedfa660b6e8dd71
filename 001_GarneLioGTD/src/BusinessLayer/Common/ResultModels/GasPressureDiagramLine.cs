/*
 * Describes one straight segment of a gas pressure diagram by two points, an Lhv value and a
 * PowerLimit, and is marked Serializable.
 */
using System;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Enums;

using Unit = GarneLio.GTD.Common.Units.UnitsOfMeasure;
namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    [Serializable]
public class GasPressureDiagramLine
{
    public ValueWithUnit Lhv { get; set; }
    public GasPressureDiagramPoint FirstPoint { get; set; }
    public GasPressureDiagramPoint SecondPoint { get; set; }
    public PowerLimit Limit { get; set; }
    public string LimitDescription { get; set; }

    /// <summary>
    /// Leaves the points, Lhv and LimitDescription null, and Limit at its enum default.
    /// </summary>
    public GasPressureDiagramLine()
    {
    }

    public GasPressureDiagramLine(double firstPointX, double firstPointY, double secondPointX, double secondPointY, double lhv, PowerLimit limit)
    {
        // The points come from the two-argument point constructor, so the lhv argument lives only
        // on the line, wrapped with a new UnitsOfMeasure; LimitDescription is left for the caller
        // to set.
        FirstPoint = new GasPressureDiagramPoint(firstPointX, firstPointY);
        SecondPoint = new GasPressureDiagramPoint(secondPointX, secondPointY);
        Lhv = new ValueWithUnit(lhv, new Unit());
        Limit = limit;
    }
}
}
