using System;

using GarneLio.GTD.Common.Interfaces;

namespace GarneLio.GTD.BusinessLayer.Computation.AnillarySystemComponents
{
    /// <summary>
    /// Air compressor.
    /// </summary>
    public class Compressor : ICloneable
    {
        #region Public Properties
        /// <summary>
        /// Capacity.
        /// </summary>
        public double Capacity { get; set; }

        /// <summary>
        /// Number.
        /// </summary>
        public double Number { get; set; }
        #endregion Public Properties

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        protected Compressor() { }

        public Compressor(IInputSelection inputSelection, Receiver airReceiver) 
        {
            // One compressor a receiver; capacity in free air [m3/h] per compressor, for the
            // project's starting air entries.
            Number = airReceiver.Number;
            Capacity = Receiver.Figures(inputSelection).AirCompressorCapacity / Number;
        }
        #endregion Constructor

        #region ICloneable
        /// <summary>
        /// Capacity and Number are plain doubles, so the copy shares nothing with the source.
        /// </summary>
        public object Clone()
        {
            Compressor compressor = new Compressor();
            compressor.Capacity = Capacity;
            compressor.Number = Number;
            return compressor;
        }
        #endregion ICloneable
    }
}
