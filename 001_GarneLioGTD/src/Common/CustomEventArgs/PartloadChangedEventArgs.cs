/*
 * Carries a changed part-load value to event handlers and, through the second constructor, the
 * list of part loads after the change.
 */
using System;
using System.Collections.Generic;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.Common.CustomEventArgs
{
    public class PartloadChangedEventArgs : EventArgs
    {
        public double Value { get; private set; }

        /// <summary>
        /// PartloadList stays null when this constructor is used.
        /// </summary>
        public PartloadChangedEventArgs(double value)
        {
            this.Value = value;
        }

        /// <summary>
        /// The part loads listed after the change, highest first.
        /// </summary>
        public List<Partload> PartloadList { get; private set; }

        /// <summary>
        /// Chains to the value constructor, so Value is set before the list is stored.
        /// </summary>
        public PartloadChangedEventArgs(double value, List<Partload> partloadList) : this(value)
        {
            this.PartloadList = partloadList;
        }
    }
}
