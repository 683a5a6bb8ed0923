/*
 * Hosts five WPF color pickers inside the designer's ElementHost controls and exposes each
 * picker's brush as a color property, which SelectedColors bundles into one ScoreboardColorStruct.
 * Every picker edit, import and reset goes through OnColorChanged, which raises OnPreviewUpdated
 * only when all five brushes are set and live preview is on, unless forced by toggling the
 * checkbox. Export writes the five brushes as XML elements under a colors root, and import reads
 * them back by the same element names. The constructor must create the pickers before any color
 * property is read or set, because those properties dereference the picker fields.
 */
using System;
using DevExpress.XtraEditors;
using LiveScoreServer.UI.Controls.ColorControls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LiveScoreServer.Data;
using LiveScoreServer.Scoreboards.Models;

namespace LiveScoreServer.UI.Standard.Controls
{
    public partial class ColorManager : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Raised from OnColorChanged(bool) with a new ColorPreviewEventArgs carrying a fresh
        /// SelectedColors.
        /// </summary>
        public event ColorManagerLivePreviewUpdated OnPreviewUpdated;
        /// <summary>
        /// Created in the constructor; they remain null in design mode or when creation throws, and
        /// every color property below reads through them.
        /// </summary>
        private WPFColorPicker awayPicker;
        private WPFColorPicker homePicker;
        private WPFColorPicker primaryPicker;
        private WPFColorPicker secondaryPicker;
        private WPFColorPicker textPicker;
        /// <summary>
        /// Set from outside the form; ResetBtn_Click copies these brushes back into the pickers and
        /// does nothing while it is null.
        /// </summary>
        public ScoreboardColorStruct OriginalColors;

        private static log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Builds a new ScoreboardColorStruct on every read from the brushes the pickers hold at
        /// that moment.
        /// </summary>
        public ScoreboardColorStruct SelectedColors
        {
            get
            {
                var selectedColor = new ScoreboardColorStruct();

                selectedColor.PrimaryColor = PrimaryColor;
                selectedColor.SecondaryColor = SecondaryColor;
                selectedColor.AwayColor = AwayColor;
                selectedColor.HomeColor = HomeColor;
                selectedColor.TextColor = TextColor;
            

                return selectedColor;
            }
        }

        /// <summary>
        /// Each color property only forwards to its picker's Brush, so the picker is the single
        /// store for the value.
        /// </summary>
        public Brush PrimaryColor
        {
            get { return primaryPicker.Brush; }
            set { primaryPicker.Brush = value;}
        }
        public Brush SecondaryColor 
        {
            get { return secondaryPicker.Brush; }
            set { secondaryPicker.Brush = value; }
        }

        public Brush AwayColor
        {
            get { return awayPicker.Brush; }
            set { awayPicker.Brush = value; }
        }
        public Brush HomeColor
        {
            get { return homePicker.Brush; }
            set { homePicker.Brush = value; }
        }

        public Brush TextColor
        {
            get { return textPicker.Brush; }
            set { textPicker.Brush = value; }
        }
   
        public ColorManager()
        {
            InitializeComponent();

            // In the designer, creating the WPF pickers is skipped and the hosts keep a null
            // Child.
            if (DesignMode)
                return;

            try
            {
                awayPicker = new WPFColorPicker();
                homePicker = new WPFColorPicker();
                primaryPicker = new WPFColorPicker();
                secondaryPicker = new WPFColorPicker();
                textPicker = new WPFColorPicker();
                // Assigning Child places each WPF picker inside its WinForms host, so it appears
                // at the host's designer location and size.
                AwayColorPicker.Child = awayPicker;
                HomeColorPicker.Child = homePicker;
                PrimaryColorPicker.Child = primaryPicker;
                SecondaryColorPicker.Child = secondaryPicker;
                TextColorPicker.Child = textPicker;
                // All five pickers share one handler, so any edit passes through the same
                // completeness and live-preview checks.
                awayPicker.OnUpdated += new ColorPickerUpdated(OnColorChanged_Handler);
                homePicker.OnUpdated += new ColorPickerUpdated(OnColorChanged_Handler);
                primaryPicker.OnUpdated += new ColorPickerUpdated(OnColorChanged_Handler);
                secondaryPicker.OnUpdated += new ColorPickerUpdated(OnColorChanged_Handler);
                textPicker.OnUpdated += new ColorPickerUpdated(OnColorChanged_Handler);
            }
            catch (Exception ex)
            {
                // The error only goes to the console, so the form still opens with null pickers.
                System.Console.WriteLine("Failed to initialize the wpf color picker controls - " + ex.Message);
            }
        }      

