/*
 * Groups the ten MainLubOilSys template variants. Each is a Diagram built once per MainLubOilSys
 * instance, with an empty relative path and its own SVG file name.
 */
namespace GarneLio.GTD.BusinessLayer.Reports.Svg
{
    public class MainLubOilSys
    {
        /// <summary>
        /// The file names follow the pattern MainLubOilSys.&lt;variant&gt;.Svg and are resolved
        /// under the report template folder by GetSvgPath, so a new variant needs its SVG file
        /// placed there.
        /// </summary>
        public readonly Diagram Basic            = new Diagram(string.Empty, "MainLubOilSys.Basic.Svg");
        public readonly Diagram InclTc           = new Diagram(string.Empty, "MainLubOilSys.InclTc.Svg");
        public readonly Diagram InclTcPump       = new Diagram(string.Empty, "MainLubOilSys.InclTcPump.Svg");
        public readonly Diagram InclTcPumpValve  = new Diagram(string.Empty, "MainLubOilSys.InclTcPumpValve.Svg");
        public readonly Diagram InclTcValve      = new Diagram(string.Empty, "MainLubOilSys.InclTcValve.Svg");
        public readonly Diagram Pump             = new Diagram(string.Empty, "MainLubOilSys.Pump.Svg");
        public readonly Diagram PumpValve        = new Diagram(string.Empty, "MainLubOilSys.PumpValve.Svg");
        public readonly Diagram SysValve         = new Diagram(string.Empty, "MainLubOilSys.SysValve.Svg");
        public readonly Diagram TcLubOilSys      = new Diagram(string.Empty, "MainLubOilSys.TcLubOilSys.Svg");
        public readonly Diagram TcLubOilSys2     = new Diagram(string.Empty, "MainLubOilSys.TcLubOilSys2.Svg");
    }
}
