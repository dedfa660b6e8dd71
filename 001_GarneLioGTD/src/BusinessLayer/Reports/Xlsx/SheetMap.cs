using System.Collections.Generic;

namespace GarneLio.GTD.BusinessLayer.Reports.Xlsx
{
    /// <summary>
    /// The column titles of the sheet templates, in the order of their columns.
    /// </summary>
    public class SheetMap
    {
        /// <summary>
        /// The columns of the waste heat recovery sheet (see WhrSheetController).
        /// </summary>
        public readonly List<SheetController.Title> horizontalWhr = new List<SheetController.Title>
        {
            new SheetController.Title("Condition"), new SheetController.Title("Engine speed"),
            new SheetController.Title("Mean effective pressure"), new SheetController.Title("Evaporative cooler"),
            new SheetController.Title("Blower inlet temperature"), new SheetController.Title("Relative humidity"),
            new SheetController.Title("Atmospheric pressure"), new SheetController.Title("Blower inlet height"),
            new SheetController.Title("Drain tank pressure"), new SheetController.Title("Cooler pressure loss"),
            new SheetController.Title("Cooling water temperature"), new SheetController.Title("Compressor air flow"),
            new SheetController.Title("Power"), new SheetController.Title("SCR shaft power"),
            new SheetController.Title("SFOC pilot oil"), new SheetController.Title("SFOC"),
            new SheetController.Title("TSFOC"), new SheetController.Title("TSFOC + tolerance"),
            new SheetController.Title("Active calculation"), new SheetController.Title("Engine")
        };
    }

    public static class SheetController
    {
        public class Title
        {
            public Title(string title)
            {
                this.title = title;
            }

            public readonly string title;
        }

        /// <summary>
        /// A column of a sheet, by its index from 1.
        /// </summary>
        public class Column
        {
            public int Index { get; set; }
        }
    }
}
