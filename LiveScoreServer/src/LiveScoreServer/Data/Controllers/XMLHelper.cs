using System;
using System.Xml;

namespace LiveScoreServer.Data.Controllers
{
    /// <summary>
    /// Reads settings values from XML. Document paths are taken under the root element, so
    /// "Server/Port" is "/Livescore/Server/Port"; node paths under the node. A missing node gives
    /// the default, or an empty string for text.
    /// </summary>
    public static class XMLHelper
    {
        public static string GetString(string path, XmlDocument doc)
        {
            return doc.DocumentElement.GetString(path);
        }

        public static int GetInt32(string path, XmlDocument doc, int defaultValue = 0)
        {
            return doc.DocumentElement.GetInt32(path, defaultValue);
        }

        public static bool GetBoolean(string path, XmlDocument doc, bool defaultValue)
        {
            return doc.DocumentElement.GetBoolean(path, defaultValue);
        }

        public static string GetString(this XmlNode node, string path)
        {
            XmlNode value = node?.SelectSingleNode(path);
            return value == null ? string.Empty : value.InnerText;
        }

        public static int GetInt32(this XmlNode node, string path, int defaultValue)
        {
            XmlNode value = node?.SelectSingleNode(path);
            return value == null ? defaultValue : Convert.ToInt32(value.InnerText);
        }

        /// <summary>
        /// Flags are written both as 0/1 and as True/False; both are read.
        /// </summary>
        public static bool GetBoolean(this XmlNode node, string path, bool defaultValue)
        {
            XmlNode value = node?.SelectSingleNode(path);
            if (value == null)
                return defaultValue;
            int number;
            return int.TryParse(value.InnerText, out number) ? number != 0 : Convert.ToBoolean(value.InnerText);
        }
    }
}
