/*
 * Checks the scoreboard layouts that ServerCache gathers. Every embedded layout must parse as XAML
 * with a fixed root shape and four named labels. A user layout taken from SettingsController is
 * appended after them and read from its file on each GetXAML call. User layouts and the log4net
 * root are static, so the second test restores both in finally.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using LiveScoreServer.Data;
using LiveScoreServer.Data.Controllers;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Repository.Hierarchy;
using Xunit;

namespace LiveScoreServer.Tests
{
    /// <summary>The built-in layouts embedded in the program, and layouts from files.</summary>
    public class LayoutTests
    {
        /// <summary>
        /// XML namespace in the {namespace}name form that XName uses, so element names can be built
        /// by string concatenation.
        /// </summary>
        const string Wpf = "{http://schemas.microsoft.com/winfx/2006/xaml/presentation}";

        [Fact]
        public void EveryBuiltInLayoutGivesAUserControlWithGridMain()
        {
            ServerCache.ReloadAllScoreboards();
            List<ScoreboardLayout> builtIn = ServerCache.AllLayouts.Where(l => l.Embedded).ToList();

            // Exact count of embedded layouts; adding or removing one means changing this number.
            Assert.Equal(30, builtIn.Count);
            foreach (ScoreboardLayout layout in builtIn)
            {
                XElement root = XElement.Parse(layout.GetXAML());
                Assert.Equal(Wpf + "UserControl", root.Name.ToString());
                Assert.Equal("gridMain", (string)root.Element(Wpf + "Grid").Attribute("Name"));
                // The labels must appear in this document order, away before home.
                Assert.Equal(new[] { "teamAway", "scoreAway", "scoreHome", "teamHome" },
                    root.Descendants(Wpf + "Label").Select(l => (string)l.Attribute("Name")));
            }
        }

        [Fact]
        public void AUserLayoutComesAfterTheBuiltInOnesAndAMissingFileGivesNull()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<UserControl/>");
            ScoreboardLayout user = new ScoreboardLayout() { Name = "Mine", Filename = file, Sport = SportType.Soccer };
            // Kept so it can be put back in finally, since UserLayouts is static.
            List<ScoreboardLayout> saved = SettingsController.UserLayouts;
            MemoryAppender log = new MemoryAppender();
            SettingsController.UserLayouts = new List<ScoreboardLayout>() { user };
            try
            {
                ServerCache.ReloadAllScoreboards();
                Assert.Same(user, ServerCache.AllLayouts.Last());
                Assert.Equal("<UserControl/>", user.GetXAML());

                // The file is removed before the second read, so GetXAML must reread it each time
                // and return null, with an error logged, rather than throw.
                File.Delete(file);
                BasicConfigurator.Configure(log);
                Assert.Null(user.GetXAML());
                Assert.Contains(log.GetEvents(), e => e.Level == Level.Error && e.LoggerName == typeof(ScoreboardLayout).FullName);
            }
            finally
            {
                // File.Delete does not throw when the file is already gone, so this covers both
                // the passing and the failing path.
                File.Delete(file);
                SettingsController.UserLayouts = saved;
                ((Hierarchy)LogManager.GetRepository()).Root.RemoveAppender(log);
            }
        }
    }
}
