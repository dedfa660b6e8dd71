using GarneLio.GTD.BusinessLayer.InteractionLogic;

namespace GarneLio.GTD.PresentationLayer.HelperClasses
{
    /// <summary>
    /// Runs the computation of projects.
    /// </summary>
    public class AnimaInvoker
    {
        public static AnimaInvoker Instance { get; } = new AnimaInvoker();

        /// <summary>
        /// Computes every engine of the project.
        /// </summary>
        public void InvokeProjectCalculation(ProjectManager projectManager)
        {
            foreach (var engineManager in projectManager.EngineManagers)
            {
                engineManager.ComputeAll();
            }
        }
    }
}
