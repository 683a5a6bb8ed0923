/*
 * Holds one scoreboard layout choice together with its placement (X, Y, Zoom), current and
 * original colors, the ids of visible elements and one image value. GetXML flattens these settings
 * into a single <layout> XML fragment, with the color block delegated to the color struct's own
 * GetXML.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using log4net;
using LiveScoreServer.Data;
using LiveScoreServer.Scoreboards.Models;

namespace MineRia.LiveScore.Data
{
    public class LayoutSetup
    {
        private static ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public string KeyID
        {
            // Yields null when no layout is set, so GetXML then writes an empty <layoutid>
            // element.
            get { return Layout?.KeyID; }
        }

        public SportType Sport
        {
            // Reads the field without a null check, so Layout must be assigned before Sport is
            // read.
            get { return layout.Sport; }
        }

        private ScoreboardLayout layout = null;

        public ScoreboardLayout Layout
        {
            get { return layout; }
            set { layout = value; }
        }


        private ScoreboardColorStruct originalColors = null;

        public ScoreboardColorStruct OriginalColors
        {
            get { return originalColors; }
            set { originalColors = value; }
        }

        private ScoreboardColorStruct colors = null;

        public ScoreboardColorStruct Colors
        {
            get { return colors; }
            set { colors = value; }
        }


        private List<int> visibleElements = new List<int>();

        public List<int> VisibleElements
        {
            get { return visibleElements; }
            set { visibleElements = value; }
        }



        private double x = 0;
        public double X
        {
            get { return x; }
            set { x = value; }
        }

        private double y = 0;
        public double Y
        {
            get { return y; }
            set { y = value; }
        }

        /// <summary>
        /// Defaults to 100 and is written unchanged into the &lt;zoom&gt; element.
        /// </summary>
        private double zoom = 100;
        public double Zoom
        {
            get { return zoom; }
            set { zoom = value; }
        }

        private string image1 = "";
        public string Image1
        {
            get { return image1; }
            set { image1 = value; }
        }


        public LayoutSetup()
		{
		}

        public override string ToString()
        {
            if(Layout == null)
                return "(none)";
            return Layout.Name;
        }

        public string GetXML()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<layout>");
            builder.Append("<layoutid>" + KeyID + "</layoutid>");
            builder.Append("<x>" + X + "</x>");
            builder.Append("<y>" + Y + "</y>");
            builder.Append("<zoom>" + Zoom + "</zoom>");
            // A missing color set is replaced by a default one and stored on this object, so
            // calling GetXML also fills in Colors.
            if (Colors == null)
                Colors = new ScoreboardColorStruct();
            builder.Append("<colors>" + Colors.GetXML() + "</colors>");
            builder.Append("<visibles>");
            // Each id becomes its own <e> element in list order; an empty list gives an empty
            // <visibles></visibles> pair.
            foreach(int i in VisibleElements)
            {
                builder.Append("<e>" + i + "</e>");
            }
            builder.Append("</visibles>");
            builder.Append("<images>");
            // Image1 is escaped so characters such as < or & in it cannot break the surrounding
            // XML.
            builder.Append("<img1>" + SecurityElement.Escape(Image1) + "</img1>");
            builder.Append("</images>");
            builder.Append("</layout>");
            return builder.ToString();
        }
    }
}
