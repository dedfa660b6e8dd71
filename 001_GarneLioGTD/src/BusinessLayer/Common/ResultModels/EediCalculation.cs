/*
 * Carries one result record as a flat set of text-with-text and value-with-unit-with-text entries,
 * on top of whatever the TextProp base holds. It has no constructor logic or defaults, so each
 * property stays null until a producer assigns it.
 */
namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class EediCalculation : SimpleEntities.TextProp
    {
        public SimpleEntities.TextWithText Et { get; set; }
        public SimpleEntities.ValueWithUnitWithText Cmcrp { get; set; }
        public SimpleEntities.ValueWithUnitWithText CmcrRpm { get; set; }
        public SimpleEntities.TextWithText AmbCondition { get; set; }
        /// <summary>
        /// Declared as a text entry ahead of the value run from PrimFuLhvRef to Bsgc75LoadTol, just
        /// as PilotFuelData heads the Bspc run.
        /// </summary>
        public SimpleEntities.TextWithText PrimFuelData { get; set; }
        public SimpleEntities.ValueWithUnitWithText PrimFuLhvRef { get; set; }
        public SimpleEntities.ValueWithUnitWithText BsgcCmcr { get; set; }
        public SimpleEntities.ValueWithUnitWithText Bsgc75Load { get; set; }
        public SimpleEntities.ValueWithUnitWithText Bsgc75LoadTol { get; set; }
        public SimpleEntities.TextWithText PilotFuelData { get; set; }
        public SimpleEntities.ValueWithUnitWithText FuLhvRef { get; set; }
        public SimpleEntities.ValueWithUnitWithText BspcCmcr { get; set; }
        public SimpleEntities.ValueWithUnitWithText Bspc75Load { get; set; }
        public SimpleEntities.ValueWithUnitWithText Bspc75LoadTol { get; set; }
        public SimpleEntities.ValueWithUnitWithText BsfcCmcr { get; set; }
        public SimpleEntities.ValueWithUnitWithText Bsfc75Load { get; set; }
        public SimpleEntities.ValueWithUnitWithText Bsfc75LoadTol { get; set; }
    }
}
