using System;

using System.Xml.Serialization;

namespace GarneLio.GTD.Tools.Messaging
{
    /// <summary>
    /// Defines the message types.
    /// </summary>
    [Serializable]
    public enum MessageType
    {
        /// <summary>
        /// MessageType None.
        /// </summary>
        [XmlEnum("None")]
        None,

        /// <summary>
        /// MessageTyp Error.
        /// </summary>
        [XmlEnum("Error")]
        Error,

        /// <summary>
        /// MessageType Warning.
        /// </summary>
        [XmlEnum("Warning")]
        Warning,

        /// <summary>
        /// MessageTyp Information.
        /// </summary>
        [XmlEnum("Information")]
        Information,

        /// <summary>
        /// MessageType Question.
        /// </summary>
        [XmlEnum("Question")]
        Question,

        /// <summary>
        /// MessageType Devolopment.
        /// </summary>
        [XmlEnum("Development")]
        Development,
    }
}
