/*
 * Holds one set of thermodynamic results as independent double properties, with no behaviour,
 * validation or XML attributes.
 */
namespace GarneLio.GTD.BusinessLayer.Common
{
    public class WhrThermodynamicData
    {
        /// <summary>
        /// Every property defaults to 0.0, so a value that was never set looks the same as a
        /// computed zero.
        /// </summary>
        public double Power { get; set; }
        public double PowerKw { get; set; }
        public double Speed { get; set; }
        public double Byp { get; set; }
        public double BsfcP { get; set; }
        public double Bsef { get; set; }
        public double Tebt { get; set; }
        public double Teat { get; set; }
        public double Steam { get; set; }
        public double SteamTurbPower { get; set; }
        public double EbstHp { get; set; }
        public double EastHp { get; set; }
        public double MestHp { get; set; }
        public double EbstLp { get; set; }
        public double EastLp { get; set; }
        public double MestLp { get; set; }
        public double IsentropicEffSt { get; set; }
        public double EfficiencySt { get; set; }
        public double PowerTurbPower { get; set; }
        public double RecoveredPart { get; set; }
        public double RecoveredPower { get; set; }
    }
}
