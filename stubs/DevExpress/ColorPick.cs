// STAND-IN for DevExpress WinForms (the colour dialog DevExpress.XtraEditors.ColorPick), which no
// registry here serves; written here on Mono's Windows Forms with only the members the project's
// ColorPickerForm uses.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.ColorPick.Picker;

namespace DevExpress.XtraEditors.ColorPick
{
    /// <summary>
    /// A colour dialog: the user picks a colour with the RGB control put on it (see
    /// RGBModelUserControl.SetParentForm) and answers OK or Cancel.
    /// </summary>
    public class FrmColorPicker : XtraForm
    {
        internal RGBModelUserControl RGBControl;
        private Color selectedColor = Color.Black;

        public FrmColorPicker()
        {
            var ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(124, 126), Size = new Size(80, 25) };
            var cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(210, 126), Size = new Size(80, 25) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(300, 160);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            Text = "Color";
        }

        /// <summary>
        /// The colour of the RGB control; before one is put on the form, the colour last set.
        /// </summary>
        public Color SelectedColor
        {
            get { return RGBControl != null ? RGBControl.SelectedColor : selectedColor; }
            set
            {
                selectedColor = value;
                if (RGBControl != null)
                    RGBControl.SelectedColor = value;
            }
        }
    }
}

namespace DevExpress.XtraEditors.ColorPick.Picker
{
    /// <summary>
    /// Three sliders for red, green and blue (0-255) beside a swatch of the colour they make.
    /// </summary>
    public class RGBModelUserControl : UserControl
    {
        private readonly TrackBar[] bars = new TrackBar[3];
        private readonly Panel swatch = new Panel();

        public RGBModelUserControl()
        {
            string[] names = { "R", "G", "B" };
            for (int i = 0; i < 3; i++)
            {
                Controls.Add(new Label { Text = names[i], Location = new Point(8, 14 + 38 * i), Size = new Size(16, 16) });
                bars[i] = new TrackBar { Maximum = 255, TickFrequency = 32, Location = new Point(28, 6 + 38 * i), Size = new Size(180, 36) };
                bars[i].ValueChanged += delegate { swatch.BackColor = SelectedColor; };
                Controls.Add(bars[i]);
            }
            swatch.BorderStyle = BorderStyle.FixedSingle;
            swatch.BackColor = SelectedColor;
            swatch.Location = new Point(216, 10);
            swatch.Size = new Size(72, 100);
            Controls.Add(swatch);
            Size = new Size(300, 120);
        }

        /// <summary>
        /// Always opaque: the sliders carry no alpha.
        /// </summary>
        public Color SelectedColor
        {
            get { return Color.FromArgb(bars[0].Value, bars[1].Value, bars[2].Value); }
            set
            {
                bars[0].Value = value.R;
                bars[1].Value = value.G;
                bars[2].Value = value.B;
            }
        }

        /// <summary>
        /// Puts the control on the form; on a FrmColorPicker it becomes the control that the
        /// form's SelectedColor reads and writes, starting from the form's colour.
        /// </summary>
        public void SetParentForm(Form form)
        {
            form.Controls.Add(this);
            var picker = form as FrmColorPicker;
            if (picker != null)
            {
                SelectedColor = picker.SelectedColor;
                picker.RGBControl = this;
            }
        }
    }
}
