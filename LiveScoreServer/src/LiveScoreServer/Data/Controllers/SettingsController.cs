/*
 * Holds the server's settings in static fields and persists them as a single XML file,
 * LiveScoreSettings.xml, in the user's application-data folder. SaveSettings concatenates every
 * value into a Livescore document. It uses GetProfileXML for the Server block and the Daktronics,
 * StatCrew and NDI objects for their own blocks, then overwrites the file. LoadSettings reads that
 * file back through XMLHelper lookups and node extension methods, applies fallbacks for missing
 * values, and hands the integration blocks to the objects' LoadXML. Most booleans are stored as 0
 * or 1 and enums as integer codes, so each loader must read an element with the encoding the saver
 * wrote. The file-name getters normalise their stored names in place each time they are read.
 */
using log4net;
using LiveScoreServer.Data.AppConnector;
using LiveScoreServer.Data.AppConnector.Base;
using LiveScoreServer.Data.Settings;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security;
using System.Text;
using System.Windows.Media;
using System.Xml;
using LiveScoreServer.GUI;
using Color = System.Drawing.Color;
using Brush = System.Windows.Media.Brush;

namespace LiveScoreServer.Data.Controllers {
    /// <summary>
    /// Every member is static, so there is one settings state per process, and every reader and
    /// writer works directly on these shared fields.
    /// </summary>
    public class SettingsController {
        private static ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// If allowed to send data to Google Analytics
        /// </summary>
        private static bool googleAnalytics = true;

        /// <summary>
        /// Server remote control mode
        /// </summary>
        private static int controlMode = (int)RemoteControlMode.FullControl;

        /// <summary>
        /// Saved as a separate top-level Scoreboard/Selected element, apart from the Scoreboard
        /// block that GetProfileXML writes inside Server.
        /// </summary>
        private static int selectedScoreboard = 0;

        /// <summary>
        /// Kept as a string. LoadSettings puts this same value back when the loaded port is null or
        /// empty.
        /// </summary>
        private static string serverPort = "43350";
        private static string serverPassword = string.Empty;

        /// <summary>
        /// All three are saved in one ImageSelector element: imagePath1 as Path, imagePathHome as
        /// ImageHome and imagePathAway as ImageAway.
        /// </summary>
        private static string imagePath1 = string.Empty;
        private static string imagePathAway = string.Empty;
        private static string imagePathHome = string.Empty;

        /// <summary>
        /// Starts false, but when the Animations element is missing, LoadSettings asks XMLHelper
        /// for true as the default.
        /// </summary>
        private static bool animationsEnabled = false;

        private static bool keyboardInput = false;

        private static bool SFTPserver = false;
        
        /// <summary>
        /// Holds the default Color value (Color.Empty) until a load assigns it. Both loaders fall
        /// back to RGB 59, 86, 165 when the Background element is absent.
        /// </summary>
        private static Color backgroundColor;

        #region ImageOutput

        /// <summary>
        /// Enable the image output
        /// </summary>
        private static bool imageOutputEnabled = false;

        /// <summary>
        /// Directory to save image/*.jpeg output file
        /// </summary>
        private static string imageOutputPath = "";

        /// <summary>
        /// Raw stored name. SaveSettings writes this field as it stands, while OutputImageFilename
        /// normalises it only when read.
        /// </summary>
        private static string imageOutputFilename = "LiveScore.jpg";

        public static bool OutputImageEnabled { get => imageOutputEnabled; set => imageOutputEnabled = value; }
        public static string OutputImagePath { get => imageOutputPath; set => imageOutputPath = value; }

        public static string OutputImageFilename {
            // Normalises the stored name and writes the result back to the field. Null, empty or
            // exactly ".jpg" becomes LiveScore.jpg, and any other name not ending in .jpg gets
            // .jpg appended, so "final" becomes "final.jpg".
            get {
                string defaultName = "LiveScore.jpg";
                if (string.IsNullOrEmpty(imageOutputFilename))
                    imageOutputFilename = defaultName;
                if(imageOutputFilename.Equals(".jpg"))
                    imageOutputFilename = defaultName;
                // EndsWith here is case-sensitive, so "final.JPG" does not match and becomes
                // "final.JPG.jpg".
                if(!imageOutputFilename.EndsWith(".jpg"))
                    imageOutputFilename += ".jpg";
                return imageOutputFilename;
            }
            set {
                imageOutputFilename = value;
            }
        }
        public static string OutputImageFilenameFull {
            get {
                // When OutputImagePath is empty, Path.Combine returns just the file name, which
                // file operations then resolve against the current directory.
                return Path.Combine(OutputImagePath, OutputImageFilename);
            }
        }
        #endregion

        #region XMLOutput

        /// <summary>
        /// Raw values as loaded. XmlOutputFile normalises xmlOutputFile only when read, and
        /// SaveSettings persists the raw field.
        /// </summary>
        private static bool xmlOutputEnabled = false;
        private static string xmlOutputFile = "";
        private static string xmlOutputPath = "";
        private static string xmlOutputPrefix = "";

        /// <summary>
        /// If to create .xml output files
        /// </summary>
        public static bool XMLOutputEnabled {
            get { return xmlOutputEnabled; }
            set { xmlOutputEnabled = value; }
        }
        public static string XmlOutputFile {
            // Same rule as OutputImageFilename, with LiveScore.xml as the default and .xml as the
            // required ending. For example, "scores" becomes "scores.xml" and is stored back into
            // the field.
            get {
                string defaultName = "LiveScore.xml";
                if (string.IsNullOrEmpty(xmlOutputFile))
                    xmlOutputFile = defaultName;
                if (xmlOutputFile.Equals(".xml"))
                    xmlOutputFile = defaultName;
                if (!xmlOutputFile.EndsWith(".xml"))
                    xmlOutputFile += ".xml";
                return xmlOutputFile;
            }
            set { xmlOutputFile = value; }
        }
        /// <summary>
        /// Directory to save .XML output file
        /// </summary>
        public static string XmlOutputPath {
            get { return xmlOutputPath; }
            set { xmlOutputPath = value; }
        }

