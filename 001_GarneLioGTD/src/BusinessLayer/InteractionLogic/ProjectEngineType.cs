namespace GarneLio.GTD.BusinessLayer.InteractionLogic
{
    /// <summary>
    /// The kind of engine a project holds, as the program shell tells projects apart: a project
    /// of this program is a combustion engine (CE).
    /// </summary>
    public enum ProjectEngineType
    {
        CE
    }
}
