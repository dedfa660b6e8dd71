using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.Common.StaticClasses
{
    /// <summary>
    /// Shaft power figures of the auxiliary systems.
    /// </summary>
    public static class PowerCalculator
    {
        /// <summary>
        /// The shaft power of an engine running on fuel oil and gas: the sum of both parts [kW].
        /// </summary>
        public static double GetShaftPower(double shaftPower, double gasShaftPower)
        {
            return shaftPower + gasShaftPower;
        }

        /// <summary>
        /// The total inertia [kg m2] that the air of receivers of the given volume [m3] can start,
        /// summed over the starts: the air stored between the outside pressure and the maximum
        /// air pressure [bar] at the outside temperature [K], over the air the valves let in per
        /// start and kg m2.
        /// </summary>
        public static double CalculateStartingAirTotalInertia(IEnumerable<StartingAirValve> valves, double receiverVolume, double outsidePressure, double outsideTemperature, double maximumAirPressure)
        {
            double air = receiverVolume * (maximumAirPressure - outsidePressure) * 1e5 * Constants.Constants.MAir / (Constants.Constants.Runi * outsideTemperature);
            return air / valves.Sum(valve => valve.AirConsumption);
        }
    }
}
