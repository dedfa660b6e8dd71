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

        private readonly System.Collections.Generic.Dictionary<string, string> _more = new System.Collections.Generic.Dictionary<string, string>();

        /// <summary>
        /// A further template parameter by name, e.g. "overall"; null when not set.
        /// </summary>
        public string this[string name]
        {
            get { return _more.TryGetValue(name, out var value) ? value : null; }
            set { _more[name] = value; }
        }

        /// <summary>
        /// Only the string values are returned, keyed by property name, followed by the further
        /// parameters. EngineModeItem is not included, and a null value stays as a null entry.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> GetDictionary()
        {
            var dictionary = new System.Collections.Generic.Dictionary<string, string>
            {
                { nameof(Title),                   Title },
                { nameof(PerformanceName),         PerformanceName },
                { nameof(Condition),               Condition },                
            };
            foreach (var item in _more)
                dictionary[item.Key] = item.Value;
            return dictionary;
        }
    }
}
