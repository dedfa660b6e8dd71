namespace GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects
{
    /// <summary>
    /// The choice made for one part of a configuration: its id and the chosen object.
    /// </summary>
    public class OptionConfiguration
    {
        public OptionConfiguration(int id, object item)
        {
            Id = id;
            Item = item;
        }

        public int Id { get; private set; }

        public object Item { get; private set; }
    }
}
