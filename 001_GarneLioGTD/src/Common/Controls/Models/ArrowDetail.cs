namespace GarneLio.GTD.Common.Controls.Models
{
    /// <summary>
    /// The arrows of an <see cref="ExpandableBox"/>. The resize command takes the index into the
    /// enum's values (sorted by unsigned value): 0 gives Down (expand), 1 gives Up (shrink).
    /// </summary>
    public enum ArrowDetail
    {
        Down = 0,
        Up = -1
    }
}
