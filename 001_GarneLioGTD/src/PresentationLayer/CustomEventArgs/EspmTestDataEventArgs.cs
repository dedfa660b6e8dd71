/*
 * Carries the ESPM output choices from the window to whoever handles the event; all four values
 * are set once in the constructor and their setters are private, so a handler can read them but
 * not replace them.
 */
using System;
using System.Collections.Generic;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.PresentationLayer.CustomEventArgs
{
    /// <summary>
    /// The ESPM test data settings chosen in the EspmOutputWindow.
    /// </summary>
    public class EspmTestDataEventArgs : EventArgs
    {
        public EspmTestDataEventArgs(bool printAllPartLoads, List<double> partloads, EngineMode mode, ConditionType conditionType)
        {
            PrintAllPartLoads = printAllPartLoads;
            Partloads = partloads;
            Mode = mode;
            ConditionType = conditionType;
        }

        public bool PrintAllPartLoads { get; private set; }

        public List<double> Partloads { get; private set; }

        public EngineMode Mode { get; private set; }

        public ConditionType ConditionType { get; private set; }
    }
}
