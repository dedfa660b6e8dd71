namespace GarneLio.GTD.Common.Interfaces
{
    /// <summary>
    /// Checks and keeps the user's licence.
    /// </summary>
    public interface ILicenseService
    {
        /// <summary>
        /// Validates the licence and returns true if it is valid.
        /// </summary>
        bool ValidateLicense(string license);

        /// <summary>
        /// Stores the licence the user entered; it is validated when it is read at the next start.
        /// </summary>
        void StoreLicense(string license);

        /// <summary>
        /// Removes the current licence.
        /// </summary>
        void RemoveLicense();
    }
}
