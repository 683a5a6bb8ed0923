using System;
using System.Xml;
using LiveScoreServer.Data.Controllers;

namespace LiveScoreServer.Data.Settings
{
    /// <summary>
    /// NDI output settings, kept in the settings file's NDI element.
    /// </summary>
    public class NDISettings
    {
        public bool Enabled { get; set; }

        public string GetXML()
        {
            return "<Enabled>" + Convert.ToInt32(Enabled) + "</Enabled>";
        }

        public void LoadXML(XmlNode node)
        {
            Enabled = node.GetBoolean("Enabled", false);
        }
    }
}
