/*
 * Checks that a file exists and, if its first line carries a SHA-256 comment, that the checksum
 * matches. CheckFileIntegrity splits off that line, then GetChecksum hashes the rest after
 * NormalizeXml reduces it to whitespace-free element text. VerifyChecksum compares the two hex
 * strings ignoring case. Files without the marker pass, and exceptions yield false or null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace GarneLio.GTD.DataAccessLayer.Security
{
  public static class FileSecurityCheck
  {
    /// <summary>
    /// Checks if the file exists and if the checksum is valid.
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static bool FileIsValid(string path)
    {
      return System.IO.File.Exists(path)
        && CheckFileIntegrity(path);
    }

    public static List<string> FilesAreValid(IEnumerable<string> paths)
    {
      return paths.Where(path => FileIsValid(path)).ToList();
    }

    private static string NormalizeXml(string xml)
    {
      try
      {
        var doc = System.Xml.Linq.XDocument.Parse(xml);

        var builder = new StringBuilder();

        // Get all string values of the xml document
        foreach (var element in doc.Descendants())
        {
          // An element's Value includes all descendant text, so nested text repeats once per
          // enclosing element.
          builder.Append(element.Value.Replace("\r\n", " ").Replace("\n", " "));
        }

        var nodes = builder.ToString();    // Concatenate the string values 

        nodes = nodes.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n", "");

        // Removing all whitespace makes the hash independent of indentation and line breaks.
        nodes = Regex.Replace(nodes, @"\s+", "");

        return nodes;
      }
      catch (Exception e)
      {
        Debug.WriteLine(e.Message);
        return null;
      }
    }

    private static string GetChecksum(string xml)
    {
      try
      {
        var xmlNode = NormalizeXml(xml);
        var x = new System.Security.Cryptography.SHA256Managed();
        // The hash is upper-case hex with no separators; a null from NormalizeXml makes GetBytes
        // throw, giving null.
        var checksum = BitConverter.ToString(x.ComputeHash(Encoding.UTF8.GetBytes(xmlNode))).Replace("-", string.Empty);

        Debug.WriteLine($"{xmlNode} --> {checksum}");

        return checksum;
      }
      catch (Exception e)
      {
        Debug.WriteLine("Exception occured :" + e);
        return null;
      }
    }

    private static bool CheckFileIntegrity(string path)
    {
      try
      {
        var fileText = System.IO.File.ReadAllText(path);

        if (!fileText.Contains("<!--SHA-256:"))
        {
          // Only verify files with checksum
          return true;
        }

        // reading checksum
        var firstLine = fileText.Substring(0, fileText.IndexOf(Environment.NewLine));
        // The start and length assume the marker opens the line: for "<!--SHA-256:ABCD-->" the
        // colon is at 11, so reading starts at 12, and "-->" at 16 gives length 4, yielding
        // "ABCD".
        var xmlChecksum = firstLine.Substring(firstLine.IndexOf(':') + 1, firstLine.IndexOf("-->") - 12);
        // The hashed text starts after the first newline, leaving out the checksum line.
        var xml = fileText.Substring(fileText.IndexOf(Environment.NewLine, StringComparison.Ordinal) + Environment.NewLine.Length);

        var checksumVerified = VerifyChecksum(xml, xmlChecksum);

        return checksumVerified;
      }
      catch (Exception)
      {
        return false;
      }
    }

    private static bool VerifyChecksum(string xml, string checksum)
    {
      try
      {
        var retval = string.Equals(GetChecksum(xml), checksum, StringComparison.OrdinalIgnoreCase);

        return retval;
      }
      catch (Exception)
      {
        return false;
      }
    }
  }
}
