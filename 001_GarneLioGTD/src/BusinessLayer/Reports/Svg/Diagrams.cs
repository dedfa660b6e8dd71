/*
 * Gives access to the report templates. The static fields hold one shared instance of each
 * template group, and the two factory methods build a new XY-graph Diagram on every call, with the
 * given parameters attached.
 */
namespace GarneLio.GTD.BusinessLayer.Reports.Svg
{
    public class Diagrams
    {
        /// <summary>
        /// Every caller shares these instances, so Parameters or DataNode set on any of their
        /// diagrams is seen by all callers.
        /// </summary>
        public static readonly ExhaustWasteGate          ExhaustWasteGate          = new ExhaustWasteGate();
        public static readonly FuelOilSystem             FuelOilSystem             = new FuelOilSystem();
        public static readonly Cooler                    Cooler                    = new Cooler();
        public static readonly MainLubOilSys             MainLubOilSys             = new MainLubOilSys();        
        public static readonly Whr                       Whr                       = new Whr();        

        public static Diagram CreateMultiXyDiagram(DiagramParameters param)
            => new Diagram(string.Empty, "MultipleXyGraph.Svg") { Parameters = param };


        public static Diagram CreateXyDiagram(DiagramParameters param)
            => new Diagram(string.Empty, "XyGraph.Svg") { Parameters = param };
    }    
}
