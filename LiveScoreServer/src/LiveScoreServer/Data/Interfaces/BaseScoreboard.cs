/*
 * Base WPF control for scoreboard layouts whose element tree is loaded from outside. LoadControls
 * finds the named grid, labels and images and the gradient colour resources in that tree. It also
 * adds a tiled demo watermark, fills tagged images from the layout's folder, and records the
 * layout's own colours in the shared LayoutSetup. SetLayoutSetup has to come first, because
 * LoadControls, SetScoreboardColors, refresh and zoom all read or write Setup. Afterwards
 * RefreshBaseScoreboard pushes team names, scores, images and watermark visibility into the found
 * controls. SetScoreboardColors swaps the colour resources, and zoom comes either from UpdateZoom
 * or from a static translation event filtered by the setup's key.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging; 
using LiveScoreServer.Data;
using LiveScoreServer.UI.Standard.Interfaces.Scoreboard;
using LiveScoreServer.Data.Controllers;


namespace LiveScoreServer.Data.Interfaces
{
    public class BaseScoreboard : UserControl
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        MineRia.LiveScore.Data.LayoutSetup _setup;
        /// <summary>
        /// Set from the licence on every LoadControls. _trial is set only through the IsDemo
        /// setter.
        /// </summary>
        bool _isDemo = false;
        bool _trial = false;
        bool _allowAnimations = false;

        FrameworkElement _rootElement;
        protected Grid _gridMain;
        protected Label _teamAway;
        protected Label _teamHome;
        protected Image _imgAway;
        protected Image _imgHome;
        protected Label _scoreAway;
        protected Label _scoreHome;
        protected Image _img1;

        protected LinearGradientBrush _stylePrimaryColor;
        protected LinearGradientBrush _styleSecondaryColor;
        protected LinearGradientBrush _styleColorAway;
        protected LinearGradientBrush _styleColorHome;
        protected LinearGradientBrush _styleColorText;

        /// <summary>
        /// The watermark labels added to the grid. Each refresh sets their visibility and colour
        /// again.
        /// </summary>
        List<Label> _demolabels = new List<Label>();

        protected ScoreboardAnimations _animations = new ScoreboardAnimations();

        public BaseScoreboard()
        {
            
        }

        public Grid RootGrid { get { return _gridMain; } }
        public MineRia.LiveScore.Data.LayoutSetup Setup { get { return _setup; } }
        public bool AllowAnimations { get { return _allowAnimations; } set { _allowAnimations = value; } }
        /// <summary>
        /// The getter ORs both flags, so setting IsDemo to false cannot hide the watermark while
        /// the licence check keeps _isDemo true.
        /// </summary>
        public bool IsDemo { get { return _isDemo || _trial; } set { _trial = value; } }

        public void SetLayoutSetup(MineRia.LiveScore.Data.LayoutSetup setup)
        {
            _setup = setup;
        }

        /// <summary>
        /// Stores the colours in the setup even when no grid is loaded yet, so LoadControls keeps
        /// them instead of the layout's original colours. Any exception is logged.
        /// </summary>
        public void SetScoreboardColors(Scoreboards.Models.ScoreboardColorStruct colors)
        {
            try
            {
                // The colours are stored before the grid check, so with no setup assigned this
                // line throws, and the exception is caught and logged below.
                Setup.Colors = colors;
                if (_gridMain != null)
                {
                    SetBackgroundColor();
                    // Each setter writes only when the matching gradient was found at load time,
                    // so a layout without a given resource ignores that colour.
                    SetPrimaryColor(colors.PrimaryColor);
                    SetSecondaryColor(colors.SecondaryColor);
                    SetTextColor(colors.TextColor);

                    SetAwayColor(colors.AwayColor);
                    SetHomeColor(colors.HomeColor);
                }
            }
            catch (Exception e)
            {
                log.Error("SetScoreboardColors", e);
            }
        }

        protected bool LoadControls(ScoreboardLayout file, DependencyObject rootElement)
        {
            // The handler is taken off before it is added, so loading a second layout into the same
            // control does not add another one.
            ScoreboardTranslationController.OnScoreboardTranslationChanged -= ScoreboardTranslationController_OnScoreboardTranslationChanged;
            // The event is static, so every loaded scoreboard receives it and the handler filters
            // by key.
            ScoreboardTranslationController.OnScoreboardTranslationChanged += ScoreboardTranslationController_OnScoreboardTranslationChanged;

            // The as-cast leaves _rootElement null if the root is not a FrameworkElement. The
            // colour code reaches it only when a gradient was found, and that lookup also needs a
            // FrameworkElement.
            _rootElement = rootElement as FrameworkElement;
            //Find used controls and save
            _gridMain = (Grid)LogicalTreeHelper.FindLogicalNode(rootElement, "gridMain");
            if (_gridMain == null)
            {
                Console.WriteLine("Could not find the Grid");

                log.Error("Could not find the Grid", null);
                return false;
            }

            var license = new LicenseController();
            // The watermark applies only to layouts that are not embedded and only when the
            // licence is neither full nor trial.
            _isDemo = (!file.Embedded) && (!license.IsFullOrTrial());

            // These casts are not wrapped, so a same-named element of another type throws. A
            // missing element just leaves the field null, and refresh skips it.
            _teamAway = (Label)LogicalTreeHelper.FindLogicalNode(rootElement, "teamAway");
            _teamHome = (Label)LogicalTreeHelper.FindLogicalNode(rootElement, "teamHome");
            _scoreAway = (Label)LogicalTreeHelper.FindLogicalNode(rootElement, "scoreAway");
            _scoreHome = (Label)LogicalTreeHelper.FindLogicalNode(rootElement, "scoreHome");
            // This must follow the grid check because the labels are added to _gridMain.
            SetDemoLabel();

            // A failed cast is swallowed here, so a mistyped image is treated like a missing one.
            try { _img1 = (Image)LogicalTreeHelper.FindLogicalNode(rootElement, "img1"); } catch { }
            try { _imgAway = (Image)LogicalTreeHelper.FindLogicalNode(rootElement, "imgAway"); } catch { }
            try { _imgHome = (Image)LogicalTreeHelper.FindLogicalNode(rootElement, "imgHome"); } catch { }

            _stylePrimaryColor = FindGradientResource(rootElement, "stylePrimaryColor");
            _styleSecondaryColor = FindGradientResource(rootElement, "styleSecondaryColor");
            _styleColorAway = FindGradientResource(rootElement, "styleColorAway");
            _styleColorHome = FindGradientResource(rootElement, "styleColorHome");
            _styleColorText = FindGradientResource(rootElement, "styleColorText");

            //set the animations for this scoreboard
            _animations.LoadAnimations(rootElement);

            // Runs after the three named images are found, so LoadSetup can skip them.
            LoadSetup(file);

            // OriginalColors is overwritten on each load. Colors is kept if already set, so
            // colours chosen earlier survive, and the layout's own colours are used only as a
            // first default.
            Setup.OriginalColors = CreateColorObjectFromScoreboard();
            if(Setup.Colors == null) Setup.Colors = Setup.OriginalColors;

            return true;
        }

        protected void SetDemoLabel()
        {
            try
            {
                // Both loops include their upper bound, giving 13 × 13 = 169 labels over about
                // 1950 × 650 pixels. For example, row 2, item 3 is placed at left 450 and top 100.
                int width = 150;
                int height = 50;
                int maxRow = 12;
                int maxItem = 12;

                for (int row = 0; row <= maxRow; row++)
                {
                    for (int item = 0; item <= maxItem; ++item)
                    {
                        int top = row * height;
                        int left = item * width;
                        CreateDemoLabel(top, left, width, height);
                    }
                }
            }
            catch (Exception e)
            {
                log.Error(e.Message);
            }
        }

        private void SetComplementColors()
        {
            // The watermark text uses the inverse of the configured background colour so that it
            // contrasts with it.
            System.Windows.Media.Color color = Data.Controllers.ColorController.GetWPFColor(Data.Controllers.SettingsController.ColorBackground);
            color = Data.Controllers.ColorController.InvertColor(color);

            foreach (var demo in _demolabels)
            {
                demo.Foreground = new SolidColorBrush(color);
            }
        }

        private void CreateDemoLabel(int top, int left, int width, int height)
        {
            var label = new Label();
            label.Content = "D E M O";
            label.FontSize = 37;
            label.FontWeight = FontWeights.Bold;
            label.Foreground = new SolidColorBrush(Colors.White);
            label.Margin = new Thickness(left, top, 0, 0);
            label.Width = width;
            label.Height = height;

            label.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            label.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            label.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
            label.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;

            label.RenderTransformOrigin = new Point(0.5, 0.5);
            // A layout transform, unlike a render transform, makes the grid measure the rotated
            // bounds. In WPF a negative angle turns the label counter-clockwise.
            label.LayoutTransform = new RotateTransform(-35);

            _gridMain.Children.Add(label);
            _demolabels.Add(label);
        }

        protected void SetFullScreen()
        {
            _gridMain.MinWidth = 100;
            // Only the width limit is lifted. MaxHeight stays as the layout set it.
            _gridMain.MaxWidth = double.PositiveInfinity;
            _gridMain.MinHeight = 100;
        }

        protected void SetImagePath(Image img, string filename)
        {
            // A relative filename is checked against the process's current directory. A missing
            // file clears the image instead of keeping the previous picture.
            if (File.Exists(filename))
            {
                Uri uriSource = new Uri(filename, UriKind.RelativeOrAbsolute);
                img.Source = BitmapFrame.Create(uriSource);
            }
            else
            {
                img.Source = null;
            }
        }

        protected void RefreshBaseScoreboard(string teamAway, string teamHome, int scoreAway, int scoreHome)
        {
            try
            {
                // The colour is recomputed on each refresh, so a change to the background setting
                // reaches the watermark on the next refresh.
                SetComplementColors();

                foreach (Label demo in _demolabels)
                {
                    // Labels are hidden rather than removed, so they can reappear if IsDemo later
                    // turns true.
                    demo.Visibility = (!IsDemo ? System.Windows.Visibility.Hidden : System.Windows.Visibility.Visible);
                }

                if (_teamAway != null) _teamAway.Content = teamAway;
                if (_teamHome != null) _teamHome.Content = teamHome;

                if (_scoreAway != null) _scoreAway.Content = scoreAway.ToString();
                if (_scoreHome != null) _scoreHome.Content = scoreHome.ToString();

                if (_imgAway != null) SetImagePath(_imgAway, SettingsController.ImagePathAway);
                if (_imgHome != null) SetImagePath(_imgHome, SettingsController.ImagePathHome);
                
                // Unlike the team images, which come from global settings, this path comes from
                // the per-layout setup.
                if (_img1 != null) SetImagePath(_img1, _setup.Image1);
                
                if (AllowAnimations) _animations.ExecuteAnimations();
            }
            catch (Exception e)
            {
                log.Error("RefreshBaseScoreboard", e);
                // Any failure is logged and also shown to the user in a modal message box.
                System.Windows.MessageBox.Show("Ett oväntat fel inträffade! Meddelande:\n" + e.Message);
            }
        }

        public void UpdateZoom()
        {
            // The grid is scaled uniformly by the setup's zoom divided by 100. This replaces any
            // render transform set earlier, including one from the translation handler.
            double zoom = _setup.Zoom / 100;
            Matrix m = Matrix.Identity;
            m.Scale(zoom, zoom);
            _gridMain.RenderTransform = new MatrixTransform(m);
            _gridMain.UpdateLayout();
        }

        public void ScoreboardTranslationController_OnScoreboardTranslationChanged(object sender, EventArgs args)
        {
           string key = sender as string;
           // Only the scoreboard whose setup key equals the sender string applies the controller's
           // zoom factor.
           if (key.Equals(Setup.KeyID))
           {
                double zoom = ScoreboardTranslationController.ZoomFactor / 100;
                Matrix m = Matrix.Identity;
                m.Scale(zoom, zoom);
                _gridMain.RenderTransform = new MatrixTransform(m);
                _gridMain.UpdateLayout();
           }
        }

        private Scoreboards.Models.ScoreboardColorStruct CreateColorObjectFromScoreboard()
        {
            Scoreboards.Models.ScoreboardColorStruct colors = new Scoreboards.Models.ScoreboardColorStruct();
            // Each brush is read back only when its gradient was found at load. A key missing from
            // the root's own dictionary, or a non-brush value, yields null.
            if (_stylePrimaryColor != null)
            {
                colors.PrimaryColor = _rootElement.Resources["stylePrimaryColor"] as System.Windows.Media.Brush;
            }
            if (_styleSecondaryColor != null)
            {
                colors.SecondaryColor = _rootElement.Resources["styleSecondaryColor"] as System.Windows.Media.Brush;
            }
            if (_styleColorAway != null)
            {
                colors.AwayColor = _rootElement.Resources["styleColorAway"] as System.Windows.Media.Brush;
            }
            if (_styleColorHome != null)
            {
                colors.HomeColor = _rootElement.Resources["styleColorHome"] as System.Windows.Media.Brush;
            }
            if (_styleColorText != null)
            {
                colors.TextColor = _rootElement.Resources["styleColorText"] as System.Windows.Media.Brush;
            }
            log.Debug("Original Setup loaded"); 
            return colors;
        }

        private void SetBackgroundColor()
        {
            if (_gridMain != null)
            {
                ((UserControl)_gridMain.Parent).Background = System.Windows.Media.Brushes.Transparent; //used to hide
                _gridMain.Background = System.Windows.Media.Brushes.Transparent; //used to hide
            }
        }

        private void SetPrimaryColor(System.Windows.Media.Brush color)
        {
            if (_stylePrimaryColor != null)
            {
                _rootElement.Resources["stylePrimaryColor"] = color;
                // Freezing makes the passed brush read-only. A brush that cannot be frozen throws
                // here after it has already been stored.
                color.Freeze();
            }
        }

        private void SetSecondaryColor(System.Windows.Media.Brush color)
        {
            if (_styleSecondaryColor != null)
            {
                _rootElement.Resources["styleSecondaryColor"] = color;
                color.Freeze();
            }
        }

        private void SetAwayColor(System.Windows.Media.Brush color)
        {
            if (_styleColorAway != null)
            {
                _rootElement.Resources["styleColorAway"] = color;
                color.Freeze();
            }
        }

        private void SetHomeColor(System.Windows.Media.Brush color)
        {
            if (_styleColorHome != null)
            {
                _rootElement.Resources["styleColorHome"] = color;
                color.Freeze();
            }
        }

        private void SetTextColor(System.Windows.Media.Brush color)
        {
            if (_styleColorText != null)
            {
                _rootElement.Resources["styleColorText"] = color;
                color.Freeze();
            }
        }

        private void LoadSetup(ScoreboardLayout file)
        {
            // Only file-based layouts resolve images this way. An image with no source but a Tag
            // loads the file named by the Tag from the layout file's folder; for example, Tag
            // "logo.png" loads logo.png from the layout's own folder.
            if (file.IsFile)
            {
                FileInfo fileInfo = new FileInfo(file.Filename);
                foreach (Image child in VideoRenderService.Data.GlobalMethods.FindVisualChildren<Image>(_gridMain))
                {
                    try
                    {
                        // The three named images are skipped because refresh sets them from
                        // settings and setup.
                        if (child == _img1) continue;
                        if (child == _imgAway) continue;
                        if (child == _imgHome) continue;

                        if (child.Source == null && child.Tag != null)
                        {
                            string filename = System.IO.Path.Combine(fileInfo.Directory.FullName, child.Tag.ToString());
                            SetImagePath(child, filename);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A bad Tag path is logged, and the loop moves on to the next image.
                        log.Error("Loading Tag-#image: " + child.Tag, ex);
                    }
                }
            }
        }

        private System.Windows.Media.LinearGradientBrush FindGradientResource(DependencyObject rootElement, string resourceName)
        {
            try
            {
                FrameworkElement fw = (FrameworkElement)rootElement;
                // TryFindResource also searches the element's ancestors and the application
                // resources. A resource of another brush type turns into null through the as-cast,
                // so that colour counts as absent.
                return fw.TryFindResource(resourceName) as LinearGradientBrush;
            }
            catch (Exception)
            {
                log.Info("Could not find the item: " + resourceName + " in the control");
                return null;
            }
        }

        public void StartDetectAnimation()
        {
           // The current transform is captured on the calling thread before the task starts, so
           // the restore step puts back the zoom that was active at that moment.
           var transform = _gridMain.RenderTransform;
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                    double scale = 1.2;
                    int sleeptime = 200;

                    // Invoke blocks the worker until the UI thread has applied the 1.2× scale. The
                    // 200 ms sleep that follows runs on the worker, so the UI stays responsive
                    // during the pulse.
                    this.RootGrid.Dispatcher.Invoke((Action)(() =>
                    {
                        Matrix ma = Matrix.Identity;
                        ma.Scale(scale, scale);
                        this._gridMain.RenderTransform = new MatrixTransform(ma);
                        this._gridMain.UpdateLayout();
                    }));
                    System.Threading.Thread.Sleep(sleeptime);
                    
                    this.RootGrid.Dispatcher.Invoke((Action)(() =>
                    {
                        this._gridMain.RenderTransform = transform;
                        this._gridMain.UpdateLayout();
                    }));
                }
                catch (Exception e)
                {
                    log.Fatal("Failed while trying to change alpha for ID: " + this.Setup.KeyID, e);
                }

                
            });
            
        }

        public void RefreshPosition()
        {
            // These attached properties only move the control when its parent is a Canvas.
            Canvas.SetLeft(this, _setup.X);
            Canvas.SetTop(this, _setup.Y);
        }
    }
}
