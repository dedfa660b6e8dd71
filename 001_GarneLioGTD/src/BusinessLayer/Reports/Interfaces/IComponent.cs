namespace GarneLio.GTD.BusinessLayer.Common.Interfaces
{
    /// <summary>
    /// A part included in an engine, by its ID.
    /// </summary>
    public interface IComponent
    {
        string ID { get; }
    }

    /// <summary>
    /// An object that results refer back to as the source of their calculation.
    /// </summary>
    public interface ICalculationObjectProvider
    {
    }
}
