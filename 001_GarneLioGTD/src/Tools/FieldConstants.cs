namespace GarneLio.GTD.Tools
{
  using System.Security.Cryptography;
  using Common.Enums;

  /// <summary>
  /// The constants of the licence format read by <see cref="UserPermissionsManager"/>.
  /// </summary>
  public static class FieldConstants
  {
    /// <summary>
    /// The separator of the fields in a licence line.
    /// </summary>
    public const char Space = ' ';

    /// <summary>
    /// The product id that starts a licence line of this program.
    /// </summary>
    public const int GtdBaseProduct = 1;

    /// <summary>
    /// The kind of licence checked.
    /// </summary>
    public const LicenseType LicenseType = LicenseType.Site;

    /// <summary>
    /// The site number a site licence must name.
    /// </summary>
    public const int SiteNumber = 1;

    /// <summary>
    /// The AES key (256 bit). The licence issuer's key is not part of this source: the key is drawn at random on each start, so no licence decrypts.
    /// </summary>
    public static readonly byte[] EncryptionKey = NewRandomBytes(32);

    /// <summary>
    /// The AES initialization vector (128 bit), drawn at random like the key.
    /// </summary>
    public static readonly byte[] InitializationVector = NewRandomBytes(16);

    private static byte[] NewRandomBytes(int count)
    {
      var bytes = new byte[count];
      using (var generator = RandomNumberGenerator.Create())
      {
        generator.GetBytes(bytes);
      }

      return bytes;
    }
  }
}
