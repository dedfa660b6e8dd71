namespace GarneLio.GTD.BusinessLayer.InteractionLogic.CalculationLogic
{
    /// <summary>
    /// The states a computation run of the projects passes.
    /// </summary>
    public enum CalculationStates
    {
        ComputationStarted,
        ComputationFinished
    }
}
