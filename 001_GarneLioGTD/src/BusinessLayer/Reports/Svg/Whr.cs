/*
 * Groups the six Whr template variants as Diagram fields. Each file name is Whr.<variant>.Svg, so
 * GetSvgPath resolves it inside the report template folder set up in Diagram's constructor.
 */
namespace GarneLio.GTD.BusinessLayer.Reports.Svg
{
    public class Whr
    {
        public readonly Diagram WithDualSt        = new Diagram(string.Empty, "Whr.WithDualSt.Svg");
        public readonly Diagram WithPt            = new Diagram(string.Empty, "Whr.WithPt.Svg");
        public readonly Diagram WithPTandDualSt   = new Diagram(string.Empty, "Whr.WithPTandDualSt.Svg");
        public readonly Diagram WithPTandSt       = new Diagram(string.Empty, "Whr.WithPTandSt.Svg");
        public readonly Diagram WithServiceSteam  = new Diagram(string.Empty, "Whr.WithServiceSteam.Svg");
        public readonly Diagram WithSt            = new Diagram(string.Empty, "Whr.WithSt.Svg");
    }
}
