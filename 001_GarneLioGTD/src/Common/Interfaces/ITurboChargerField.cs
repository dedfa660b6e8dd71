using System.Collections.Generic;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.Common.Interfaces
{
    /// <summary>
    /// Turbocharger field.
    /// </summary>
    public interface ITurboChargerField
    {
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        int Id { get; }

        /// <summary>
        /// Gets the number of turbochargers.
        /// </summary>
        int NumberOfTc { get; }

        /// <summary>
        /// Gets the number of scavengeAir coolers.
        /// </summary>
        int NumberOfSac { get; }

        /// <summary>
        /// Gets the turbocharger Id.
        /// </summary>
        int TurboChargerId { get; }

        /// <summary>
        /// Gets the turbocharger name.
        /// </summary>
        string TurboChargerName { get; }

        /// <summary>
        /// Gets the turbocharger family.
        /// </summary>
        string TurboChargerFamily { get; }

        /// <summary>
        /// Gets the turbocharger producer.
        /// </summary>
        string TurboChargerProducer { get; }

        /// <summary>
        /// Gets the scavengeAir cooler Id.
        /// </summary>
        int ScavengeAirCoolerId { get; }

        /// <summary>
        /// Gets the scavengeAir cooler name.
        /// </summary>
        string ScavengeAirCoolerName { get; }

        /// <summary>
        /// Gets the turbocharger field points.
        /// </summary>
        List<TurboChargerFieldPoint> Points { get; }
    }
}
