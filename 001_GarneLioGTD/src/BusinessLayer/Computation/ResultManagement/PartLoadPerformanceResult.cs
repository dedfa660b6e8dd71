using GarneLio.GTD.BusinessLayer.Computation.ResultManagement;

namespace GarneLio.GTD.BusinessLayer.Computation.ResultManagement
{
    /// <summary>
    /// One part-load result: the power in kW, with the engine system and WHR system figures
    /// computed for it. Data and WhrData stay null until set.
    /// </summary>
    public class PartLoadPerformanceResult
    {
        private double iPower;
        private EngineSystem iData;
        private Computation.AncillarySystems.WhrSystem iWhrData;

        #region Properties

        //' Property for 'Power'

        /// <summary>
        /// Power [kW]
        /// </summary>
        public double Power
        {
            get { return this.iPower; }
            set { this.iPower = value; }
        }

        //' Property for 'Data'

        /// <summary>
        /// Data
        /// </summary>
        public EngineSystem Data
        {
            get { return this.iData; }
            set { this.iData = value; }
        }

        //' Property for 'WhrData'

        /// <summary>
        /// WHR Data
        /// </summary>
        public Computation.AncillarySystems.WhrSystem WhrData
        {
            get { return this.iWhrData; }
            set { this.iWhrData = value; }
        }

        #endregion
    }
}
