using GarneLio.GTD.BusinessLayer.Common.ResultModels;
using GarneLio.GTD.BusinessLayer.Computation;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.DataAccessLayer;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController
{
    /// <summary>
    /// Front of the computation for the view controllers: computes the results of one input
    /// selection through the ComputationManager. It lives in the controllers' own namespace, so
    /// the name is not confused with the engine data object.
    /// </summary>
    public class Engine
    {
        private readonly IInputSelection inputSelection;

        public Engine(IInputSelection inputSelection)
        {
            this.inputSelection = inputSelection;
        }

        public Results StartCalculation()
        {
            return new ComputationManager().Compute(this.inputSelection, RepositoryPool.Instance);
        }

        /// <summary>
        /// Takes the project's current name, owner and yard into results already computed and recomputes their
        /// display data (diagrams); without results there is nothing to display.
        /// </summary>
        public Results StartDisplayResultCalculation(Results results)
        {
            if (results == null)
            {
                return null;
            }

            results.InputSelection.Project = this.inputSelection.ProjectName;
            results.InputSelection.Owner = this.inputSelection.Owner;
            results.InputSelection.Plant = this.inputSelection.Yard;
            new Computation.ResultManagement.ResultsManager(results).SetDisplayData();
            return results;
        }
    }
}
