/*
 * Contract that exposes an auxiliary system's numeric identifier and its full description text.
 */
using GarneLio.GTD.Common.Units;
using GarneLio.GTD.Common.Enums;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.Common.Interfaces
{
    public interface IAuxiliarySystem
    {
        int Id { get; }

        string FullDescription { get; }
    }
}
