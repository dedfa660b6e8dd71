/*
 * Supplies a new TripleDES algorithm instance, together with a fixed key and initialization vector
 * as Base64 strings, so callers can configure the algorithm from them.
 */
using System.Security.Cryptography;

namespace GarneLio.GTD.DataAccessLayer.Security
{
  public static class SecurityAlgorithmManager
  {
    // This is a static key and initialization vector (placeholder values).
    private static readonly byte[] _iv = { 1, 2, 3, 4, 5, 6, 7, 8 };

    /// <summary>
    /// The 24-byte key and 8-byte vector match the TripleDES key size and block size.
    /// </summary>
    private static readonly byte[] _key = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 };

    public static SymmetricAlgorithm GetSymmetricAlgorithm()
    {
      return new TripleDESCryptoServiceProvider();
    }

    public static string GetEncryptionKey()
    {
      var base64Key = System.Convert.ToBase64String(_key);
      return base64Key;
    }

    public static string GetEncryptionIv()
    {
      var base64Iv = System.Convert.ToBase64String(_iv);
      return base64Iv;
    }
  }
}
