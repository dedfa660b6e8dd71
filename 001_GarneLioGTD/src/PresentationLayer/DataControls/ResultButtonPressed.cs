using System;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Event data naming the result whose button was pressed.
    /// </summary>
    public class ResultButtonPressed : EventArgs
    {
        public string ResultName { get; private set; }

        public ResultButtonPressed(string resultName)
            => ResultName = resultName;
    }
}
