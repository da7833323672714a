using System.Xml.Serialization;

namespace userLib
{
    /// <summary>
    /// Dwell times of one item, saved in "&lt;nick&gt;_停留时间&lt;date&gt;.xml" as
    /// &lt;TLdate BBid=".." dz=".." ds=".." dq=".." dzj=".."/&gt; (yesterday, the day before, 7 days,
    /// 30 days), read back as //TLdate[@BBid]/@dz etc.
    /// </summary>
    public class TLdate
    {
        [XmlAttribute("BBid")]
        public string BBid { get; set; }

        [XmlAttribute("dz")]
        public string dz { get; set; }

        [XmlAttribute("ds")]
        public string ds { get; set; }

        [XmlAttribute("dq")]
        public string dq { get; set; }

        [XmlAttribute("dzj")]
        public string dzj { get; set; }
    }
}
