/*
 * Reads an XML file whose root holds one child element per record and turns each child into a T.
 * GetData combines the directory with a file name. CreateReadFileStream opens the file as plain
 * XML or as gzip, depending on T. CreateSerializedCollection then parses the file and deserializes
 * the children.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Serialization;
using GarneLio.GTD.DataAccessLayer.Properties;

namespace GarneLio.GTD.DataAccessLayer.DataProvider
{
    public class XmlDataProvider<T> : IDataProvider
    {
        #region Private Variables

        private string _directoryPath;
        private readonly string _fileName;
        private bool _enableGetDataCompleteFilePath;

        #endregion Private Variables

        #region Public Properties

        // Gets or sets a value indicating whether [enable getdata complete file path].
        public bool EnableGetDataCompleteFilePath
        {
            get
            {
                // Returns true whatever is set, so the constructor always takes the
                // empty-directory branch. Neither xmlDirectoryPath nor the settings directory is
                // used.
                return true; // 390672 - Always use full-path
            }
            set
            {
                _enableGetDataCompleteFilePath = value;
            }
        }

        #endregion Public Properties

        #region Constructor

        // Initializes a new instance of the <see cref="XmlDataProvider{T}" /> class.
        public XmlDataProvider(string xmlFileName, string xmlDirectoryPath = null)
        {
            _fileName = xmlFileName;

            if (EnableGetDataCompleteFilePath)
            {
                _directoryPath = string.Empty;
            }
            else
            {
                _directoryPath = xmlDirectoryPath ?? Settings.Default.XMLDirectory;
            }
        }

        #endregion Constructor

        #region Methods

        // Gets the data.
        public IEnumerable GetData(string fileName)
        {
            // Because the directory is always empty, Path.Combine returns fileName unchanged. A
            // relative name resolves against the process's working directory.
            var path = Path.Combine(_directoryPath, fileName);

            var stream = CreateReadFileStream(path);

            var filteredDatas = CreateSerializedCollection(stream, true);

            return filteredDatas;
        }

        // Gets the data.
        public IEnumerable GetData()
        {
            var path = Path.Combine(_directoryPath, _fileName);

            var stream = CreateReadFileStream(path);

            var filteredDatas = CreateSerializedCollection(stream, true);
            
            return filteredDatas;
        }

        // Gets the data as a list of TItem.
        public List<TItem> Load<TItem>()
        {
            // Every element must be a T that can be cast to TItem; otherwise Cast throws
            // InvalidCastException while ToList runs.
            return GetData().Cast<TItem>().ToList();
        }

        #endregion Methods

        #region Private Methods

        // Creates the read file stream.
        private static Stream CreateReadFileStream(string path)
        {
            // A T marked [Serializable] means a plain XML file. Any other T means the file is
            // gzip-compressed and is decompressed while it is read.
            var stream =  typeof(T).GetCustomAttribute<SerializableAttribute>() != null ? (Stream)File.OpenRead(path) : new GZipStream(File.OpenRead(path), CompressionMode.Decompress);

            return stream;
        }

        // Creates the serialized collection.
        private static IEnumerable<T> CreateSerializedCollection(Stream stream, bool eagerFilter)
        {
            using (stream)
            {
                // The whole document is loaded into memory here, so the node readers below no
                // longer need the stream once it is disposed.
                var xml = XElement.Load(stream);

                // The root element itself is skipped; each child element of the root becomes one
                // deserialization input.
                var result = from node in xml.Elements()
                             select node.CreateReader();

                var xmlSerializer = new XmlSerializer(typeof(T));

                var convertedDatas = result.Select(xmlReader =>
                {
                    var serializedObject = (T)xmlSerializer.Deserialize(xmlReader);

                    return serializedObject;
                });

                if (eagerFilter)
                {
                    // Deserializes every child once, right now, so format errors surface inside
                    // GetData and enumerating the result again does not deserialize again.
                    convertedDatas = convertedDatas.ToList();
                }

                return convertedDatas;
            }           
        }

        #endregion Private Methods
    }
}
