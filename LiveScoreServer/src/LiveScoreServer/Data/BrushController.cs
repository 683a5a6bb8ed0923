using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Media;
using System.Xml;

namespace LiveScoreServer.Data
{
    /// <summary>
    /// Writes WPF brushes as XML elements and reads them back. A solid brush is written as
    /// &lt;name&gt;&lt;Solid&gt;#AARRGGBB&lt;/Solid&gt;&lt;/name&gt;, a linear gradient as
    /// &lt;name&gt;&lt;LinearGradient StartPoint="x,y" EndPoint="x,y"&gt; with one &lt;Stop Offset="o"&gt;#AARRGGBB&lt;/Stop&gt;
    /// per stop. The text holds no braces, because callers pass it to AppendFormat as the format.
    /// </summary>
    public static class BrushController
    {
        /// <summary>
        /// Any other kind of brush, or null, gives an empty element, which reads back as the default.
        /// </summary>
        public static string GetXMLFromBrush(string name, Brush brush)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<" + name + ">");
            if (brush is SolidColorBrush solid)
            {
                sb.Append("<Solid>" + solid.Color + "</Solid>");
            }
            else if (brush is LinearGradientBrush gradient)
            {
                sb.Append("<LinearGradient StartPoint=\"" + gradient.StartPoint.ToString(CultureInfo.InvariantCulture) +
                    "\" EndPoint=\"" + gradient.EndPoint.ToString(CultureInfo.InvariantCulture) + "\">");
                foreach (GradientStop stop in gradient.GradientStops)
                {
                    sb.Append("<Stop Offset=\"" + stop.Offset.ToString("R", CultureInfo.InvariantCulture) + "\">" + stop.Color + "</Stop>");
                }
                sb.Append("</LinearGradient>");
            }
            sb.Append("</" + name + ">");
            return sb.ToString();
        }

        /// <summary>
        /// Reads an element written by GetXMLFromBrush. A missing node or an element holding
        /// no brush gives the default.
        /// </summary>
        public static Brush GetBrushFromXML(XmlNode node, Brush defaultBrush)
        {
            if (node == null) return defaultBrush;

            XmlNode solid = node.SelectSingleNode("Solid");
            if (solid != null) return new SolidColorBrush(ParseColor(solid.InnerText));

            XmlElement gradient = node.SelectSingleNode("LinearGradient") as XmlElement;
            if (gradient == null) return defaultBrush;

            LinearGradientBrush brush = new LinearGradientBrush();
            brush.StartPoint = Point.Parse(gradient.GetAttribute("StartPoint"));
            brush.EndPoint = Point.Parse(gradient.GetAttribute("EndPoint"));
            foreach (XmlElement stop in gradient.SelectNodes("Stop"))
            {
                brush.GradientStops.Add(new GradientStop(ParseColor(stop.InnerText),
                    double.Parse(stop.GetAttribute("Offset"), CultureInfo.InvariantCulture)));
            }
            return brush;
        }

        /// <summary>
        /// Reads the element of this name under the document's root element.
        /// </summary>
        public static Brush GetBrushFromXML(string name, Brush defaultBrush, XmlDocument doc)
        {
            if (doc.DocumentElement == null) return defaultBrush;
            return GetBrushFromXML(doc.DocumentElement.SelectSingleNode(name), defaultBrush);
        }

        private static Color ParseColor(string text)
        {
            return (Color)ColorConverter.ConvertFromString(text);
        }
    }
}
