using System.Xml.Serialization;

namespace userLib
{
    /// <summary>
    /// Category of one item, saved in "&lt;nick&gt;_类目.xml" as &lt;input id=".." div=".."/&gt; and read back
    /// with the HTML parser as //input[@id]/@div.
    /// </summary>
    public class input
    {
        [XmlAttribute("id")]
        public string id { get; set; }

        [XmlAttribute("div")]
        public string div { get; set; }
    }
}
