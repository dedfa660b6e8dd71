/*
 * Holds four ExhaustGasInfo boiler records, each written as its own child element. SetSteamRequest
 * pushes one requested steam mass flow into all four of them.
 */
using System;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    [XmlRoot("WasteHeatRecoverySteamInfo")]
    public class WasteHeatRecoverySteamInfo
    {
        private ExhaustGasInfo boilerInfoSteam;

        private ExhaustGasInfo boilerInfoSingleStage;

        private ExhaustGasInfo boilerInfoDoubleStageLp;

        private ExhaustGasInfo boilerInfoDoubleStageHp;

        [XmlElement("BoilerInfoSteam")]
        public ExhaustGasInfo BoilerInfoSteam
        {
            get
            {
                return this.boilerInfoSteam;
            }

            set
            {
                this.boilerInfoSteam = value;
            }
        }

        [XmlElement("BoilerInfoSingleStage")]
        public ExhaustGasInfo BoilerInfoSingleStage
        {
            get { return this.boilerInfoSingleStage; }
            set { this.boilerInfoSingleStage = value; }
        }

        /// <summary>
        /// The element name differs from the property name. Existing files use this string, so
        /// editing it stops them from filling this record.
        /// </summary>
        [XmlElement("BoilerInforDoubleStageLp")]
        public ExhaustGasInfo BoilerInfoDoubleStageLp
        {
            get { return this.boilerInfoDoubleStageLp; }
            set { this.boilerInfoDoubleStageLp = value; }
        }

        [XmlElement("BoilerInfoDoubleStageHp")]
        public ExhaustGasInfo BoilerInfoDoubleStageHp
        {
            get { return this.boilerInfoDoubleStageHp; }
            set { this.boilerInfoDoubleStageHp = value; }
        }

        /// <summary>
        /// All four records must be non-null. A null one throws a NullReferenceException at that
        /// point, and the records before it in the order HP, LP, single stage, steam keep the new
        /// value.
        /// </summary>
        public void SetSteamRequest(double reqSteamMassFlow)
        {
            this.BoilerInfoDoubleStageHp.SteamMassFlowReq= reqSteamMassFlow;
            this.BoilerInfoDoubleStageLp.SteamMassFlowReq = reqSteamMassFlow;
            this.BoilerInfoSingleStage.SteamMassFlowReq = reqSteamMassFlow;
            this.BoilerInfoSteam.SteamMassFlowReq = reqSteamMassFlow;
        }
    }
}
