namespace GarneLio.GTD.PresentationLayer
{
    /// <summary>
    /// The report pages asked for in a ShapOps PDF, by the page keys of the PDF report
    /// (the page's build event without "OnBuild").
    /// </summary>
    public static class ConfirmationQuestion
    {
        public const string IsoCondition = "ShopPage";
        public const string DesignConditions = "Page1";
        public const string LubeConsumption = "MainEngineLubeOilSystemPage";
        public const string HeavyFuelConsumption = "FuelOilSystemTier1Page";
        public const string LightFuelConsumption = "FuelOilSystemTier2and3Page";
        public const string ExhaustGasCharacteristics = "Diagram15Page";
        public const string ScavengeAir = "Diagram17Page";
        public const string Powertrain = "PowerPage";
    }
}