        /// <summary>
        /// Prefix in the .XML output file names
        /// </summary>
        public static string XmlOutputPrefix {
            get { return xmlOutputPrefix; }
            set { xmlOutputPrefix = value; }
        }

        #endregion

        #region TextOutput

        /// <summary>
        /// Raw values as loaded. TextOutputFile normalises textOutputFile only when read, and
        /// SaveSettings persists the raw field.
        /// </summary>
        private static bool textOutputEnabled = false;
        private static string textOutputFile = "";
        private static string textOutputPath = "";
        private static string textOutputPrefix = "";

        /// <summary>
        /// If to create .TXT output files
        /// </summary>
        public static bool TextOutputEnabled {
            get { return textOutputEnabled; }
            set { textOutputEnabled = value; }
        }

        /// <summary>
        /// Directory to save .TXT output file
        /// </summary>
        public static string TextOutputPath {
            get { return textOutputPath; }
            set { textOutputPath = value; }
        }
        public static string TextOutputFile {
            // Same rule as the other output names, with LiveScore.txt as the default. For example,
            // "board" becomes "board.txt", and ".txt" alone becomes LiveScore.txt.
            get {
                string defaultName = "LiveScore.txt";
                if (string.IsNullOrEmpty(textOutputFile))
                    textOutputFile = defaultName;
                if (textOutputFile.Equals(".txt"))
                    textOutputFile = defaultName;
                if (!textOutputFile.EndsWith(".txt"))
                    textOutputFile += ".txt";
                return textOutputFile;
            }
            set { textOutputFile = value; }
        }

        /// <summary>
        /// Prefix in the .TXT output file names
        /// </summary>
        public static string TextOutputPrefix {
            get { return textOutputPrefix; }
            set { textOutputPrefix = value; }
        }

        #endregion

        public static bool GoogleAnalyticsActive {
            // Saved as 1 or 0. A file without the GoogleAnalytics element loads as true, matching
            // the initialiser.
            get { return googleAnalytics; }
            set { googleAnalytics = value; }
        }
        /// <summary>
        /// Server remote control mode
        /// </summary>
        public static RemoteControlMode ControlMode {
            // The stored integer is cast without validation, so a saved mode outside the enum's
            // defined values reads back as an undefined RemoteControlMode. The initialiser value
            // is FullControl.
            get { return (RemoteControlMode)controlMode; }
            // GetProfileXML writes this integer to Server/RemoteControl/Mode, and both loaders
            // read it back as an integer.
            set { controlMode = (int)value; }
        }
        /// <summary>
        /// Keyboard input based on hot keys
        /// </summary>
        public static bool KeyboardInputEnabled {
            // Saved under KeyboardInput/Enabled as 1 or 0 and read with XMLHelper.GetBoolean, with
            // false as the default.
            get { return keyboardInput; }
            set { keyboardInput = value; }
        }
        public static int SelectedScoreboard { get => selectedScoreboard; set => selectedScoreboard = value; }
        public static bool AnimationsEnabled { get => animationsEnabled; set => animationsEnabled = value; }

        /// <summary>
        /// LoadSettings assigns a new list here instead of clearing this one, so a reference taken
        /// earlier through UserLayouts keeps the old contents.
        /// </summary>
        private static List<ScoreboardLayout> userLayouts = new List<ScoreboardLayout>();

        /// <summary>
        /// SaveSettings iterates whichever list is current when it runs, including one assigned
        /// through this setter.
        /// </summary>
        public static List<ScoreboardLayout> UserLayouts { get => userLayouts; set => userLayouts = value; }

        public static bool SFTP { get => SFTPserver; set => SFTPserver = value; }

        public static string ServerPort { get => serverPort; set => serverPort = value; }
        public static string ServerPassword { get => serverPassword; set => serverPassword = value; }

        /// <summary>
        /// These three objects are created once and updated in place through their LoadXML methods.
        /// For NDI and Daktronics, a block missing from the file leaves the object's current values
        /// unchanged.
        /// </summary>
        private static DaktronicsSettings daktronics = new DaktronicsSettings();
        private static StatCrewSettings statCrew = new StatCrewSettings();
        private static NDISettings ndi = new NDISettings();

        /// <summary>
        /// Daktronics Integration Settings
        /// </summary>
        public static DaktronicsSettings Daktronics { get => daktronics; set => daktronics = value; }
        public static StatCrewSettings StatCrew { get => statCrew; set => statCrew = value; }
        public static NDISettings NDI { get => ndi; set => ndi = value; }

        private static bool twitterEnabled = false;
        private static string twitterAccount = "";

        private static string twitterAccessToken = "";
        private static string twitterAccessTokenSecret = "";

        public static bool TwitterEnabled { get => twitterEnabled; set => twitterEnabled = value; }
        public static string TwitterAccount { get => twitterAccount; set => twitterAccount = value; }
        public static string TwitterAccessToken { get => twitterAccessToken; set => twitterAccessToken = value; }
        public static string TwitterAccessTokenSecret { get => twitterAccessTokenSecret; set => twitterAccessTokenSecret = value; }

        private static bool facebookEnabled = false;
        private static string facebookAccessToken = "";
        private static string facebookName = "";

