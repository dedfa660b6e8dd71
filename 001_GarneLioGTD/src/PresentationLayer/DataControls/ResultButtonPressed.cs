using System;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Event data naming the result whose button was pressed.
    /// </summary>
    public class ResultButtonPressed : EventArgs
    {
        public string ResultName { get; private set; }

        /// <summary>
        /// The index of the result tab the button stands for.
        /// </summary>
        public int ResultIndex { get; private set; }

        public ResultButtonPressed(string resultName)
            => ResultName = resultName;

        public ResultButtonPressed(string resultName, int resultIndex)
            : this(resultName)
            => ResultIndex = resultIndex;
    }
}
