/*
 * Holds general engine information: the text inherited from TextProp plus bore, stroke,
 * MepAtHundred and piston speed, each stored as a value with unit and text.
 */
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class GeneralInformation: TextProp
    {
        private ValueWithUnitWithText bore;
        private ValueWithUnitWithText stroke;
        private ValueWithUnitWithText mepAtHundred;
        private ValueWithUnitWithText pistonSpeed;
        /// <summary>
        /// Null until assigned, so the serializer omits it.
        /// </summary>
        public ValueWithUnitWithText Bore { get; set; } = null;

        public ValueWithUnitWithText Stroke { get; set; } = null;

        public ValueWithUnitWithText MepAtHundred { get; set; } = null;

        public ValueWithUnitWithText PistonSpeed { get; set; } = null;

        
    }
}
