using System;

namespace GarneLio.GTD.BusinessLayer.Computation.AnillarySystemComponents
{
    /// <summary>
    /// Pipe sizing from velocity and volume flow.
    /// </summary>
    public class Pipe
    {
        /// <summary>
        /// Diameter [m].
        /// </summary>
        public double Diameter { get; private set; }

        /// <summary>
        /// Volume flow.
        /// </summary>
        public double VolumeFlow { get; private set; }

        /// <summary>
        /// Velocity [m/s].
        /// </summary>
        public double Velocity { get; private set; }

        /// <summary>
        /// Area [m2].
        /// </summary>
        public double Area { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="velocity">Velocity [m/s].</param>
        /// <param name="volumeFlow">Volume flow.</param>
        public Pipe(double velocity, double volumeFlow)
        {
            Velocity = velocity;
            VolumeFlow = volumeFlow;
            Diameter = CalcDiameter(velocity, volumeFlow);
            Area = Math.PI * Diameter * Diameter / 4;
        }

        /// <summary>
        /// Calculates diameter.
        /// </summary>
        /// <param name="velocity">Velocity [m/s].</param>
        /// <param name="volumeFlow">Volume flow.</param>
        public double CalcDiameter(double velocity, double volumeFlow) 
        {
            // From Q = v·π·d²/4, the diameter is d = √(4Q/(π·v)). With Q in m³/s and v in m/s, d
            // is in metres. For example, 0.5 m³/s at 10 m/s gives d ≈ 0.252 m. A velocity of zero
            // gives infinity.
            return Math.Sqrt(4 * volumeFlow / velocity / Math.PI);
        }
    }
}