        #region Event Handlers
        void btnApply_Click(object sender, System.EventArgs e)
        {
            // DialogResult is set to OK only when every brush is non-null, and it is set before
            // Dispose so it is in place when the form goes away.
            if (CanSaveColors())
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Dispose();
            }
            else
                XtraMessageBox.Show("Error: A color is not defined");

        }

        void btnClose_Click(object sender, System.EventArgs e)
        {
            // Closes without touching DialogResult, so no OK result is set.
            this.Dispose();
        }

        void btnExport_Click(object sender, EventArgs e)
        {
            var saveXmlFile = new System.Windows.Forms.SaveFileDialog();
            saveXmlFile.FileName = "Colors.xml";
            saveXmlFile.Filter = "xml files (*.xml)|*.xml|All Files (*.*)|*.*";

            if (saveXmlFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // The element names written here must match the ones btnImport_Click looks up,
                    // or an export will not import back.
                    var doc = new System.Text.StringBuilder(); 
                    doc.AppendFormat("<?xml version=\"1.0\"?><colors>");
                    doc.AppendFormat(BrushController.GetXMLFromBrush("PrimaryColor", PrimaryColor));
                    doc.AppendFormat(BrushController.GetXMLFromBrush("SecondaryColor", SecondaryColor));
                    doc.AppendFormat(BrushController.GetXMLFromBrush("AwayColor", AwayColor));
                    doc.AppendFormat(BrushController.GetXMLFromBrush("HomeColor", HomeColor));
                    doc.AppendFormat(BrushController.GetXMLFromBrush("TextColor", TextColor));
                    doc.AppendFormat("</colors>");
                    var fs = new System.IO.StreamWriter(saveXmlFile.FileName);
                    fs.WriteLine(doc.ToString());

                    fs.Close();

                    XtraMessageBox.Show("Color export completed successfully.");
                }
                catch (Exception ex)
                {
                    log.Error("Export failed: Failed to write XML doc to the following file: ", ex);
                    XtraMessageBox.Show("An error occured while trying to write the doc: " + ex.Message);
                }  
            }
            
        }

        void btnImport_Click(object sender, EventArgs e)
        {
            var openXmlFile = new System.Windows.Forms.OpenFileDialog();
            openXmlFile.Filter = "xml files (*.xml)|*.xml|All Files (*.*)|*.*";

            if (openXmlFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    var doc = new System.Xml.XmlDocument();
                    // A null resolver stops the loader from fetching external DTDs or entities
                    // that the file refers to.
                    doc.XmlResolver = null;
                    doc.Load(openXmlFile.FileName);
                    // Black is passed as the fallback for each of the five lookups.
                    Brush defaultBrush = System.Windows.Media.Brushes.Black;
                    this.PrimaryColor = BrushController.GetBrushFromXML("PrimaryColor", defaultBrush, doc);
                    this.SecondaryColor = BrushController.GetBrushFromXML("SecondaryColor", defaultBrush, doc);
                    this.AwayColor = BrushController.GetBrushFromXML("AwayColor", defaultBrush, doc);
                    this.HomeColor = BrushController.GetBrushFromXML("HomeColor", defaultBrush, doc);
                    this.TextColor = BrushController.GetBrushFromXML("TextColor", defaultBrush, doc);
                    // Not forced, so a preview is sent only if live preview is checked.
                    OnColorChanged();
                    XtraMessageBox.Show("Import completed successfully.");
                }
                catch (Exception ex)
                {
                    log.Error("Import failed: Failed to read XML doc from the following file: ", ex);
                    XtraMessageBox.Show("An error occured while trying to open the file: " + ex.Message);
                }
            }
        }

        void ResetBtn_Click(object sender, EventArgs e)
        {
            // With OriginalColors null, Reset leaves the current colors in place.
            if (OriginalColors != null)
            {
                PrimaryColor = OriginalColors.PrimaryColor;
                SecondaryColor = OriginalColors.SecondaryColor;
                AwayColor = OriginalColors.AwayColor;
                HomeColor = OriginalColors.HomeColor;
                TextColor = OriginalColors.TextColor;
                OnColorChanged();
            }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Does not raise a preview; colors must be non-null because each field is read directly.
        /// </summary>
        public void SetColors(ScoreboardColorStruct colors)
        {
            PrimaryColor = colors.PrimaryColor;
            SecondaryColor = colors.SecondaryColor;
            AwayColor = colors.AwayColor;
            HomeColor = colors.HomeColor;
            TextColor = colors.TextColor;
        }
        #endregion

        #region Private Methods
        void OnColorChanged_Handler(object sender, System.EventArgs e)
        {
            OnColorChanged();
        }

        /// <summary>
        /// force skips only the checkbox test, not the completeness test. Example: live preview
        /// off, all brushes set, user ticks the box; CheckedChanged calls this with force true and
        /// the event fires. If TextColor were null, it would return at the first check instead.
        /// </summary>
        private void OnColorChanged(bool force)
        {
            if (CanSaveColors() == false)
                return;

            if (force == false && checkEditLivePreview.Checked == false)
                return;

            if (OnPreviewUpdated != null)
                OnPreviewUpdated(this, new ColorPreviewEventArgs() { Colors = SelectedColors });
        }

        /// <summary>
        /// Runs on both checking and unchecking, so turning preview off still sends one last forced
        /// update.
        /// </summary>
        void checkEditLivePreview_CheckedChanged(object sender, EventArgs e)
        {
            OnColorChanged(true);
        }

        /// <summary>
        /// Checks in the order Away, Home, Primary, Secondary, Text and returns false at the first
        /// null brush.
        /// </summary>
        private bool CanSaveColors()
        {
            if (AwayColor == null)
                return false;
            else if (HomeColor == null)
                return false;
            else if (PrimaryColor == null)
                return false;
            else if (SecondaryColor == null)
                return false;
            else if (TextColor == null)
                return false;
            return true;
        }

        /// <summary>
        /// The plain overload, used by picker edits, import and reset, defers to the live-preview
        /// checkbox.
        /// </summary>
        private void OnColorChanged()
        {
            OnColorChanged(false);
        }        
        #endregion
    }
}
