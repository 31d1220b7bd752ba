using System.Xml;

namespace FrameWork
{
    /// <summary>
    /// 载入 XML 文件并按 XPath 取节点的值
    /// </summary>
    public class XmlFiles : XmlDocument
    {
        public XmlFiles(string path)
        {
            Load(path);
        }

        public string GetNodeValue(string xpath)
        {
            return SelectSingleNode(xpath).InnerText;
        }
    }
}
