namespace GarneLio.GTD.Common.Enums
{
    /// <summary>
    /// Defines the different permission types.
    /// </summary>
    public enum PermissionType
    { 
        /// <summary>
        /// Standard is value 0, so an unassigned PermissionType field means a standard user.
        /// </summary>
        Standard,           // Standard User
        DevelopmentTools,   // User can see Development tools in GUIs
        AmbientLimited,     // changing Iso, Design, Winter conditions is granted
        AmbientFull,        // changing all conditions is granted
        Whr,                // WHR-Turbocharger is available only when True
        Internal,           // Load speces of choosen engine is lower than rated load
        Test,               // when permission is set calculation are set to preliminary
        /// <summary>
        /// Members have no explicit values, so only appending keeps existing numbers.
        /// </summary>
        Administrator       // administrator
    }
}
