namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// A panel of the auxiliary systems that can be selected.
    /// </summary>
    public interface IPanelEntity
    {
        void Select();
    }
}
