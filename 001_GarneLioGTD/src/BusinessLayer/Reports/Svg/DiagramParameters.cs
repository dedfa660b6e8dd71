using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.Reports.Svg
{
    public class DiagramParameters
    {
        //
        // Generic
        //
        public string Title { get; set; }
        public EngineModeItem EngineModeItem { get; set; }
        public string PerformanceName { get; set; }
        public string Condition { get; set; }

        /// <summary>
        /// Only the string values are returned, keyed by property name. EngineModeItem is not
        /// included, and a null value stays as a null entry.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> GetDictionary()
        {
            return new System.Collections.Generic.Dictionary<string, string>
            {
                { nameof(Title),                   Title },
                { nameof(PerformanceName),         PerformanceName },
                { nameof(Condition),               Condition },                
            };
        }
    }
}
