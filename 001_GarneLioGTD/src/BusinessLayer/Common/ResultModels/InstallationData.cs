/*
 * Holds an engine's installation figures (dimensions, net mass, water and oil weight, minimum
 * crane capacity) and the name of a diagram image. Each Set...Diagram method overwrites
 * DiagramFileName with one fixed image name, so the last call wins.
 */
using System.Xml.Serialization;

namespace GarneLio.GTD.BusinessLayer.Common.ResultModels
{
    public class InstallationData : SimpleEntities.TextProp
    {
        public Dimensions Dimensions { get; set; }
        public SimpleEntities.ValueWithUnitWithText NetEngineMass { get; set; }
        public SimpleEntities.ValueWithUnitWithText WaterOilWeight { get; set; }

        public SimpleEntities.ValueWithUnitWithText MinimumCraneCapacity { get; set; }

        /// <summary>
        /// Stays null until one of the Set...Diagram methods below, or the public setter, assigns
        /// it.
        /// </summary>
        public string DiagramFileName { get; set; }

        /// <summary>
        /// These methods only assign a file name and touch no other state, so they can be called in
        /// any order.
        /// </summary>
        public void SetRtFlexMixedDiagram()
        {
            this.DiagramFileName = "RtFlexMixed.png";
        }

        public void SetRtFlex50XDiagram()
        {
            this.DiagramFileName = "Rt-flex50X.png";
        }

        public void SetRtFlex50XAfterEndDiagram()
        {
            this.DiagramFileName = "Rt-flex50X-A.png";
        }

        public void SetRtFlex60CDiagram()
        {
            this.DiagramFileName = "Rt-flex60C.png";
        }

        public void SetRtFlex8XDiagram()
        {
            this.DiagramFileName = "Rt-flex8X.png";
        }

        public void SetRtFlex96CDiagram()
        {
            this.DiagramFileName = "Rt-flex96C.png";
        }

        public void SetWx3540Diagram()
        {
            this.DiagramFileName = "WX-35-40.png";
        }

        public void SetWxMixedDiagram()
        {
            this.DiagramFileName = "WX-MIXED.png";
        }

        public void SetWxMixedAfterEndDiagram()
        {
            this.DiagramFileName = "WX-A--MIXED.png";
        }



    }
}
