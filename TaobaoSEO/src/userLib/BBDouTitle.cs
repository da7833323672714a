/*
 * Holds three strings for one record; when written with XmlSerializer, BBid becomes an XML
 * attribute, and CurTitle and NewTile become child elements.
 */
using System.Xml.Serialization;

namespace userLib
{
    public class BBDouTitle
    {
        string _BBid;
        string _CurTitle;
        /// <summary>
        /// Fields start null, and XmlSerializer leaves out string members that were never set.
        /// </summary>
        string _newTile;
        /// <summary>
        /// 宝贝ID
        /// </summary>
         [XmlAttribute("BBid")]
        public string BBid
        {
            get { return _BBid; }
            set { _BBid = value; }
        }
        public string CurTitle
        {
            get { return _CurTitle; }
            set { _CurTitle = value; }
        }
        public string NewTile
        {
            get { return _newTile; }
            set { _newTile = value; }
        }
    }
}
