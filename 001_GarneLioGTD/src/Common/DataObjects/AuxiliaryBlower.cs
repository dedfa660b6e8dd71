/*
 * Holds one auxiliary blower's id, number, power and message list as plain fields. The
 * XmlSerializer attributes write the three scalars as XML attributes and the list as a Messages
 * element with one Message child per entry.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects
{
    [Serializable]
    public class AuxiliaryBlower
    {
        private int id;

        private int number;

        private double power;

        /// <summary>
        /// Null until assigned, so code that reads Messages must allow for a missing list.
        /// </summary>
        private List<Message> messages;

        [XmlAttribute("Id")]
        public int Id
        {
            get
            {
                return this.id;
            }

            set
            {
                this.id = value;
            }
        }

        [XmlAttribute("Number")]
        public int Number
        {
            get
            {
                return this.number;
            }

            set
            {
                this.number = value;
            }
        }

        [XmlAttribute("Power")]
        public double Power
        {
            get
            {
                return this.power;
            }

            set
            {
                this.power = value;
            }
        }

        [XmlArray("Messages")]
        [XmlArrayItem("Message")]
        public List<Message> Messages
        {
            get
            {
                return this.messages;
            }

            set
            {
                this.messages = value;
            }
        }
    }
}
