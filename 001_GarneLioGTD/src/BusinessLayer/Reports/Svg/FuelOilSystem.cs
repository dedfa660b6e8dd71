/*
 * Groups the two fuel oil system templates, Hfo and NoHfo, as fixed Diagram instances with empty
 * relative paths.
 */
namespace GarneLio.GTD.BusinessLayer.Reports.Svg
{
    public class FuelOilSystem
    {
        public readonly Diagram FuelOilSystemHfo = new Diagram(string.Empty, "FuelOilSystem.Hfo.Svg");
        public readonly Diagram FuelOilSystemNoHfo = new Diagram(string.Empty, "FuelOilSystem.NoHfo.Svg");
    }    
}
