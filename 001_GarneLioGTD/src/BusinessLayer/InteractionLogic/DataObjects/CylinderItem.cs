namespace GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects
{
    public class CylinderItem
    {
        public int CylinderNumber { get; set; }

        /// <summary>
        /// New items start selected unless set otherwise.
        /// </summary>
        public bool Selected { get; set; } = true;
    }
}
