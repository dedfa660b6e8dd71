namespace GarneLio.GTD.Common.Enums
{
    /// <summary>
    /// Names of the results held in a ResultSet. Members named like a PerformanceData property
    /// hold that property's value.
    /// </summary>
    public enum ResultValue
    {
        MaximumContinuousRating,
        Power,
        Bsfc,
        Bsfcp,
        Bspc,
        Bsac,
        Teat,
        Tebt,
        Paac,
        Pebt,
        Byp,
        Xegr,
        Urea,
        Qjac,
        Qpst,
        Qlub,
        TcAirInPressureScPress,
        ItScavAirCooler1WaterOut,
        ItScavAirCooler2WaterOut,
        TurbineRatedSpeedBlock,
        TurbineSpeedBlock,
        ScavAirCoolerAirIn,
        ScavAirCoolerAirOut,
        ShaftPowerCorr,
        RpmR1Corr,
        PowerZ6r1Corr
    }
}
