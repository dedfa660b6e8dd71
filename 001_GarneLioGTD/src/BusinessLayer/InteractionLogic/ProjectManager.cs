using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.DataAccessLayer;
using GarneLio.GTD.DataAccessLayer.Repositories;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic
{
    /// <summary>
    /// One open project: its engine managers (one input selection each), the file it belongs to and
    /// the XML last read from or written to that file. Serialized as the project file.
    /// </summary>
    [XmlRoot("ProjectManager")]
    public class ProjectManager : IInterpreter
    {
        #region Private fields

        private readonly List<EngineManager> _engineManagers = new List<EngineManager>();
        private List<double> _partloads = new List<double>();
        private XElement _xmlDocument;

        #endregion

        #region CTOR

        /// <summary>
        /// For XmlSerializer only.
        /// </summary>
        public ProjectManager()
        {
        }

        public ProjectManager(int projectId, double csr, List<double> partloads)
        {
            ProjectId = projectId;
            ConstantSpeedRating = csr;
            _partloads = partloads ?? new List<double>();
        }

        #endregion

        #region Properties

        /// <summary>The key of this project in the ApplicationManager.</summary>
        [XmlIgnore]
        public int ProjectId { get; private set; }

        [XmlAttribute("ConstantSpeedRating")]
        public double ConstantSpeedRating { get; set; }

        /// <summary>
        /// The part loads: the list of the project's engine (its input selection's, which the
        /// conditions controller changes); setting them passes them on to every engine's input selection.
        /// </summary>
        [XmlArray("Partloads")]
        [XmlArrayItem("Partload")]
        public List<double> Partloads
        {
            get { return Template?.InputSelection.PartLoadCurve ?? _partloads; }
            set
            {
                _partloads = value;
                foreach (var engineManager in _engineManagers)
                {
                    engineManager.InputSelection.PartLoadCurve = new List<double>(value);
                }
            }
        }

        [XmlAttribute("LastOpenedTime")]
        public DateTime LastOpenedTime { get; set; }

        /// <summary>
        /// The input selections of the engines, the part of the project written to its file.
        /// </summary>
        [XmlElement("InputSelection")]
        public InputSelection[] InputSelections
        {
            get { return _engineManagers.Select(em => em.InputSelection).ToArray(); }
            set
            {
                _engineManagers.Clear();
                foreach (var inputSelection in value ?? new InputSelection[0])
                {
                    // The engine's type is not written to the file: link it to the selection's again.
                    if (inputSelection.Engine != null && inputSelection.Engine.EngineType == null)
                        inputSelection.Engine.EngineType = inputSelection.EngineType;
                    _engineManagers.Add(new EngineManager(this, inputSelection));
                }
            }
        }

        /// <summary>
        /// The project as it is in its file (or in the project it was copied from). Setting it
        /// loads the project from it.
        /// </summary>
        [XmlIgnore]
        public XElement XmlDocument
        {
            get { return _xmlDocument; }
            set
            {
                _xmlDocument = value;
                var loaded = (ProjectManager)ApplicationManager.XmlDeserializeFromString(value.ToString(), typeof(ProjectManager));
                ConstantSpeedRating = loaded.ConstantSpeedRating;
                _partloads = loaded.Partloads;
                LastOpenedTime = loaded.LastOpenedTime;
                InputSelections = loaded.InputSelections;
                IsNew = false;
                // Kept as the loaded project writes itself (reading fills lists the file left
                // out), so a project just opened has no unsaved changes.
                _xmlDocument = XmlDocumentCompare();
            }
        }

        [XmlIgnore]
        public string FilePath { get; set; }

        /// <summary>The name ApplicationView reads the file path under.</summary>
        [XmlIgnore]
        public string Filepath => FilePath;

        [XmlIgnore]
        public bool ReadOnly { get; set; }

        /// <summary>True from NewProject until the project is saved.</summary>
        [XmlIgnore]
        public bool IsNew { get; private set; }

        [XmlIgnore]
        public IEnumerable<EngineManager> EngineManagers => _engineManagers;

        /// <summary>The engine configuration of the project (its first engine manager).</summary>
        [XmlIgnore]
        public EngineManager Template => _engineManagers.FirstOrDefault();

        /// <summary>The project read from its file.</summary>
        [XmlIgnore]
        public IInterpreter Interpreter => this;

        /// <summary>The part loads and the engine the project computes.</summary>
        [XmlIgnore]
        public CalculationInput CalculationInput => new CalculationInput(this);

        /// <summary>The engine type of the project, with the cylinders, piston rods and bores it offers.</summary>
        [XmlIgnore]
        public EngineType Engine => Template?.InputSelection.EngineType;

        /// <summary>True while any engine has not been computed since its last change.</summary>
        [XmlIgnore]
        public bool ComputationsNeeded => _engineManagers.Any(em => em.RunSimulationCompleted == false);

        /// <summary>The file name without extension, or the project name for a project without a file.</summary>
        [XmlIgnore]
        public string ShortendProjectName => string.IsNullOrEmpty(FilePath)
            ? (string.IsNullOrEmpty(Template?.ProjectName) ? $"Project {ProjectId + 1}" : Template.ProjectName)
            : Path.GetFileNameWithoutExtension(FilePath);

        /// <summary>
        /// The engines of the file that could not be read as they were: their engine type is no
        /// longer in the engine data.
        /// </summary>
        [XmlIgnore]
        public List<InputSelection> InvalidProjectModules => InputSelections
            .Where(inputSelection => inputSelection.EngineType != null && RepositoryPool.Instance.GetDataRepository<EngineTypeRepository>().GetAll().All(engineType => engineType.Name != inputSelection.EngineType.Name))
            .ToList();

        #endregion

        #region Public Methods

        /// <summary>
        /// Starts a new project with one engine, using the standard CSR and part loads.
        /// </summary>
        public void NewProject()
        {
            IsNew = true;
            var inputSelection = new InputSelection
            {
                CsrValue = ConstantSpeedRating,
                PartLoadCurve = new List<double>(_partloads)
            };
            _engineManagers.Clear();
            _engineManagers.Add(new EngineManager(this, inputSelection));
            LastOpenedTime = DateTime.Now;
        }

        /// <summary>
        /// The engine application the project holds for an engine type: the first of its input
        /// selections with an engine of that type; null when there is none.
        /// </summary>
        public InputSelection GetApplication(int engineTypeId)
        {
            return InputSelections.FirstOrDefault(inputSelection => inputSelection.Engine != null && inputSelection.EngineType?.Id == engineTypeId);
        }

        /// <summary>
        /// The project as it is now, in the form XmlDocument holds it.
        /// </summary>
        public XElement XmlDocumentCompare()
        {
            return XElement.Parse(ApplicationManager.Serialize<ProjectManager>(this).Replace(System.Environment.NewLine, String.Empty));
        }

        /// <summary>
        /// True when the project equals the one in its file.
        /// </summary>
        public bool CompareFileProjectManagerAndLocalProjectManager()
        {
            return XmlDocument?.ToString() == XmlDocumentCompare().ToString();
        }

        /// <summary>
        /// Writes the project to FilePath; what was written becomes the file state.
        /// </summary>
        public void Save()
        {
            var xml = XmlDocumentCompare();
            xml.Save(FilePath);
            _xmlDocument = xml;
            IsNew = false;
        }

        #endregion
    }
}
