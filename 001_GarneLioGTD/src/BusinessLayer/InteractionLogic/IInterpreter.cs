namespace GarneLio.GTD.BusinessLayer.InteractionLogic
{
    /// <summary>
    /// What reads a project from its file: the file it was read from.
    /// </summary>
    public interface IInterpreter
    {
        string FilePath { get; }
    }
}
