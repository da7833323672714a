using System.Xml.Serialization;

namespace userLib
{
    /// <summary>
    /// Conversion rates of one item, saved in "&lt;nick&gt;_转化率&lt;date&gt;.xml" as
    /// &lt;ZHLNum BBid=".." BZ=".." SZ=".."/&gt; (BZ this week, SZ last week), read back as //ZHLNum[@BBid].
    /// </summary>
    [XmlType("ZHLNum")]
    public class ConversionRate
    {
        [XmlAttribute("BBid")]
        public string BBid { get; set; }

        [XmlAttribute("BZ")]
        public string BZ { get; set; }

        [XmlAttribute("SZ")]
        public string SZ { get; set; }
    }
}
