using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    /// <summary>
    /// Release based data object
    /// </summary>
    [Serializable]
    [XmlRoot("ReleaseInformation")]
    public class ReleaseInformation : ICloneable
    {
        #region Members
        /// <summary>
        /// Fixed default kept until a date is set or read from XML. It has no time part.
        /// </summary>
        private DateTime releaseDate = new DateTime(1776, 7, 4);
        private string releaseNumber;
        /// <summary>
        /// Lists start empty, not null, so a new instance can be enumerated at once. The setters
        /// still accept null.
        /// </summary>
        private List<string> shortDescriptions = new List<string>();
        private List<string> fullDescriptions = new List<string>();
        private List<ReleaseFile> releaseFiles = new List<ReleaseFile>();
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Release Date. Should be in format yyyy-mm-dd
        /// </summary>
        [XmlAttribute("ReleaseDate")]
        public DateTime ReleaseDate
        {
            get => this.releaseDate;

            // Only the calendar day is kept. A value at 14:30 is stored as 00:00 of the same day,
            // so the time written to XML is always midnight.
            set => this.releaseDate = value.Date;
        }

        /// <summary>
        /// Gets or sets the release number
        /// </summary>
        [XmlAttribute("ReleaseNumber")]
        public string ReleaseNumber
        {
            get => this.releaseNumber;

            // Value must not be null, because ToString on null throws NullReferenceException. A
            // missing attribute leaves the field null because the setter is never called.
            set => this.releaseNumber = value.ToString();
        }

        /// <summary>
        /// Gets or sets the short description (which appears under release number in window)
        /// </summary>
        public List<string> ShortDescriptions
        {
            // No XmlArray attribute, so this is written under the property name with one string
            // element per entry.
            get => this.shortDescriptions;

            set => this.shortDescriptions = value;
        }

        /// <summary>
        /// Gets or sets the full description (complete list of changes)
        /// </summary>
        public List<string> FullDescriptions
        {
            get => this.fullDescriptions;

            set => this.fullDescriptions = value;
        }

        /// <summary>
        /// Gets or sets the Release files included in release
        /// </summary>
        [XmlArray("ReleaseFiles")]
        [XmlArrayItem("ReleaseFile")]
        public List<ReleaseFile> ReleaseFiles
        {
            get => this.releaseFiles;

            set => this.releaseFiles = value;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Instantiates a new instance of the <see cref="ReleaseInformation"/> class.
        /// </summary>
        public ReleaseInformation()
        {
        }

        #endregion

        #region Interface Implementations

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public object Clone()
        {
            // Lists are copied, not shared, and strings need no copy. Each ReleaseFile is cloned,
            // so a null entry throws. Null lists stay null.
            return new ReleaseInformation
            {
                releaseNumber = this.releaseNumber,
                releaseDate = this.releaseDate,
                shortDescriptions = this.shortDescriptions != null ? new List<string>(this.shortDescriptions) : null,
                fullDescriptions = this.fullDescriptions != null ? new List<string>(this.fullDescriptions) : null,
                releaseFiles = this.releaseFiles != null ? this.releaseFiles.Select(item => (ReleaseFile)item.Clone())
                    .ToList() : null
            };
        }

        #endregion
    }
}
