using System;
using System.Collections.Generic;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic
{
    /// <summary>
    /// Reads the input the program is given: the lines of a project file.
    /// </summary>
    public class InputHandler
    {
        private readonly Func<string> _latestVersion;

        /// <param name="applicationManager">The manager that opens the projects; null for the program's one.</param>
        /// <param name="latestVersion">The version of this program, given to the input it reads.</param>
        public InputHandler(ApplicationManager applicationManager, Func<string> latestVersion)
        {
            ApplicationManager = applicationManager ?? ApplicationManager.GetApplicationManager();
            _latestVersion = latestVersion;
        }

        public ApplicationManager ApplicationManager { get; private set; }

        /// <summary>
        /// The project the lines of a project file hold; its engines are read by this version.
        /// </summary>
        public ProjectManager ReadProject(List<string> lines)
        {
            var projectManager = (ProjectManager)ApplicationManager.XmlDeserializeFromString(string.Join(Environment.NewLine, lines), typeof(ProjectManager));
            foreach (var inputSelection in projectManager.InputSelections)
            {
                inputSelection.ApplicationRelease = _latestVersion();
            }

            return projectManager;
        }
    }
}
