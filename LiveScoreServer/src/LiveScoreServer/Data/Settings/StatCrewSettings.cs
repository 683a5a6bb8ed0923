/*
 * Holds the StatCrew import settings and converts them to and from XML. GetXML writes the child
 * elements that LoadXML reads back by path, so an element name changed in one method must be
 * changed in the other.
 */
using System;
using System.Security;
using System.Xml;
using LiveScoreServer.Data.Controllers;

namespace LiveScoreServer.Data.Settings
{
    /// <summary>
    /// StatCrew import settings, kept in the settings file's StatCrew element:
    /// Enabled, InputType, FILE/Filename, FILE/URL/URL and FILE/URL/Interval.
    /// </summary>
    public class StatCrewSettings
    {
        public bool Enabled { get; set; }
        public int InputType { get; set; }
        public string Filename { get; set; } = "";
        public string FileURL { get; set; } = "";
        public int ImportInterval { get; set; } = 10;

        public string GetXML()
        {
            // Enabled is written as 1 or 0. Filename and FileURL are escaped so characters such as
            // < or & cannot break the surrounding XML.
            return "<Enabled>" + Convert.ToInt32(Enabled) + "</Enabled>" +
                "<InputType>" + InputType + "</InputType>" +
                "<FILE><Filename>" + SecurityElement.Escape(Filename) + "</Filename>" +
                "<URL><URL>" + SecurityElement.Escape(FileURL) + "</URL><Interval>" + ImportInterval + "</Interval></URL></FILE>";
        }

        public void LoadXML(XmlNode node)
        {
            // The fallbacks passed here match the property initialisers: false, 0 and an interval
            // of 10.
            Enabled = node.GetBoolean("Enabled", false);
            InputType = node.GetInt32("InputType", 0);
            Filename = node.GetString("FILE/Filename");
            FileURL = node.GetString("FILE/URL/URL");
            ImportInterval = node.GetInt32("FILE/URL/Interval", 10);
        }
    }
}
