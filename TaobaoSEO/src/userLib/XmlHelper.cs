using System.Xml;

namespace userLib
{
    public class XmlHelper
    {
        /// <summary>
        /// 根据节点，获取节点值
        /// </summary>
        /// <param name="xml">xml文档对象</param>
        /// <param name="nodename">节点名称</param>
        /// <returns>节点值</returns>
        public static string GetXmlNodeValue(XmlDocument xml, string nodename)
        {
            // Matches the first node of that name at any depth; a missing node throws
            // NullReferenceException.
            return xml.SelectSingleNode("//" + nodename).InnerXml;
        }
    }
}
