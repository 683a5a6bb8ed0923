/*
 * Holds the five brushes a scoreboard is drawn with and converts them to and from XML fragments.
 * GetXML writes each brush as a named element through BrushController, and LoadXml reads the same
 * element names back, so text from one can be fed to the other. Field initializers give a new
 * instance its starting brushes, while LoadXml pairs each element with its own two-color gradient
 * when reading. Clone copies the five brush references into a new instance.
 */
using System;
using System.Text;
using LiveScoreServer.Data;
using System.Windows.Media;
using System.Xml;
using LiveScoreServer.Data.Controllers;
using log4net;
using System.Reflection;

namespace LiveScoreServer.Scoreboards.Models
{
    public class ScoreboardColorStruct
    {
        private static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private Brush primaryColor = Brushes.Black;
        public Brush PrimaryColor
        {
            get { return primaryColor; }
            set { primaryColor = value; }
        }

        private Brush secondaryColor = Brushes.Yellow;
        public Brush SecondaryColor
        {
            get { return secondaryColor; }
            set { secondaryColor = value; }
        }

        private Brush awayColor = Brushes.Red;
        public Brush AwayColor
        {
            get { return awayColor; }
            set { awayColor = value; }
        }

        private Brush homeColor = Brushes.DarkBlue;
        public Brush HomeColor
        {
            get { return homeColor; }
            set { homeColor = value; }
        }

        private Brush textColor = Brushes.White;
        public Brush TextColor
        {
            get { return textColor; }
            set { textColor = value; }
        }


        /// <summary>
        /// Concatenates the five elements, each prefixed with four spaces and with no separator
        /// added here; the element names must stay in step with the ones LoadXml selects. If a
        /// conversion throws, the error is logged and whatever was appended before it is returned,
        /// so the result can be partial or empty.
        /// </summary>
        public string GetXML()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                sb.AppendFormat("    " + BrushToXmlString("Primary", PrimaryColor), "");
                sb.AppendFormat("    " + BrushToXmlString("Seconday", SecondaryColor), "");
                sb.AppendFormat("    " + BrushToXmlString("Away", AwayColor), "");
                sb.AppendFormat("    " + BrushToXmlString("Home", HomeColor), "");
                sb.AppendFormat("    " + BrushToXmlString("Text", TextColor), "");
            }
            catch (Exception exception)
            {
                logger.Error("ScoreboardColorStruct.GetSqlCommand: error", exception);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Each element is looked up relative to the given node and paired with a gradient built
        /// from two System.Drawing colors. Properties are assigned in order, so an exception
        /// partway leaves the earlier ones updated and the later ones unchanged; a null node throws
        /// on the first lookup, leaves all five untouched, and the error is only logged.
        /// </summary>
        public void LoadXml(XmlNode xml)
        {
            try
            {
                this.PrimaryColor = BrushController.GetBrushFromXML(xml.SelectSingleNode("Primary"),
                    ColorController.GetGradientBrush(System.Drawing.Color.White, System.Drawing.Color.FromArgb(246, 246, 246)));

                this.SecondaryColor = BrushController.GetBrushFromXML(xml.SelectSingleNode("Seconday"),
                    ColorController.GetGradientBrush(System.Drawing.Color.DimGray, System.Drawing.Color.DimGray));


                this.AwayColor = BrushController.GetBrushFromXML(xml.SelectSingleNode("Away"),
                    ColorController.GetGradientBrush(System.Drawing.Color.FromArgb(213, 135, 0), System.Drawing.Color.FromArgb(202, 124, 0)));


                this.HomeColor = BrushController.GetBrushFromXML(xml.SelectSingleNode("Home"),
                    ColorController.GetGradientBrush(System.Drawing.Color.FromArgb(0, 189, 45), System.Drawing.Color.FromArgb(19, 169, 0)));

                this.TextColor = BrushController.GetBrushFromXML(xml.SelectSingleNode("Text"),
                    ColorController.GetGradientBrush(System.Drawing.Color.White, System.Drawing.Color.White));
            }
            catch (Exception exception)
            {
                logger.Error("ScoreboardColorStruct.LoadXml: error", exception);
            }
        }

        private static string BrushToXmlString(string name, Brush brush)
        {
            // A null brush is replaced with a local blue gradient whose two stops match, so the
            // written element always carries a brush while the property itself stays null.
            if (brush == null)
            {
                brush = new LinearGradientBrush(System.Windows.Media.Colors.Blue,
                            System.Windows.Media.Colors.Blue, 90);
            };
            return BrushController.GetXMLFromBrush(name, brush);
        }



        /// <summary>
        /// The copy holds the same brush objects as this instance, so changing a brush object
        /// affects both, but reassigning a property on one does not affect the other.
        /// </summary>
        public ScoreboardColorStruct Clone()
        {
            ScoreboardColorStruct clone = new ScoreboardColorStruct();
            clone.PrimaryColor = this.PrimaryColor;
            clone.SecondaryColor = this.SecondaryColor;
            clone.AwayColor = this.AwayColor;
            clone.HomeColor = this.HomeColor;
            clone.TextColor = this.TextColor;
            return clone;
        }



    }
}
