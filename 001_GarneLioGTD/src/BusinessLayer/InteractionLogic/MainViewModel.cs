using System.Collections.Generic;
using System.Linq;
using GarneLio.GTD.BusinessLayer.Common;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic
{
    /// <summary>
    /// Loads the input the program is started with into the application's projects.
    /// </summary>
    public class MainViewModel
    {
        private readonly InputHandler _inputHandler;

        /// <param name="inputHandler">Reads the input.</param>
        /// <param name="view">The window showing the projects; not needed to load them.</param>
        public MainViewModel(InputHandler inputHandler, object view)
        {
            _inputHandler = inputHandler;
        }

        /// <summary>
        /// The input selection (of the first engine) of the project the lines hold.
        /// </summary>
        public InputSelection LoadInputSelection(List<string> lines)
        {
            return _inputHandler.ReadProject(lines).InputSelections.First();
        }

        /// <summary>
        /// Adds the project the lines hold, with the engine designs chosen in it, to the open
        /// projects, as a new project (it is not bound to the file the lines came from).
        /// </summary>
        public ProjectManager LoadChosenDesigns(List<string> lines)
        {
            return _inputHandler.ApplicationManager.DuplicateProjectManagerAndAdd(_inputHandler.ReadProject(lines));
        }
    }
}
