namespace GarneLio.GTD.Common.CrossCutting.DataLanguageSpecificity
{
    public static class LocalizationSettings
    {
        /// <summary>
        /// Units pressures are shown in: absolute or gauge.
        /// </summary>
        public enum Unit
        {
            Bar,

            BarG
        }

        /// <summary>
        /// The pressure unit the user chose.
        /// </summary>
        public static class UnitProvider
        {
            public static Unit Unit { get; set; }
        }
    }
}
