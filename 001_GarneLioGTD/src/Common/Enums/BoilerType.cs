/*
 * Lists the boiler and turbine arrangements, numbered from SteamProduction at 0; Boiler_1S is
 * therefore 5.
 */
namespace GarneLio.GTD.Common.Enums
{
    public enum BoilerType
    {
        SteamProduction,

        SingleStageTurbine,

        DoubleStageTurbine,

        DoubleStageTurbineLp,

        DoubleStageTurbineHp,

        Boiler_1S,

        ExhaustBoiler_1S,

        Boiler_2S
    }
}
