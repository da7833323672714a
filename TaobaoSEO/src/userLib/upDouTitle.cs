/*
 * Same shape as BBDouTitle plus an SJDates string. XmlSerializer writes BBid as an attribute and
 * the other three as child elements, leaving out any that are still null.
 */
using System.Xml.Serialization;

namespace userLib
{
    public class upDouTitle
    {
        string _BBid;
        string _sjDates;
        string _CurTitle;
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
        /// <summary>
        /// SJDates reads and writes _sjDates; the difference in letter case is only in the names.
        /// </summary>
        public string SJDates
        {
            get { return _sjDates; }
            set { _sjDates = value; }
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
