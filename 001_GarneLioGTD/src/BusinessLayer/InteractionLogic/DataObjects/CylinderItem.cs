namespace GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects
{
    public class CylinderItem
    {
        public int CylinderNumber { get; set; }

        /// <summary>
        /// The name the views read the cylinder number under.
        /// </summary>
        public int Number => CylinderNumber;

        /// <summary>
        /// The cylinder data; setting it sets the cylinder number.
        /// </summary>
        public GarneLio.GTD.Common.DataObjects.Cylinder Item
        {
            get { return _item; }
            set
            {
                _item = value;
                CylinderNumber = value.Number;
            }
        }

        private GarneLio.GTD.Common.DataObjects.Cylinder _item;

        /// <summary>
        /// New items start selected unless set otherwise.
        /// </summary>
        public bool Selected { get; set; } = true;
    }
}
