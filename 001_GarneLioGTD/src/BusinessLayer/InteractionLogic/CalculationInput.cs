using System.Linq;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic
{
    /// <summary>
    /// What a project computes: its part loads and the engine that computes them.
    /// </summary>
    public class CalculationInput
    {
        private readonly ProjectManager _projectManager;

        public CalculationInput(ProjectManager projectManager)
        {
            _projectManager = projectManager;
        }

        /// <summary>The part loads [%] of the project, separated by semicolons.</summary>
        public string PartLoad => string.Join(";", _projectManager.Partloads.Select(load => load.ToString()));

        /// <summary>The engine that computes the project; null while no engine type is chosen.</summary>
        public EngineManager CalculationLogic => _projectManager.Template?.EngineType != null ? _projectManager.Template : null;
    }
}
