namespace GarneLio.GTD.Common.Enums
{
    /// <summary>
    /// Defines the kinds of licence.
    /// </summary>
    public enum LicenseType
    {
        /// <summary>
        /// A licence for one site: its lines must name the site number.
        /// </summary>
        Site,
    }
}
