using System.IO;
using System.Xml.Linq;

namespace GarneLio.GTD.Tools.PathHandling
{
    /// <summary>
    /// Paths of the project files the program opens.
    /// </summary>
    public static class PathTools
    {
        /// <summary>
        /// The path of a file in a folder below the given one.
        /// </summary>
        public static string BuildPath(string basePath, string folderName, string fileName, string extension)
        {
            return Path.Combine(basePath, folderName, fileName + extension);
        }

        /// <summary>
        /// The project file the chosen XML file is: the file itself when it holds a project
        /// (root element ProjectManager), else null.
        /// </summary>
        public static string GetXmlCertificate(string xmlFilePath)
        {
            try
            {
                return XDocument.Load(xmlFilePath).Root?.Name.LocalName == "ProjectManager" ? xmlFilePath : null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The project file of a project stored in the settings by its folder and file name,
        /// or null when it no longer exists.
        /// </summary>
        public static string GetPathToXmlCertificateByMsn(string directory, string fileName)
        {
            var path = Path.Combine(directory, fileName);
            return File.Exists(path) ? path : null;
        }
    }
}
