namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// Identifies an engine as the project guide names it.
    /// </summary>
    public class ProjectGuideIdentification
    {
        /// <summary>
        /// Number of cylinders and engine type, e.g. 6GL-48X.
        /// </summary>
        public string Designation { get; set; }
    }
}
