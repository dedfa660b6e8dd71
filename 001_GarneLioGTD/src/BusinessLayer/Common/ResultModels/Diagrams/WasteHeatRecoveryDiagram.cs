using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels.Diagrams
{
    /// <seealso cref="GarneLio.GTD.BusinessLayer.Common.ResultModels.SimpleEntities.TextWithName" />
    public class WasteHeatRecoveryDiagram : TextWithName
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
        /// Gets or sets the selection mark 3 of the diagram (0 while not selected).
        /// </summary>
        [XmlAttribute]
        public int Value3 { get; set; }

        /// <summary>
        /// Sets the whr with pt and dual st.
        /// </summary>
        public void SetWhrWithPtAndDualSt()
        {
            // Sets only Value1; Value2 and Value3 keep any earlier selection.
            Value1 =1;
        }

        /// <summary>
        /// Sets the whr with service steam.
        /// </summary>
        public void SetWhrWithServiceSteam()
        {
            Value2 =2;
        }

        /// <summary>
        /// Sets the whr with dual st.
        /// </summary>
        public void SetWhrWithDualSt()
        {
            Value3 =3;
        }

        /// <summary>
        /// Sets the whr with pt.
        /// </summary>
        public void SetWhrWithPt()
        {
            // Same field and value as SetWhrWithServiceSteam, so the two leave identical results.
            Value2 =2;
        }

        /// <summary>
        /// Sets the whr with pt and st.
        /// </summary>
        public void SetWhrWithPtAndSt()
        {
            // Same as SetWhrWithDualSt: Value3 becomes 3.
            Value3 =3;
        }

        /// <summary>
        /// Sets the whr with st.
        /// </summary>
        public void SetWhrWithSt()
        {
            // Same as SetWhrWithPtAndDualSt: Value1 becomes 1.
            Value1 =1;
        }
    }
}
