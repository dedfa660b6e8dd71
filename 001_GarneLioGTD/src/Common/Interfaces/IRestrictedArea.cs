/*
 * Read-only view of a restricted area: its own id, its engine's id and its list of points.
 */
using System.Collections.Generic;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.Common.Interfaces
{
    public interface IRestrictedArea
    {
        int Id { get; }

        int EngineId { get; }

        List<RestrictedAreaPoint> RestrictedAreaPoints { get; }
    }
}
