/*
 * Describes one file of a release, with its name, download location and installation folder as XML
 * attributes, and can copy itself.
 */
namespace GarneLio.GTD.Common.DataObjects
{
	using System;
	using System.Xml.Serialization;

	[Serializable]
	public class ReleaseFile : ICloneable
	{
		private string name;
		private string downloadUrl;
		private string installationFolder;

		[XmlAttribute("Name")]
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		[XmlAttribute("DownloadUrl")]
		public string DownloadUrl
		{
			get { return this.downloadUrl; }
			set { this.downloadUrl = value; }
		}

		[XmlAttribute("InstallationFolder")]
		public string InstallationFolder
		{
			get { return this.installationFolder; }
			set { this.installationFolder = value; }
		}

		public object Clone()
		{
			// A shallow copy: all three fields are strings, which cannot change, so the clone acts
			// as an independent copy.
			return this.MemberwiseClone();
		}
	}
}
