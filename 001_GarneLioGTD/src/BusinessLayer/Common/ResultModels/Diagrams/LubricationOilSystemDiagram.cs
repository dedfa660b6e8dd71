using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.Diagrams
{
    /// <seealso cref="GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities.TextWithName" />
    public class LubricationOilSystemDiagram : TextWithName
    {
        /// <summary>
        /// Sets the main lub oil sys pump.
        /// </summary>
        public void SetMainLubOilSysPump()
        {
            // Sets only Value1; Value2 keeps any earlier selection.
            Value1 =1;
        }

        /// <summary>
        /// Sets the main lub oil sys.
        /// </summary>
        public void SetMainLubOilSys()
        {
            // Sets only Value2, so both calls can apply together.
            Value2 =2;
        }
    }
}