        private static bool facebookPostToPage = false;
        private static string facebookPageID = "";

        public static bool FacebookEnabled { get => facebookEnabled; set => facebookEnabled = value; }
        public static string FacebookAccessToken { get => facebookAccessToken; set => facebookAccessToken = value; }
        public static string FacebookName { get => facebookName; set => facebookName = value; }
        public static bool FacebookPostToPage { get => facebookPostToPage; set => facebookPostToPage = value; }
        public static string FacebookPageID { get => facebookPageID; set => facebookPageID = value; }

        private static bool webhookEnabled = false;
        private static string webhookURL = "";
        private static bool webhookIsPost = false;

        public static bool WebhookEnabled { get => webhookEnabled; set => webhookEnabled = value; }
        public static string WebhookURL { get => webhookURL; set => webhookURL = value; }
        public static bool WebhookIsPost { get => webhookIsPost; set => webhookIsPost = value; }

        /// <summary>
        /// Replaced by a fresh list on each LoadSettings. If the file held no templates, the list
        /// is then filled with the defaults from PrepareBlankAppConnectTemplates.
        /// </summary>
        private static List<AppConnectTemplate> appConnectTemplates = new List<AppConnectTemplate>();

        public static List<AppConnectTemplate> AppConnectTemplates { get => appConnectTemplates; set => appConnectTemplates = value; }
        
        public static string ImagePath1 { get => imagePath1; set => imagePath1 = value; }
        public static string ImagePathAway { get => imagePathAway; set => imagePathAway = value; }
        public static string ImagePathHome { get => imagePathHome; set => imagePathHome = value; }

        /// <summary>
        /// LoadSettings assigns the background through this property, while LoadProfileXML writes
        /// the field directly.
        /// </summary>
        public static Color ColorBackground { get => backgroundColor; set => backgroundColor = value; }

        static string XMLFile {
            get {
                // The file sits directly in the roaming application-data folder, beside the
                // LiveScoreServer directory that PrepareSettingsDirectory creates rather than
                // inside it.
                return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "LiveScoreSettings.xml");
            }
        }

