/*
 * Holds one check box filter entry. The constructor sets its name and value, and FilterDisplayName
 * stays null until a caller assigns it.
 */
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects
{
    public class CheckBoxFilterItem
    {
        #region Public properties
        public string FilterName { get; set; }
        public string FilterDisplayName { get; set; }
        public object FilterValue { get; set; }
        #endregion
        #region Constructor
        public CheckBoxFilterItem(string filterName, object filterValue)
        {
            FilterName = filterName;
            FilterValue = filterValue;
        }

        #endregion

    }
}
