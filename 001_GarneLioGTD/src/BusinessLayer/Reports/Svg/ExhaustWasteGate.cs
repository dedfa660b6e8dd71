/*
 * Groups the two exhaust waste gate templates, Basic and WithScr, as fixed Diagram instances.
 */
namespace GarneLio.GTD.BusinessLayer.Reports.Svg
{
    public class ExhaustWasteGate
    {
        public readonly Diagram Basic    = new Diagram(string.Empty, "ExhaustWasteGate.Basic.Svg");
        public readonly Diagram WithScr  = new Diagram(string.Empty, "ExhaustWasteGate.WithScr.Svg");
    }    
}
