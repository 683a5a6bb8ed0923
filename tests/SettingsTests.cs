/*
 * Covers SettingsController's static settings and how they persist. The tests check a full save
 * and load round trip, using reflection over every public property, and the defaults when the file
 * is absent. They also check logged failures on broken XML, the server profile with the window
 * placement, output file naming, and the program start picking up the saved port.
 * TempSettingsFolder points the settings folders at a fresh temporary folder for the class, so the
 * tests read and write their own settings file. The controller is static, so each test first loads
 * or sets every value it later checks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Repository.Hierarchy;
using LiveScoreServer.Data;
using LiveScoreServer.Data.API_Server;
using LiveScoreServer.Data.AppConnector;
using LiveScoreServer.Data.AppConnector.Base;
using LiveScoreServer.Data.Settings;
using LiveScoreServer.GUI;
using Xunit;
using P = LiveScoreServer.Properties.Settings;
using S = LiveScoreServer.Data.Controllers.SettingsController;

namespace LiveScoreServer.Tests
{
    /// <summary>Mono's ApplicationData and LocalApplicationData (user.config) go to a temporary folder.</summary>
    public sealed class TempSettingsFolder : IDisposable
    {
        /// <summary>
        /// Environment variables that, per the class summary, decide where Mono puts
        /// ApplicationData and LocalApplicationData.
        /// </summary>
        private static readonly string[] Names = { "XDG_CONFIG_HOME", "XDG_DATA_HOME" };
        /// <summary>
        /// Field initialisers run before the constructor body, so the old values are captured
        /// before they are overwritten.
        /// </summary>
        private readonly string[] saved = Names.Select(Environment.GetEnvironmentVariable).ToArray();
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public TempSettingsFolder()
        {
            foreach (string name in Names)
                Environment.SetEnvironmentVariable(name, folder);
        }

        /// <summary>
        /// Setting a variable back to null removes it again; the folder and the settings file in it
        /// are deleted recursively.
        /// </summary>
        public void Dispose()
        {
            for (int i = 0; i < Names.Length; i++)
                Environment.SetEnvironmentVariable(Names[i], saved[i]);
            Directory.Delete(folder, true);
        }
    }

    /// <summary>SettingsController's static state: every test touching it is here.</summary>
    public class SettingsTests : IClassFixture<TempSettingsFolder>
    {
        /// <summary>
        /// Where LoadSettings and SaveSettings keep the file; the tests delete or overwrite it to
        /// control what gets loaded.
        /// </summary>
        private static string SettingsFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LiveScoreSettings.xml");

        [Fact]
        public void EverySettingSurvivesSaveAndLoad()
        {
            // Loading an empty document sets every setting to its default, giving a known starting
            // point.
            S.LoadSettings(new XmlDocument());
            // Flips every writable bool and gives every string a value with ?, &, < and >, so
            // values must be escaped to survive the XML file.
            foreach (PropertyInfo p in typeof(S).GetProperties().Where(p => p.CanWrite))
            {
                if (p.PropertyType == typeof(bool))
                    p.SetValue(null, !(bool)p.GetValue(null));
                if (p.PropertyType == typeof(string))
                    p.SetValue(null, p.Name + "?a=1&b=<2>");
            }
            // The remaining types are set by hand, each to something other than its default.
            S.ControlMode = RemoteControlMode.ReadOnly;
            S.SelectedScoreboard = 3;
            S.ColorBackground = Color.FromArgb(16, 32, 48);
            S.AppConnectTemplates = new List<AppConnectTemplate> { new AppConnectTemplate { Event = AppConnectEvent.GameEnded, Sport = SportType.Rugby, Text = "Final & <out>" } };
            S.UserLayouts = new[] { SportType.American_Football, SportType.Basketball, SportType.Gaelic_Sports }
                .Select(s => new ScoreboardLayout { Name = s + "!", Filename = s + ".xaml", Sport = s }).ToList();
            S.Daktronics = new DaktronicsSettings { Enabled = true };
            S.NDI = new NDISettings { Enabled = true };
            S.StatCrew = new StatCrewSettings { Enabled = true, InputType = 1, Filename = "a.xml", FileURL = "http://s/a.xml?x=1&y=2", ImportInterval = 30 };
            // The snapshot is taken before saving, so it reflects what was set, not what was
            // written.
            Dictionary<string, string> saved = Snapshot();
            Assert.True(S.SaveSettings());

            S.LoadSettings(new XmlDocument());
            // Daktronics and NDI are reset by hand here so that the defaults snapshot holds fresh
            // objects for them.
            S.Daktronics = new DaktronicsSettings();
            S.NDI = new NDISettings();
            Dictionary<string, string> defaults = Snapshot();
            // Every property must differ from its default; otherwise the reload below could pass
            // without the value ever being saved.
            Assert.All(saved.Keys, key => Assert.NotEqual(saved[key], defaults[key]));

            // Without an argument, the settings are read back from the saved file.
            S.LoadSettings();
            Assert.Equal(saved, Snapshot());
        }

        [Fact]
        public void NoSettingsFileGivesTheDefaultsAndBlankTemplates()
        {
            // With no file, LoadSettings must overwrite the in-memory "1" with the default port.
            File.Delete(SettingsFile);
            S.ServerPort = "1";
            S.LoadSettings();
            Assert.Equal("43350", S.ServerPort);
            Assert.Equal(RemoteControlMode.FullControl, S.ControlMode);
            Assert.True(S.AnimationsEnabled);
            Assert.Equal(Color.FromArgb(59, 86, 165).ToArgb(), S.ColorBackground.ToArgb());
            // Eighteen blank templates are created when none are loaded.
            Assert.Equal(18, S.AppConnectTemplates.Count);
        }

        [Fact]
        public void BrokenSettingsAreLoggedAndLoadingGoesOn()
        {
            MemoryAppender log = new MemoryAppender();
            BasicConfigurator.Configure(log);
            try
            {
                // Truncated XML cannot be parsed, so the first error is logged.
                File.WriteAllText(SettingsFile, "<Livescore><Server><Port>4");
                S.LoadSettings();

                // A Scoreboard element with no content fails as a user layout, while the other
                // settings still load as defaults.
                File.WriteAllText(SettingsFile, "<Livescore><Scoreboards><Scoreboard /></Scoreboards></Livescore>");
                S.LoadSettings();
                Assert.Equal("43350", S.ServerPort);
                Assert.Empty(S.UserLayouts);
                Assert.Equal(18, S.AppConnectTemplates.Count);

                // Exactly these two errors, in this order, from the logger whose name ends in
                // SettingsController.
                Assert.Equal(new[] { "Failed to load XML settings file.", "Failed loading custom user layouts." },
                    log.GetEvents().Where(e => e.Level == Level.Error && e.LoggerName.EndsWith("SettingsController")).Select(e => e.RenderedMessage));
            }
            finally
            {
                ((Hierarchy)LogManager.GetRepository()).Root.RemoveAppender(log);
            }
        }

        [Fact]
        public void ProfileRestoresServerAndPlacement()
        {
            // Application settings that hold the scoreboard's position and zoom.
            P placement = P.Default;
            S.ServerPort = "43100"; S.ServerPassword = "pw"; S.ControlMode = RemoteControlMode.Disabled;
            S.AnimationsEnabled = true; S.ColorBackground = Color.FromArgb(1, 2, 3);
            placement.scoreboard_pos_x = 12; placement.scoreboard_pos_y = 34;
            // ZoomFactor is set first and must survive Reload dropping the unsaved change to
            // scoreboard_zoom.
            ScoreboardTranslationController.ZoomFactor = 150;
            placement.scoreboard_zoom = 1;
            placement.Reload();
            Assert.Equal(150, ScoreboardTranslationController.ZoomFactor);

            XmlDocument profile = new XmlDocument();
            // GetProfileXML gives a fragment, so it is wrapped in one Server element to be parsed.
            profile.LoadXml("<Server>" + S.GetProfileXML() + "</Server>");
            string saved = ProfileValues();
            // Every profile value is changed and the placement reset, so the load has to restore
            // them all.
            S.ServerPort = S.ServerPassword = "";
            S.ControlMode = RemoteControlMode.FullControl;
            S.AnimationsEnabled = false;
            S.ColorBackground = Color.Red;
            placement.Reset();
            Assert.True(S.LoadProfileXML(profile.DocumentElement));
            Assert.Equal(saved, ProfileValues());

            // A profile with only the password and mode, and without the port and the rest, makes
            // LoadProfileXML return false.
            profile.LoadXml("<Server><Password>pw</Password><RemoteControl><Mode>1</Mode></RemoteControl></Server>");
            Assert.False(S.LoadProfileXML(profile.DocumentElement));
        }

        [Fact]
        public void OutputFileNamesGetTheirExtensionOrTheDefault()
        {
            S.OutputImagePath = "/out";
            S.OutputImageFilename = "Final";
            // The image name gets .jpg and is joined to the folder.
            Assert.Equal(Path.Combine("/out", "Final.jpg"), S.OutputImageFilenameFull);
            S.OutputImagePath = "";
            S.OutputImageFilename = "";
            S.XmlOutputFile = ".xml";
            S.TextOutputFile = "scores.TXT";
            // Empty or bare-extension names fall back to LiveScore with the default extension;
            // scores.TXT gets .txt added because the existing extension is matched by case.
            Assert.Equal(new[] { "LiveScore.jpg", "LiveScore.xml", "scores.TXT.txt" }, new[] { S.OutputImageFilenameFull, S.XmlOutputFile, S.TextOutputFile });
        }

        [Fact]
        public void TheStartListensOnTheSavedPort()
        {
            int port = TestClient.FreePort();
            // Defaults first, then only the port is changed and saved.
            S.LoadSettings(new XmlDocument());
            S.ServerPort = port.ToString();
            Assert.True(S.SaveSettings());
            // The in-memory port is spoiled, so a client can only connect if Start reads the saved
            // file.
            S.ServerPort = "1";
            try
            {
                // A lower-case sport name is accepted, and Start returns 0 on success.
                Assert.Equal(0, Program.Start(new[] { "tennis" }));
                using (TestClient client = new TestClient(port))
                    Assert.Equal("TennisState", (string)client.Receive()["Command"]);
            }
            finally
            {
                TennisServerController.Stop();
            }
        }

        /// <summary>SettingsController's public properties, as text.</summary>
        private static Dictionary<string, string> Snapshot()
        {
            // Every public static property, keyed by name, so the tests above can compare
            // dictionaries key by key.
            return typeof(S).GetProperties().ToDictionary(p => p.Name, p => Describe(p.GetValue(null)));
        }

        private static string Describe(object value)
        {
            // Colours compare by ARGB value, since a named colour and a built colour with the same
            // value are not equal as Color.
            if (value is Color color)
                return color.ToArgb().ToString();
            // Lists of reference-type items match here; a string is IEnumerable<char>, not
            // IEnumerable<object>, so it falls through to the next check.
            if (value is IEnumerable<object> items)
                return string.Join(";", items.Select(Describe));
            if (value is string || value.GetType().IsPrimitive || value.GetType().IsEnum)
                return value.ToString();
            // Any other object is described by its own public properties, comma-joined and
            // recursive, e.g. a ScoreboardLayout becomes the texts of properties such as Name,
            // Filename and Sport.
            return string.Join(",", value.GetType().GetProperties().Select(p => Describe(p.GetValue(value))));
        }

        private static string ProfileValues()
        {
            // Server values and placement settings are joined into one string so a single assert
            // compares them all.
            return string.Join(",", S.ServerPort, S.ServerPassword, S.ControlMode, S.AnimationsEnabled, S.ColorBackground.ToArgb(),
                P.Default.scoreboard_pos_x, P.Default.scoreboard_pos_y, P.Default.scoreboard_zoom);
        }
    }
}
