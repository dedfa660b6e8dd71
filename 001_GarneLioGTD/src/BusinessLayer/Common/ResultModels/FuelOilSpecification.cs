/*
 * Extends NameProp with one settable property, MaxReferenceViscosity50, of type
 * ValueWithUnitWithNameWithRemark.
 */
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class FuelOilSpecification : NameProp
    {
        public ValueWithUnitWithNameWithRemark MaxReferenceViscosity50 { get; set; }
    }
}
