namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// A piston rod combination that can be chosen per cylinder.
    /// </summary>
    public class PistonRodCombination
    {
    }
}
