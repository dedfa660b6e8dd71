namespace GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects
{
    /// <summary>
    /// A scavenge air cooler offered with a turbocharger.
    /// </summary>
    public class ScavengeOptionItem
    {
        public int Id { get; set; }

        public OptionConfiguration Configuration { get; set; }
    }
}
