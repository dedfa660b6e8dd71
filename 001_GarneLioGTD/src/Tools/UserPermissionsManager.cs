namespace GarneLio.GTD.Tools
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.IO;
  using System.Security.Cryptography;
  using Common.Converters;
  using Common.Enums;
  using Properties;

  /// <summary>
  /// Static class with methods to assist with permission management.
  /// </summary>
  public sealed class UserPermissionsManager : Common.Interfaces.ILicenseService
  {
    /// <summary>
    /// Backing property.
    /// </summary>
    private static readonly UserPermissionsManager PermissionsManager = new UserPermissionsManager();

    /// <summary> 
    /// Rijndael private key. 
    /// </summary> 
    private readonly RijndaelManaged managed;

    /// <summary>
    /// The user count in the license.
    /// </summary>
    private readonly int? userCount;

    /// <summary>
    /// The permission bits.
    /// </summary>
    private readonly BitArray permissionSet;

    /// <summary>
    /// Value indicating whether license is to be ignored.
    /// </summary>
    private bool ignoreLicense;

    /// <summary>
    /// Initializes a new instance of the <see cref="UserPermissionsManager"/> class.
    /// </summary>
    private UserPermissionsManager()
    {
      // initialize members
      this.managed = new RijndaelManaged();
      // Validation and reading both build their decryptors from this instance, so they always use
      // the same key and IV.
      this.managed.Key = FieldConstants.EncryptionKey;
      this.managed.IV = FieldConstants.InitializationVector;

      this.userCount = null;

      this.permissionSet = null;

      // The singleton reads the stored license only once. A license stored later through
      // LicenseString takes effect only in a new process.
      var userLicense = Settings.Default.UserLicense;

      // if there is no valid license, don't read the permissions
      if (string.IsNullOrEmpty(userLicense) == false && this.ValidateLicense(userLicense))
      {
        // The license is decrypted twice, once in ValidateLicense and again here to read the
        // permissions.
        try
        {
          var decrypter = this.managed.CreateDecryptor();

          var memStream = new MemoryStream(StringBase64Converter.ConvertFromBase64String(userLicense));

          var cryptStream = new CryptoStream(memStream, decrypter, CryptoStreamMode.Read);

          var streamReader = new StreamReader(cryptStream);

          string readText;

          while ((readText = streamReader.ReadLine()) != null)
          {
            // get the product id, site number, permissions and user count 
            var decryptedList = readText.Split(FieldConstants.Space);

            // Only the first line that has at least four fields and starts with the base product
            // is used. Its fields are product id, site number, permissions and user count, and
            // later lines are ignored.
            if (decryptedList.Length > 3 && decryptedList[0] == FieldConstants.GtdBaseProduct.ToString())
            {
              // BitArray numbers bits from the lowest bit of the first byte, so permission n is
              // bit n % 8 of byte n / 8.
              this.permissionSet = new BitArray(StringBase64Converter.ConvertFromBase64String(decryptedList[2]));

              this.userCount = this.ParseUserCount(decryptedList[3]);

              break;
            }
          }
        }
        catch (Exception)
        {
          // Any failure while decrypting or parsing, including in ParseUserCount, leaves no
          // license loaded.
          this.permissionSet = null;
          this.userCount = null;
        }
      }

      // This is read whether or not a license was loaded.
      this.ignoreLicense = Settings.Default.IgnoreUserLicense;
    }

    /// <summary>
    /// Gets the singleton instance of the user permissions manager.
    /// </summary>
    public static UserPermissionsManager Instance => PermissionsManager;

    /// <summary>
    /// Gets a value indicating whether license is available.
    /// </summary>
    public bool IsLicenseAvailable => this.permissionSet != null;

    /// <summary>
    /// Gets a value indicating whether license is ignored.
    /// </summary>
    public bool IsLicenseIgnored => this.IsLicenseAvailable && this.ignoreLicense;

    /// <summary>
    /// Returns bool if the user has a cell value permission.
    /// </summary>
    /// <param name="permissionNumber">Integer value of the permission to check.</param>
    /// <returns>True, if there is a permission, false otherwise.</returns>
    public bool DoesUserHavePermission(int permissionNumber)
    {
      if (this.ignoreLicense || this.permissionSet == null)
      {
        return true;
      }

      // BitArray.Get throws ArgumentOutOfRangeException for a negative number or one past the
      // array length.
      return this.permissionSet.Get(permissionNumber);
    }

    /// <summary>
    /// Gets a value indicating whether a user has a permission to manipulate the type contained in the enum value.
    /// </summary>
    /// <param name="permissionNumber">The permission to check.</param>
    /// <returns>True if there is a permission, false otherwise.</returns>
    public bool DoesUserHavePermission(PermissionType permissionNumber)
    {
      var retVal = this.DoesUserHavePermission((int)permissionNumber);

      return retVal;
    }

    /// <summary>
    /// Validates the license and returns true if valid.
    /// </summary>
    /// <param name="license">The license to validate.</param>
    /// <returns>The value indicating validity of the license.</returns>
    public bool ValidateLicense(string license)
    {
      try
      {
        var decrypter = this.managed.CreateDecryptor();

        var memStream = new MemoryStream(StringBase64Converter.ConvertFromBase64String(license));

        var cryptStream = new CryptoStream(memStream, decrypter, CryptoStreamMode.Read);

        var streamReader = new StreamReader(cryptStream);

        string readText;

        while ((readText = streamReader.ReadLine()) != null)
        {
          // the line starts with the product id followed by the site number
          var lineParts = readText.Split(FieldConstants.Space);

          // Skips lines from other products and lines too short to hold a site number.
          if (lineParts.Length < 2 || lineParts[0] != FieldConstants.GtdBaseProduct.ToString())
          {
            continue;
          }

          // Only site licenses compare the site number. A non-numeric site field throws and is
          // reported as invalid by the catch.
          if (FieldConstants.LicenseType != LicenseType.Site || Convert.ToInt32(lineParts[1]) == FieldConstants.SiteNumber)
          {
            return true;
          }
        }
      }
      catch (Exception)
      {
        return false;
      }

      return false;
    }

    /// <summary>
    /// Sets the ignore license status.
    /// </summary>
    /// <param name="ignore">A value indicating whether the license will be ignored.</param>
    public void SetIgnoreLicense(bool ignore)
    {
      this.ignoreLicense = ignore;

      // The setting is saved at once, so the choice survives a restart.
      Settings.Default.IgnoreUserLicense = ignore;

      Settings.Default.Save();
    }

    /// <summary>
    /// Validates the license, as <see cref="ValidateLicense"/>.
    /// </summary>
    /// <param name="license">The license text.</param>
    /// <returns>True if the license is valid.</returns>
    public bool ControlLicense(string license) => this.ValidateLicense(license);

    /// <summary>
    /// Stores the license the user entered; it is validated when it is read at the next start.
    /// </summary>
    public string LicenseString
    {
      set
      {
        Settings.Default.UserLicense = value;

        Settings.Default.Save();
      }
    }

    /// <summary>
    /// Lets the user remove the current license.
    /// </summary>
    public void RemoveLicense()
    {
      // Only the stored value is cleared. Permissions already loaded stay in effect until the next
      // start.
      Settings.Default.UserLicense = null;

      Settings.Default.Save();
    }

    /// <summary>
    /// Gets the user count from the permission string.
    /// Quasi decryption uses increasing nibbles as bit shift distance from 0 to 3.
    /// </summary>
    /// <param name="s">The string to decrypt.</param>
    /// <returns>Decrypted user count.</returns>
    private int? ParseUserCount(string s)
    {
      int? retVal = null;
      bool parsed;

      // the user count is encrypted from left to right with a bit shift equal to the nibble index, starting from zero
      var cleanedS = s.Replace("--", string.Empty);

      var eightgroups = new List<string>();

      // Splits into 8-character groups, and the last may be shorter: 20 characters give 8, 8 and
      // 4.
      for (var index = 0; index < cleanedS.Length; index += 8)
      {
        eightgroups.Add(cleanedS.Substring(index, Math.Min(8, cleanedS.Length - index)));
      }

      byte[] bytes = new byte[5];

      for (var i = 0; i < eightgroups.Count; i++)
      {
        unchecked
        {
          // Non-binary characters make Convert.ToInt32 throw, and the constructor's catch then
          // clears the license.
          byte shiftedValue = (byte)((byte)Convert.ToInt32(eightgroups[i], 2) << i);
          bytes[4] = (byte)(bytes[4] | (shiftedValue >> 24));
          bytes[3] = (byte)(bytes[3] | (shiftedValue >> 16));
          bytes[2] = (byte)(bytes[2] | (shiftedValue >> 8));
          bytes[1] = (byte)(bytes[1] | shiftedValue);
        }

        if (i % 4 == 0)
        {
          // parse into int
          parsed = int.TryParse(Convert.ToString(BitConverter.ToUInt32(bytes, 0), 2), out var decryptedValue);

          if (parsed)
          {
            retVal = decryptedValue;
            break;
          }
        }
      }

      return retVal;
    }
  }
}