        public static bool PrepareSettingsDirectory() {
            try {
                //Check settings exists every time
                string SettingsDirectory = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "LiveScoreServer");
                // The ScoreboardLayouts subfolder is created only together with a missing
                // LiveScoreServer folder. An existing LiveScoreServer folder is left as it is,
                // whatever it contains.
                if (!Directory.Exists(SettingsDirectory)) {
                    //Create LiveScoreServer directory
                    Directory.CreateDirectory(SettingsDirectory);

                    //Create LiveScoreServer/ScoreboardLayouts directory
                    string ScoreboardLayoutsDirectory = Path.Combine(SettingsDirectory,"ScoreboardLayouts");
                    // CreateDirectory would also create any missing parent folders on its own, so
                    // this call does not depend on the one before it.
                    Directory.CreateDirectory(ScoreboardLayoutsDirectory);
                }
                return true;
            }
            catch (Exception e) {
                // No exception leaves this method; a failure is logged and reported only through
                // the false result.
                log.Error("Failed preparing the SettingsDirectory." ,e);
                return false;
            }
        }

        /// <summary>
        /// Returns true once the file is written. The whole document is built in memory first, so a
        /// failure while composing it leaves the existing file untouched; only the write near the
        /// end replaces it.
        /// </summary>
        public static bool SaveSettings() {
            try {
                log.Debug("Saving settings...");
                // Values are appended in a fixed nesting, a Livescore root with one child element
                // per feature, and LoadSettings addresses each one by its path under that root.
                StringBuilder content = new StringBuilder();
                // Text values are XML-escaped, so a path, token or template text containing
                // characters such as "<" or "&" reads back as it was written.
                content.AppendFormat("<Livescore>");
                //Google Analytics
                content.AppendFormat("<GoogleAnalytics>{0}</GoogleAnalytics>", Convert.ToInt32(googleAnalytics));
                //Server
                content.Append(
                    $"<Server>" +
                    $"{GetProfileXML()}" +
                    $"</Server>");
                //SFTP
                content.AppendFormat($"<SFTP>");
                // Unlike the other flags, this one goes through bool.ToString, so the file holds
                // True or False rather than 1 or 0.
                content.AppendFormat($"<Enabled>{SFTPserver.ToString()}</Enabled>");
                content.AppendFormat($"</SFTP>");
                //Keyboard Input
                content.AppendFormat($"<KeyboardInput>");
                // Booleans from here on are written through Convert.ToInt32, so true gives
                // <Enabled>1</Enabled> and false gives <Enabled>0</Enabled>.
                content.AppendFormat($"<Enabled>{Convert.ToInt32(keyboardInput)}</Enabled>");
                content.AppendFormat($"</KeyboardInput>");
                //Image Output
                content.AppendFormat($"<ImageOutput>");
                content.AppendFormat($"<Enabled>{Convert.ToInt32(imageOutputEnabled)}</Enabled>");
                content.AppendFormat("<Path>{0}</Path>", SecurityElement.Escape(imageOutputPath));
                // The raw field is written, not OutputImageFilename, so a name the getter has not
                // yet normalised is saved exactly as it was set.
                content.AppendFormat("<Filename>{0}</Filename>", SecurityElement.Escape(imageOutputFilename));
                content.AppendFormat($"</ImageOutput>");
                //XML Output
                content.AppendFormat($"<XMLOutput>");
                content.AppendFormat($"<Enabled>{Convert.ToInt32(xmlOutputEnabled)}</Enabled>");
                content.AppendFormat("<Path>{0}</Path>", SecurityElement.Escape(xmlOutputPath));
                // The raw xmlOutputFile is written, so normalisation happens only if XmlOutputFile
                // has been read before saving.
                content.AppendFormat("<Filename>{0}</Filename>", SecurityElement.Escape(xmlOutputFile));
                content.AppendFormat("<Prefix>{0}</Prefix>", SecurityElement.Escape(xmlOutputPrefix));
                content.AppendFormat($"</XMLOutput>");
                //Text Output
                content.AppendFormat($"<TextOutput>");
                content.AppendFormat($"<Enabled>{Convert.ToInt32(textOutputEnabled)}</Enabled>");
                content.AppendFormat("<Path>{0}</Path>", SecurityElement.Escape(textOutputPath));
                // The raw textOutputFile is written, with the same condition as the XML name
                // above.
                content.AppendFormat("<Filename>{0}</Filename>", SecurityElement.Escape(textOutputFile));
                content.AppendFormat("<Prefix>{0}</Prefix>", SecurityElement.Escape(textOutputPrefix));
                content.AppendFormat($"</TextOutput>");
                //Twitter
                content.AppendFormat($"<Twitter>");
                content.AppendFormat($"<Enabled>{Convert.ToInt32(twitterEnabled)}</Enabled>");
                content.AppendFormat("<Account>{0}</Account>", SecurityElement.Escape(twitterAccount));
                content.AppendFormat("<AccessToken>{0}</AccessToken>", SecurityElement.Escape(twitterAccessToken));
                content.AppendFormat("<AccessTokenSecret>{0}</AccessTokenSecret>", SecurityElement.Escape(twitterAccessTokenSecret));
                content.AppendFormat($"</Twitter>");
                //Facebook
                content.AppendFormat($"<Facebook>");
                content.AppendFormat($"<Enabled>{Convert.ToInt32(facebookEnabled)}</Enabled>");
                content.AppendFormat("<AccessToken>{0}</AccessToken>", SecurityElement.Escape(facebookAccessToken));
                content.AppendFormat("<Name>{0}</Name>", SecurityElement.Escape(facebookName));
                // PostToPage is stored as 1 or 0, like the Enabled flag beside it.
                content.AppendFormat($"<PostToPage>{Convert.ToInt32(facebookPostToPage)}</PostToPage>");
                content.AppendFormat("<PageID>{0}</PageID>", SecurityElement.Escape(facebookPageID));
                content.AppendFormat($"</Facebook>");
                //Webhook
                content.AppendFormat($"<Webhook>");
                content.AppendFormat($"<Enabled>{Convert.ToInt32(webhookEnabled)}</Enabled>");
                content.AppendFormat("<URL>{0}</URL>", SecurityElement.Escape(webhookURL));
                // IsPost is stored as 1 or 0, and LoadSettings treats any nonzero value as true.
                content.AppendFormat($"<IsPost>{Convert.ToInt32(webhookIsPost)}</IsPost>");
                content.AppendFormat($"</Webhook>");
                //App Connect
                content.AppendFormat($"<AppConnect>");
                // Templates are written in list order. Event and Sport hold the enums' integer
                // values, which LoadAppTemplates casts straight back.
                foreach (var template in appConnectTemplates) {
                    content.AppendFormat($"<Template>");
                    content.AppendFormat($"<Event>{ (int)template.Event}</Event>");
                    content.AppendFormat($"<Sport>{(int)template.Sport}</Sport>");
                    content.AppendFormat("<Text>{0}</Text>", SecurityElement.Escape(template.Text));
                    content.AppendFormat($"</Template>");
                }
                content.AppendFormat($"</AppConnect>");
                //Scoreboards Node
                content.AppendFormat($"<Scoreboards>");
                // Each layout is written with a sport code from 1 to 9, and LoadUserLayouts maps
                // that code back to a SportType.
                foreach (ScoreboardLayout layout in userLayouts) {
                    int sportID = 1;
                    switch (layout.Sport) {
                        // The default label shares the American_Football case, so any sport
                        // outside the nine listed is saved as 1 and reloads as American_Football.
                        default:
                        case SportType.American_Football:
                            sportID = 1;
                            break;
                        case SportType.Basketball:
                            sportID = 2;
                            break;
                        case SportType.Cricket:
                            sportID = 3;
                            break;
                        case SportType.Soccer:
                            // Example: a Soccer layout is saved with <Sport>4</Sport>. On load, 4
                            // minus 1 gives "3", which maps back to Soccer.
                            sportID = 4;
                            break;
                        case SportType.Volleyball:
                            sportID = 5;
                            break;
                        case SportType.Field_Hockey:
                            sportID = 6;
                            break;
                        case SportType.Lacrosse:
                            sportID = 7;
                            break;
                        case SportType.Tennis:
                            sportID = 8;
                            break;
                        case SportType.Gaelic_Sports:
                            sportID = 9;
                            break;
                    }
                    content.AppendFormat($"<Scoreboard>");
                    content.AppendFormat("<Name>{0}</Name>", SecurityElement.Escape(layout.Name));
                    // This is the mapped code, not the enum's integer value, unlike the AppConnect
                    // templates above.
                    content.AppendFormat($"<Sport>{sportID}</Sport>");
                    content.AppendFormat("<Filename>{0}</Filename>", SecurityElement.Escape(layout.Filename));
                    content.AppendFormat($"</Scoreboard>");
                }
                content.AppendFormat($"</Scoreboards>");
                // This top-level Scoreboard element is separate from the Scoreboards list and from
                // the Scoreboard block inside Server, and it is what "Scoreboard/Selected"
                // resolves to on load.
                content.AppendFormat($"<Scoreboard><Selected>{selectedScoreboard}</Selected></Scoreboard>");
                // Format slots 0, 1 and 2 are imagePath1, imagePathHome and imagePathAway,
                // matching the element names ImageSelector/Path, ImageHome and ImageAway that
                // LoadSettings reads.
                content.AppendFormat("<ImageSelector><Path>{0}</Path><ImageHome>{1}</ImageHome><ImageAway>{2}</ImageAway></ImageSelector>", SecurityElement.Escape(imagePath1), SecurityElement.Escape(imagePathHome), SecurityElement.Escape(imagePathAway));
                // Each integration object supplies its own inner XML, which is wrapped without
                // escaping. LoadSettings looks for these blocks at Livescore/Daktronics,
                // Livescore/StatCrew and Livescore/NDI.
                content.AppendFormat($"<Daktronics>" + Daktronics.GetXML() +"</Daktronics>");
                content.Append($"<StatCrew>" + StatCrew.GetXML() +"</StatCrew>");
                content.AppendFormat($"<NDI>" + NDI.GetXML() +"</NDI>");
                content.AppendFormat($"</Livescore>");

                // StreamWriter with a path creates the file or overwrites it, using UTF-8 without
                // a byte-order mark. No XML declaration is written, so the Livescore element is
                // the document's first node.
                StreamWriter sw = new StreamWriter(XMLFile);
                sw.WriteLine(content.ToString());
                sw.Close();

                log.Debug("...Settings saved.");
                return true;
            }
            catch(Exception e) {
                log.Error("Failed when trying to save settings.",e);
                // The failure is logged and also shown in a DevExpress message box, which blocks
                // the calling thread until it is dismissed.
                DevExpress.XtraEditors.XtraMessageBox.Show("Failed to save, error happened: " + e.Message);
                return false;
            }
        }
        
        /// <summary>
        /// Loads settings from the settings file
        /// </summary>
        public static void LoadSettings() {
            // A file that exists but fails to parse throws inside doc.Load and is logged below
            // before any setting is touched.
            try {
                if (File.Exists(XMLFile)) {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(XMLFile);
                    LoadSettings(doc);
                }
                else {
                    log.Warn("No settings file found, using defaults");
                    // With no file, an empty XmlDocument goes through the same overload, so each
                    // value comes from what the helpers return for a missing path and from the
                    // fallbacks inside that overload.
                    LoadSettings(new XmlDocument());
                }
            }
            catch (Exception e) {
                log.Error("Failed to load XML settings file.", e);
            }
        }

        /// <summary>
        /// Steps run in a fixed order inside one try. An exception at any step skips every later
        /// one, including the template defaults and the port fallback, while values assigned before
        /// it stay.
        /// </summary>
        public static void LoadSettings(XmlDocument doc) {
            try {
                log.Debug("Loading settings...");
                if(doc == null) {
                    log.Error("Null XML Input!");
                    return;
                }
                // FirstChild is the document's first node. For a file written by SaveSettings,
                // that is the Livescore element, because no declaration precedes it.
                XmlNode root = doc.FirstChild;

                googleAnalytics = root.GetBoolean("GoogleAnalytics", true);

                // XMLHelper takes its document paths under the root element, as the root-based
                // GetBoolean calls do.
                controlMode = XMLHelper.GetInt32("Server/RemoteControl/Mode", doc, (int)RemoteControlMode.FullControl);
                // "Scoreboard/Selected" resolves to the top-level element SaveSettings writes, not
                // to the Scoreboard block inside Server.
                selectedScoreboard = XMLHelper.GetInt32("Scoreboard/Selected", doc);

                // This may come back null or empty; the check near the end of this method turns
                // that into the default port.
                serverPort = XMLHelper.GetString("Server/Port", doc);
                serverPassword = XMLHelper.GetString("Server/Password", doc);

                // The true default here differs from the field's false initialiser, so a file
                // written before animations existed enables them.
                animationsEnabled = XMLHelper.GetBoolean("Server/Animations/Enabled", doc, true);

                // Read with the node extension rather than XMLHelper; SaveSettings stores this
                // value as True or False.
                SFTPserver = root.GetBoolean("SFTP/Enabled", false);

                imagePath1 = XMLHelper.GetString("ImageSelector/Path", doc);
                imagePathHome = XMLHelper.GetString("ImageSelector/ImageHome", doc);
                imagePathAway = XMLHelper.GetString("ImageSelector/ImageAway", doc);

                // LoadUserLayouts logs any failure and returns an empty list, so a bad layout
                // entry does not stop the rest of this method.
                userLayouts = LoadUserLayouts("Scoreboards", doc);

                imageOutputEnabled = XMLHelper.GetBoolean("ImageOutput/Enabled", doc, false);
                imageOutputPath = XMLHelper.GetString("ImageOutput/Path", doc);
                // Assigned through the property setter, which stores the value as given. The .jpg
                // normalisation happens only when the getter next runs.
                OutputImageFilename = XMLHelper.GetString("ImageOutput/Filename", doc);

                xmlOutputEnabled = XMLHelper.GetBoolean("XMLOutput/Enabled", doc, false);
                xmlOutputPath = XMLHelper.GetString("XMLOutput/Path", doc);
                xmlOutputFile = XMLHelper.GetString("XMLOutput/Filename", doc);
                xmlOutputPrefix = XMLHelper.GetString("XMLOutput/Prefix", doc);

                textOutputEnabled = XMLHelper.GetBoolean("TextOutput/Enabled", doc, false);
                textOutputPath = XMLHelper.GetString("TextOutput/Path", doc);
                textOutputFile = XMLHelper.GetString("TextOutput/Filename", doc);
                textOutputPrefix = XMLHelper.GetString("TextOutput/Prefix", doc);

                // Enabled is stored as 1 or 0 and read as an integer, so Convert.ToBoolean turns
                // any nonzero value into true and a missing element, defaulting to 0, into false.
                twitterEnabled = Convert.ToBoolean( XMLHelper.GetInt32("Twitter/Enabled",doc,0));
                twitterAccount = XMLHelper.GetString("Twitter/Account",doc);

                twitterAccessToken = XMLHelper.GetString("Twitter/AccessToken", doc);
                twitterAccessTokenSecret = XMLHelper.GetString("Twitter/AccessTokenSecret", doc);

                facebookEnabled = Convert.ToBoolean(XMLHelper.GetInt32("Facebook/Enabled", doc, 0));
                facebookAccessToken = XMLHelper.GetString("Facebook/AccessToken", doc);
                facebookName = XMLHelper.GetString("Facebook/Name", doc);

                // Same integer-to-boolean reading as Enabled; the PageID is kept even when posting
                // to a page is off.
                facebookPostToPage = Convert.ToBoolean(XMLHelper.GetInt32("Facebook/PostToPage", doc, 0));
                facebookPageID = XMLHelper.GetString("Facebook/PageID", doc);

                webhookEnabled = Convert.ToBoolean(XMLHelper.GetInt32("Webhook/Enabled", doc, 0));
                webhookURL = XMLHelper.GetString("Webhook/URL", doc);
                // As with the other flags read through GetInt32, any nonzero value sets POST.
                webhookIsPost = Convert.ToBoolean(XMLHelper.GetInt32("Webhook/IsPost", doc, 0));
                
                // The path is resolved under the document element, that is
                // Livescore/Server/Appearance/Background, the element GetProfileXML writes inside
                // Server.
                ColorBackground = GetColor("Server/Appearance/Background", Color.FromArgb(59,86,165), doc);
                
                // This path starts at the document, so it only matches when the root element is
                // named Livescore.
                XmlNode NDIXmlNode = doc.SelectSingleNode("Livescore/NDI");
                if(NDIXmlNode != null) {
                    NDI.LoadXML(NDIXmlNode);
                }

                XmlNode DaktronicsXmlNode = doc.SelectSingleNode("Livescore/Daktronics");
                if(DaktronicsXmlNode != null) {
                    Daktronics.LoadXML(DaktronicsXmlNode);
                }

                // StatCrew reads its own block when one exists.
                XmlNode StatCrewXmlNode = doc.SelectSingleNode("Livescore/StatCrew");
                if(StatCrewXmlNode != null) {
                    StatCrew.LoadXML(StatCrewXmlNode);
                }
                else {
                    // Without a Livescore/StatCrew block, each field is set through helper lookups
                    // with explicit defaults: disabled, input type 0, and an import interval of
                    // 10.
                    StatCrew.Enabled = root.GetBoolean("StatCrew/Enabled", false);
                    StatCrew.InputType = XMLHelper.GetInt32("StatCrew/InputType",doc,0);
                    StatCrew.Filename = XMLHelper.GetString("StatCrew/FILE/Filename", doc);
                    StatCrew.FileURL = XMLHelper.GetString("StatCrew/FILE/URL/URL", doc);
                    StatCrew.ImportInterval = XMLHelper.GetInt32("StatCrew/FILE/URL/Interval", doc,10);
                }

                // Saved as 1 or 0 and read here as a boolean, with false as the default.
                keyboardInput = XMLHelper.GetBoolean("KeyboardInput/Enabled", doc, false);

                // LoadAppTemplates has no catch of its own, so a malformed template throws into
                // this method's catch and skips every step after it.
                appConnectTemplates = LoadAppTemplates("AppConnect",doc);
                if(AppConnectTemplates.Count <= 0) {
                    // This runs only when the file held no templates, so saved templates are never
                    // mixed with the defaults.
                    PrepareBlankAppConnectTemplates();
                }
                
                if (string.IsNullOrEmpty(serverPort))
                {
                    // Matches the field's initial value, so an empty or missing port always ends
                    // up as 43350 when the load completes.
                    serverPort = "43350";
                }
            }
            catch(Exception e) {
                // Values assigned before the failing step remain in effect, and later ones keep
                // whatever values they had before the call.
                log.Error("Failed to load XML settings file.", e);
            }
        }
        
        /// <summary>
        /// Produces only the inner content of the Server element, with no root of its own, so
        /// callers must wrap it as SaveSettings does with &lt;Server&gt;. LoadProfileXML reads the
        /// same shape.
        /// </summary>
        public static string GetProfileXML() {
            StringBuilder content = new StringBuilder();
            // Port and password are XML-escaped, while the remaining values are numbers or
            // converter output.
            content.AppendFormat("<Port>{0}</Port>", SecurityElement.Escape(serverPort));
            content.AppendFormat("<Password>{0}</Password>", SecurityElement.Escape(serverPassword));
            content.AppendFormat($"<RemoteControl>" +
                $"<Mode>{controlMode.ToString()}</Mode>" +
                $"</RemoteControl>");
            // Stored as 1 or 0. LoadProfileXML reads it back through Convert.ToInt32 and
            // Convert.ToBoolean.
            content.AppendFormat($"<Animations><Enabled>{Convert.ToInt32(animationsEnabled)}</Enabled></Animations>");
            content.AppendFormat($"<Appearance>");
            // GetColor parses this text back with ColorTranslator.FromHtml, so HexConverter's
            // output must stay in a form that parser accepts.
            content.AppendFormat($"<Background>{ColorController.HexConverter(backgroundColor)}</Background>");
            content.AppendFormat($"</Appearance>");
            content.AppendFormat($"<Scoreboard>");
            content.AppendFormat($"<Position>");
            // Position and zoom come from the application's Properties settings, not from this
            // class. Only LoadProfileXML writes them back; LoadSettings does not read them.
            content.AppendFormat($"<X>{Properties.Settings.Default.scoreboard_pos_x}</X>");
            content.AppendFormat($"<Y>{Properties.Settings.Default.scoreboard_pos_y}</Y>");
            content.AppendFormat($"</Position>");
            content.AppendFormat($"<Zoom>{Properties.Settings.Default.scoreboard_zoom}</Zoom>");
            content.AppendFormat($"</Scoreboard>");
            return content.ToString();
        }

        /// <summary>
        /// Expects a node shaped like GetProfileXML's output, with paths relative to it. A missing
        /// Port, Password, RemoteControl/Mode or Animations/Enabled element throws; the error is
        /// logged and false returned, while the fields assigned before it keep their new values.
        /// </summary>
        public static bool LoadProfileXML(XmlNode xml) {
            try {
                serverPort = xml.SelectSingleNode("Port").InnerText;
                serverPassword = xml.SelectSingleNode("Password").InnerText;
                controlMode = Convert.ToInt32( xml.SelectSingleNode("RemoteControl/Mode").InnerText);
                // The text is read as an integer first, so "1" gives true and "0" gives false.
                // Text that is not a number throws.
                animationsEnabled = Convert.ToBoolean( Convert.ToInt32(xml.SelectSingleNode("Animations/Enabled").InnerText));

                
                // A missing Background element gives the fallback RGB 59, 86, 165 instead of an
                // exception.
                backgroundColor = GetColor(xml.SelectSingleNode("Appearance/Background"), Color.FromArgb(59, 86, 165));

                // The position and zoom elements are optional; their defaults are 0, 0 and a zoom
                // of 100.
                Properties.Settings.Default.scoreboard_pos_x = xml.GetInt32("Scoreboard/Position/X", 0);
                Properties.Settings.Default.scoreboard_pos_y = xml.GetInt32("Scoreboard/Position/Y", 0);
                Properties.Settings.Default.scoreboard_zoom = xml.GetInt32("Scoreboard/Zoom", 100);

                return true;
            }
            catch(Exception e) {

                log.Error("Failed to load profile from XmlNode.", e);
                return false;
            }
        }

        private static string SaveColorBrush(string name, Brush color) {
            // A null brush is replaced by a LinearGradientBrush whose two colours are both pure
            // blue at a 90-degree angle, so it paints solid blue before BrushController serialises
            // it under the given name.
            if(color == null)
                color = new LinearGradientBrush(System.Windows.Media.Color.FromRgb(0,0,255), System.Windows.Media.Color.FromRgb(0,0,255),90.0);
            return BrushController.GetXMLFromBrush(name, color);
        }

        /// <summary>
        /// The name is a path relative to the document element, such as
        /// "Server/Appearance/Background". An empty document, with no element, returns the default.
        /// </summary>
        private static Color GetColor(string name, Color defaultColor, XmlDocument xDoc) {
            if (xDoc.DocumentElement != null) {
                XmlNode node = xDoc.DocumentElement.SelectSingleNode(name);
                return GetColor(node, defaultColor);
            }
            return defaultColor;
        }

        private static Color GetColor(XmlNode node, Color defaultColor) {
            if (node != null) {
                // The element must contain a child node. Its text is parsed by
                // ColorTranslator.FromHtml, which accepts forms such as "#3B56A5" or a known
                // colour name.
                return ColorTranslator.FromHtml(node.FirstChild.InnerText);
            }
            return defaultColor;
        }

        /// <summary>
        /// Each child of the named element becomes one template. A child missing Text, Event or
        /// Sport makes the indexer return null, and the NullReferenceException propagates to the
        /// caller.
        /// </summary>
        private static List<AppConnectTemplate> LoadAppTemplates(string name, XmlDocument doc) {
            List<AppConnectTemplate> apps = new List<AppConnectTemplate>();
            if (doc.DocumentElement != null) {
                XmlNode node = doc.DocumentElement.SelectSingleNode(name);
                if (node != null) {
                    foreach (XmlNode templateNode in node.ChildNodes) {
                        AppConnectTemplate template = new AppConnectTemplate();
                        template.Text = templateNode["Text"].InnerText;
                        // The integers are cast straight to the enums without a range check,
                        // mirroring the (int) casts SaveSettings uses when writing.
                        template.Event = (AppConnectEvent)Convert.ToInt32(templateNode["Event"].InnerText);
                        template.Sport = (SportType)Convert.ToInt32(templateNode["Sport"].InnerText);
                        apps.Add(template);
                    }
                }
            }
            return apps;
        }

        /// <summary>
        /// Each child must have Name, Filename and Sport elements. Any exception discards all layouts,
        /// logs the error and returns an empty list rather than a partial one.
        /// </summary>
        private static List<ScoreboardLayout> LoadUserLayouts(string name, XmlDocument doc) {
            try {
                List<ScoreboardLayout> layouts = new List<ScoreboardLayout>();
                if (doc.DocumentElement != null) {
                    XmlNode node = doc.DocumentElement.SelectSingleNode(name);
                    if (node != null) {
                        foreach (XmlNode layoutNode in node.ChildNodes) {
                            ScoreboardLayout layout = new ScoreboardLayout();
                            layout.Name = layoutNode["Name"].InnerText;
                            layout.Filename = layoutNode["Filename"].InnerText;
                            // Example: <Sport>4</Sport> gives 4 minus 1, which is 3, and so the
                            // string "3", which matches Soccer below. Non-numeric text throws and
                            // empties the whole result through the catch.
                            string sport = (Convert.ToInt32(layoutNode["Sport"].InnerText) - 1).ToString();
                            // SaveSettings writes the codes 1 to 9, read here as "0" to "8". A code
                            // outside that range leaves the layout's Sport at its constructed default.
                            if (sport.Equals("0")) {
                                layout.Sport = SportType.American_Football;
                            } else if (sport.Equals("1")) {
                                layout.Sport = SportType.Basketball;
                            }
                            else if (sport.Equals("2")) {
                                layout.Sport = SportType.Cricket;
                            }
                            else if (sport.Equals("3")) {
                                layout.Sport = SportType.Soccer;
                            }
                            else if (sport.Equals("4")) {
                                layout.Sport = SportType.Volleyball;
                            }
                            else if (sport.Equals("5")) {
                                layout.Sport = SportType.Field_Hockey;
                            }
                            else if (sport.Equals("6")) {
                                layout.Sport = SportType.Lacrosse;
                            }
                            else if (sport.Equals("7")) {
                                layout.Sport = SportType.Tennis;
                            }
                            else if (sport.Equals("8")) {
                                layout.Sport = SportType.Gaelic_Sports;
                            }
                            // Every child element produces a layout, even one whose sport code
                            // matched none of the branches.
                            layouts.Add(layout);
                        }
                    }
                }
                return layouts;
            }
            catch (Exception e) {
                log.Error("Failed loading custom user layouts.", e);
                // A fresh empty list is returned, so the caller always receives a usable, non-null
                // list.
                return new List<ScoreboardLayout>();
            }
        }

        /// <summary>
        /// Appends a started and an ended template for each of nine sports, 18 in all, to the
        /// current list without clearing it. Only basketball's ended text omits the "Final result:"
        /// suffix.
        /// </summary>
        private static void PrepareBlankAppConnectTemplates() {
            AppConnectTemplates.Add(new AppConnectTemplate() { Event = AppConnectEvent.GameStarted, Sport = SportType.Basketball, Text = "Live Scoreboard Started" });
            AppConnectTemplates.Add(new AppConnectTemplate() { Event = AppConnectEvent.GameEnded, Sport = SportType.Basketball, Text = "Scoreboard Ended" });

            AppConnectTemplates.Add(new AppConnectTemplate() { Event = AppConnectEvent.GameStarted, Sport = SportType.American_Football, Text = "Live Scoreboard Started" });
            AppConnectTemplates.Add(new AppConnectTemplate() { Event = AppConnectEvent.GameEnded, Sport = SportType.American_Football, Text = "Scoreboard Ended. Final result:" });

            AppConnectTemplates.Add(new AppConnectTemplate() { Event = AppConnectEvent.GameStarted, Sport = SportType.Tennis, Text = "Live Scoreboard Started" });
            AppConnectTemplates.Add(new AppConnectTemplate() { Event = AppConnectEvent.GameEnded, Sport = SportType.Tennis, Text = "Scoreboard Ended. Final result:" });

            AppConnectTemplates.Add(new AppConnectTemplate() { Event = AppConnectEvent.GameStarted, Sport = SportType.Cricket, Text = "Live Scoreboard Started" });
            AppConnectTemplates.Add(new AppConnectTemplate() { Event = AppConnectEvent.GameEnded, Sport = SportType.Cricket, Text = "Scoreboard Ended. Final result:" });

            AppConnectTemplates.Add(new AppConnectTemplate() { Event = AppConnectEvent.GameStarted, Sport = SportType.Soccer, Text = "Live Scoreboard Started" });
            AppConnectTemplates.Add(new AppConnectTemplate() { Event = AppConnectEvent.GameEnded, Sport = SportType.Soccer, Text = "Scoreboard Ended. Final result:" });

            AppConnectTemplates.Add(new AppConnectTemplate() { Event = AppConnectEvent.GameStarted, Sport = SportType.Lacrosse, Text = "Live Scoreboard Started" });
            AppConnectTemplates.Add(new AppConnectTemplate() { Event = AppConnectEvent.GameEnded, Sport = SportType.Lacrosse, Text = "Scoreboard Ended. Final result:" });

            AppConnectTemplates.Add(new AppConnectTemplate() { Event = AppConnectEvent.GameStarted, Sport = SportType.Volleyball, Text = "Live Scoreboard Started" });
            AppConnectTemplates.Add(new AppConnectTemplate() { Event = AppConnectEvent.GameEnded, Sport = SportType.Volleyball, Text = "Scoreboard Ended. Final result:" });

            AppConnectTemplates.Add(new AppConnectTemplate() { Event = AppConnectEvent.GameStarted, Sport = SportType.Field_Hockey, Text = "Live Scoreboard Started" });
            AppConnectTemplates.Add(new AppConnectTemplate() { Event = AppConnectEvent.GameEnded, Sport = SportType.Field_Hockey, Text = "Scoreboard Ended. Final result:" });

            AppConnectTemplates.Add(new AppConnectTemplate() { Event = AppConnectEvent.GameStarted, Sport = SportType.Gaelic_Sports, Text = "Live Scoreboard Started" });
            AppConnectTemplates.Add(new AppConnectTemplate() { Event = AppConnectEvent.GameEnded, Sport = SportType.Gaelic_Sports, Text = "Scoreboard Ended. Final result:" });

        }
    }
}
