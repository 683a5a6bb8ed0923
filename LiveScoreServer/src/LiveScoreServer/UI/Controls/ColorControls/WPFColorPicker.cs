using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using LiveScoreServer.UI.Basic;

namespace LiveScoreServer.UI.Controls.ColorControls
{
    /// <summary>
    /// A swatch showing a brush. A click opens the GradientColorPicker with that brush; on OK the
    /// swatch takes the picker's brush and OnUpdated is raised. The control's transparent background
    /// takes the click while the swatch has no brush yet.
    /// </summary>
    public class WPFColorPicker : UserControl
    {
        public event ColorPickerUpdated OnUpdated;
        private readonly Border swatch;

        public WPFColorPicker()
        {
            swatch = new Border
            {
                Height = 24,
                VerticalAlignment = VerticalAlignment.Top,
                BorderBrush = Brushes.Gray,
                BorderThickness = new Thickness(1)
            };
            Background = Brushes.Transparent;
            Cursor = Cursors.Hand;
            MouseLeftButtonUp += Swatch_MouseLeftButtonUp;
            Content = swatch;
        }

        public Brush Brush
        {
            get { return swatch.Background; }
            set { swatch.Background = value; }
        }

        private void Swatch_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            using (var picker = new GradientColorPicker())
            {
                // The picker takes gradients only; a solid brush is handed over as a gradient
                // with two equal stops, which the picker shows as a solid colour.
                var solid = Brush as SolidColorBrush;
                var gradient = solid != null ? new LinearGradientBrush(solid.Color, solid.Color, 90) : Brush as LinearGradientBrush;
                if (gradient != null)
                    picker.Color = gradient;

                if (picker.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;

                Brush = picker.Color;
            }
            if (OnUpdated != null)
                OnUpdated(this, EventArgs.Empty);
        }
    }
}
