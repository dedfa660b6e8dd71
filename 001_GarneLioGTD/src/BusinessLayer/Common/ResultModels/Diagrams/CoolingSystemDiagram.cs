using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.Diagrams
{
    /// <seealso cref="GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities.TextWithName" />
    public class CoolingSystemDiagram : TextWithName
    {
    }
}
