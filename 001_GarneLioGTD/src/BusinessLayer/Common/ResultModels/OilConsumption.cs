/*
 * Pairs a Soc value with unit and text with a Coc text pair, plus the text inherited from
 * TextProp.
 */
using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class OilConsumption : TextProp
    {
        public ValueWithUnitWithText Soc { get; set; }
        public TextWithText Coc { get; set; }
    }
}
