using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.Diagrams
{
    /// <seealso cref="GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities.TextWithName" />
    public class LubricationOilSystemDiagram : TextWithName
    {
        /// <summary>
        /// Gets or sets the selection mark 1 of the diagram (0 while not selected).
        /// </summary>
        [XmlAttribute]
        public int Value1 { get; set; }

        /// <summary>
        /// Gets or sets the selection mark 2 of the diagram (0 while not selected).
        /// </summary>
        [XmlAttribute]
        public int Value2 { get; set; }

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
