/*
 * Lays out the starting air plant once, from the input selection. The receiver is sized first and
 * then handed to the compressor, which is built from it.
 */
namespace GarneLio.GTD.BusinessLayer.Computation.AncillarySystems
{
    using GarneLio.GTD.BusinessLayer.Computation.AnillarySystemComponents;
    using GarneLio.GTD.Common.Interfaces;

    /// <summary>
    /// Starting air receivers and compressors, laid out for the number of starts.
    /// </summary>
    public class StartingAirSystem
    {
        public double NumberOfStarts { get; private set; }
        public Receiver Receiver { get; private set; }
        public Compressor Compressor { get; private set; }

        public StartingAirSystem(IInputSelection inputSelection)
        {
            NumberOfStarts = inputSelection.StartingAirInfo.NumberOfStarts;
            Receiver = new Receiver(inputSelection);
            // The receiver must already exist at this point, because the compressor is built from
            // it.
            Compressor = new Compressor(inputSelection, Receiver);
        }
    }
}
