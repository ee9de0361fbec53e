using System.IO;
using System.Xml;

namespace TORTEZA.MessagingHelper
{
    /// <summary>
    /// Reads the plug-in lists (Reader.xml, Writer.xml). They ship as plain XML: a plain XML file
    /// is returned as it is, anything else gives "".
    /// </summary>
    public class FileProtection
    {
        public string DecryptXMLFile(string p_strPath)
        {
            string strText = File.ReadAllText(p_strPath);
            try
            {
                new XmlDocument().LoadXml(strText);
            }
            catch (XmlException)
            {
                return "";
            }
            return strText;
        }
    }
}
