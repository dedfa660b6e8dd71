/*
 * Collects one PdfPage entry per section of the PDF report, so each section has its own show flag,
 * preliminary flag and disclaimers. Each property is a plain object reference. XmlSerializer
 * writes no element for a null property, and a section missing from the XML reads back as null, so
 * check for null before reading Show.
 */
using System.Xml.Serialization;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class PdfPages
    {
        /// <summary>
        /// XmlSerializer uses the property names as element names, so renaming a property changes
        /// the XML that is expected.
        /// </summary>
        public PdfPage PageEngineConfiguration { get; set; }
        public PdfPage PageEngineConfigurationSimplified { get; set; }
        public PdfPage PageEnginePerformanceData { get; set; }
        public PdfPage PageEnginePerformanceDataDiagrams { get; set; }
        public PdfPage PageHeatDissipation { get; set; }
        public PdfPage PageScavengeAirCooler { get; set; }
        public PdfPage PageExhaustGasRecirculation { get; set; }
        public PdfPage PageScavengeAirCoolerLayout { get; set; }
        public PdfPage PageExhaustGasCoolerLayout { get; set; }
        public PdfPage PagePerformanceSummaryDiagrams { get; set; }
        public PdfPage PageTurbochargingData { get; set; }
        public PdfPage PageCoolingSystem { get; set; }
        public PdfPage PageLubricatingOilSystem { get; set; }
        public PdfPage PageFuelOilSystem { get; set; }
        public PdfPage PageInstallationData { get; set; }
        public PdfPage PageWasteHeatRecovery { get; set; }
        public PdfPage PageSummary { get; set; }
        public PdfPage PageReferences { get; set; }
        public PdfPage PageExhaustGas { get; set; }
        public PdfPage PageEngineRoomVentilation { get; set; }
        public PdfPage PageExhaustGasSystem { get; set; }
        public PdfPage PageDualFuel { get; set; }
        public PdfPage PageEmissions { get; set; }
    }
}
