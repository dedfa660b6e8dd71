/*
 * Collects the options of an engine; each RawOption is written as a repeated Option element
 * directly inside the parent element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarneLio.GTD.Common.DataObjects.RawPerformanceData
{
    public class RawOptions
    {
        private List<RawOption> _options;
        [XmlElement("Option", typeof(RawOption))]
        public List<RawOption> Options
        {
            get { return _options; }
            set { _options = value; }
        }
    }
}
