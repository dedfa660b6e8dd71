namespace GarneLio.GTD.Common.Interfaces
{
    /// <summary>
    /// Checks and keeps the user's licence.
    /// </summary>
    public interface ILicenseService
    {
        /// <summary>
        /// Returns true if the licence is valid.
        /// </summary>
        bool ControlLicense(string license);

        /// <summary>
        /// The stored licence; it is validated when it is read at the next start.
        /// </summary>
        string LicenseString { set; }
    }
}
