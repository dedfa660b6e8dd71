namespace GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects
{
    /// <summary>
    /// The selectable parts of an engine configuration.
    /// </summary>
    public enum ConfigurationOption
    {
        TurboCharger,

        ScavengeAirCooler,

        LubricatingOilSystem,

        CoolingSystem
    }
}
