using System.Collections.Generic;

namespace GarneLio.GTD.Common.Interfaces
{
    /// <summary>
    /// Builds the project's file name from the name components the user selected.
    /// </summary>
    public interface IFileNameOptionService
    {
        /// <summary>
        /// The file name the selected components give.
        /// </summary>
        string FileName { get; }

        /// <summary>
        /// Sets the components the file name is built from, in their order.
        /// </summary>
        void SetSelectedNameComponent(IEnumerable<string> nameComponents);

        /// <summary>
        /// Builds the file name again from the selected components.
        /// </summary>
        void UpdateFileName();
    }
}
