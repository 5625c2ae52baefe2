using System;
using System.Xml;

namespace JT65LogView
{
    /// <summary>
    /// Reads one settings file that a form writes with its makeXMLfile: the folder (ending with
    /// a backslash) and the file name are joined directly.
    /// </summary>
    public class logViewXML
    {
        public string configFilePath = string.Empty;
        public string configXMLfileName = string.Empty;

        public void setConfigFilePath(string filePath)
        {
            configFilePath = filePath;
        }

        public void setConfigXMLfileName(string fileName)
        {
            configXMLfileName = fileName;
        }

        /// <summary>
        /// The text of the element under the root; an empty string when the file or the element
        /// is missing or the file cannot be read.
        /// </summary>
        public string getXMLelement(string elementName)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(configFilePath + configXMLfileName);

                XmlNode node = doc.DocumentElement.SelectSingleNode(elementName);

                if (node != null)
                {
                    return node.InnerText;
                }
            }
            catch
            {
            }
            return string.Empty;
        }
    }
}
