using System;
using System.Collections.Generic;
using GarneLio.GTD.BusinessLayer.InteractionLogic;

namespace GarneLio.GTD.PresentationLayer.ApplicationHelpers
{
    /// <summary>
    /// Creates the projects of the application: those of the application manager.
    /// </summary>
    public class ProjectCreator
    {
        static ProjectCreator()
        {
            ApplicationManager.GetApplicationManager().ProjectAdded += (sender, e) => CreationComplete?.Invoke(sender, e);
        }

        /// <summary>Raised when a project the application manager opened is added.</summary>
        public static event EventHandler CreationComplete;

        public static ProjectCreator Instance { get; } = new ProjectCreator();

        /// <summary>The open projects.</summary>
        public List<ProjectManager> ProjectManagers => ApplicationManager.GetApplicationManager().Projects;
    }
}
