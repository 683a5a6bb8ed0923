using System;
using System.Reflection;
using System.Net.Sockets;
using System.IO;
using VideoRenderService.Data;
using MineRia.LiveScore.Data;
using LiveScoreServer.Data.Controllers;
using LiveScoreServer.Data.API_Server;
using LiveScoreServer.Sports.AllSports;

namespace LiveScoreServer.Data
{
    /// <summary>
    /// One overlay layout, either a resource built into the assembly or a file on disk, assigned to
    /// a single sport.
    /// </summary>
    public class ScoreboardLayout
    {
        private SportType _sport;
        private bool _embedded = false;
        private string _name = "";
        private string _filename = "";

        public ScoreboardLayout()
        {
        }

        private static log4net.ILog logger =
log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Gets the unique id for this scoreboard
        /// </summary>
        public string KeyID
        {
            // The key is the file name, so two layouts with the same Filename share one key.
            get
            {
                return Filename;
            }
        }

        /// <summary>
        /// Gets / sets the name of this scoreobard layout
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gets / sets the assigned sport for this scoreboard layout
        /// </summary>
        public SportType Sport
        {
            get { return _sport; }
            set { _sport = value; }
        }

        /// <summary>
        /// Gets / sets physical scoreboard file, without the folders
        /// </summary>
        public string Filename
        {
            get { return _filename; }
            set { _filename = value; }
        }


        /// <summary>
        /// Gets / sets whether this is an embedded or actual file
        /// </summary>
        public bool Embedded
        {
            get { return _embedded; }
            set { _embedded = value; }
        }

        /// <summary>
        /// Gets whether this is an actual file (true) or not (false)
        /// </summary>
        public bool IsFile
        {
            // Always the inverse of Embedded; there is no third kind of source.
            get { return !_embedded; }
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Gets the scoreboard layout as XAML
        /// </summary>
        /// <returns>A string, or null, if the XAML could not be loaded</returns>
        public string GetXAML()
        {
            // Any failure, whether a missing resource, an unreadable file or an empty name, is
            // logged and turns into a null return rather than an exception.
            try
            {
                string scoreboardLayoutXAML = "";
                if (Embedded)
                {
                    // Embedded layouts are looked up as manifest resources of the running
                    // assembly, under Filename, which already holds the resource prefix.
                    using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(Filename))
                    {
                        StreamReader sr = new StreamReader(stream);
                        scoreboardLayoutXAML = sr.ReadToEnd();
                        sr.Close();
                    }
                }
                else
                {
                    // Non-embedded layouts are read from Filename as a path, which resolves
                    // against the working directory when it is relative.
                    StreamReader sr = new StreamReader(Filename);
                    scoreboardLayoutXAML = sr.ReadToEnd();
                    sr.Close();
                }

                return scoreboardLayoutXAML;
            }
            catch (Exception eX)
            {
                logger.Error("GetXAML()", eX);
                return null;
            }
        }





    }
}
