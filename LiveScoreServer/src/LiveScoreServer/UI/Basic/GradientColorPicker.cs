/*
 * Runs a modal dialog where the user picks either one solid colour or a two-stop gradient, and
 * returns the choice as a WPF LinearGradientBrush through the Color property. The caller sets
 * Color before showing the form. The setter ticks one of two checkboxes that are kept mutually
 * exclusive, and fills the single, start and end swatches, setting whichever swatches are unused
 * to black. Clicking a swatch opens that swatch's own ColorPickerForm, seeded with its current
 * colour; accepting switches the mode to match and stores the colour. OK and Cancel set
 * DialogResult and then dispose the form.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;

using log4net;


using LiveScoreServer.Resources;
using LiveScoreServer.Data.Controllers;

namespace LiveScoreServer.UI.Basic
{
    public partial class GradientColorPicker : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// One picker per swatch. Each is created once in the constructor and reused on every
        /// click. Only the start and end pickers have OnColorChanged wired, so only they drive the
        /// preview while open.
        /// </summary>
        ColorPickerForm cpfStart = null;
        ColorPickerForm cpfEnd = null;
        ColorPickerForm cpfSingle = null;

        public GradientColorPicker()
        {
            InitializeComponent();

            this.cpfStart = new ColorPickerForm(this);
            this.cpfStart.OnColorChanged += new ColorPickerColorChanged(cpfStart_OnColorChanged);
            this.cpfEnd = new ColorPickerForm(this);
            this.cpfEnd.OnColorChanged += new ColorPickerColorChanged(cpfEnd_OnColorChanged);
            this.cpfSingle = new ColorPickerForm(this);
        }

        private static readonly ILog _log =
            LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// In solid mode the getter builds a gradient whose two stops are both the single swatch
        /// colour. The setter recognises solid mode by comparing those same two stops.
        /// </summary>
        public System.Windows.Media.LinearGradientBrush Color
        {
            get
            {
                if (this._colTypeSolid.Checked)
                    return ColorController.GetGradientBrush(
                        this.panelControlSingle.BackColor,this.panelControlSingle.BackColor);

                return ColorController.GetGradientBrush(
                        this.panelControlStart.BackColor,
                        this.panelControlEnd.BackColor);
            }
            set
            {
                // The setter indexes stops 0 and 1, so a brush with fewer stops throws. The catch
                // logs it, and whatever was assigned before the throw stays as it is.
                try
                {
                    // One comparison decides the mode; for example, stops Red and Red tick Solid
                    // only. Because the CheckedChanged handlers force the other box to the
                    // opposite value, this first assignment already settles both boxes.
                    this._colTypeSolid.Checked =
                        value.GradientStops[0].Color == value.GradientStops[1].Color;
                    this._colTypeGradient.Checked =
                        value.GradientStops[0].Color != value.GradientStops[1].Color;
                    
                    if (value.GradientStops[0].Color == value.GradientStops[1].Color)
                    {
                        this.panelControlSingle.BackColor = 
                            ColorController.ConvertToColor(value.GradientStops[0].Color);
                        this.panelControlStart.BackColor = System.Drawing.Color.Black;
                        this.panelControlEnd.BackColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        this.panelControlSingle.BackColor = System.Drawing.Color.Black;
                        this.panelControlStart.BackColor = ColorController.ConvertToColor(value.GradientStops[0].Color);
                        this.panelControlEnd.BackColor = ColorController.ConvertToColor(value.GradientStops[1].Color);
                    }

                    // The preview is painted from the brush's two stops, so in solid mode it shows
                    // the single colour.
                    this.PreviewPanelControl.Appearance.BackColor = ColorController.ConvertToColor(value.GradientStops[0].Color);
                    this.PreviewPanelControl.Appearance.BackColor2 = ColorController.ConvertToColor(value.GradientStops[1].Color);
                }
                catch (Exception ex)
                {
                    _log.Error(ErrorMessages.String_LiveScoreServer_UI_ColorPickers_GradientColorPicker_SetColor_0_, ex);
                }
            }
        }

        private void _ok_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // Disposing closes the modal form, so ShowDialog returns with the result just
            // assigned.
            this.Dispose();
        }

        private void _cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }

        private void panelControlSingle_MouseClick(object sender, MouseEventArgs e)
        {
            this.cpfSingle.SelectedColor = this.panelControlSingle.BackColor;

            if (this.cpfSingle.ShowDialog() == DialogResult.OK)
            {
                this._colTypeSolid.Checked = true;
                this._colTypeGradient.Checked = false;
                this.panelControlSingle.BackColor = this.cpfSingle.SelectedColor;
                // Both preview colours become the same, so the preview shows a flat colour,
                // matching what the getter returns in solid mode.
                this.PreviewPanelControl.Appearance.BackColor = this.cpfSingle.SelectedColor;
                this.PreviewPanelControl.Appearance.BackColor2 = this.cpfSingle.SelectedColor;
            }
        }

        private void panelControlStart_MouseClick(object sender, MouseEventArgs e)
        {
            this.cpfStart.SelectedColor = this.panelControlStart.BackColor;

            if (this.cpfStart.ShowDialog() == DialogResult.OK)
            {
                this._colTypeSolid.Checked = false;
                this._colTypeGradient.Checked = true;
                // The preview is not touched here; for the start colour it is updated only by
                // cpfStart_OnColorChanged.
                this.panelControlStart.BackColor = this.cpfStart.SelectedColor;
            }
        }

        private void panelControlEnd_MouseClick(object sender, MouseEventArgs e)
        {
            this.cpfEnd.SelectedColor = this.panelControlEnd.BackColor;

            if (this.cpfEnd.ShowDialog() == DialogResult.OK)
            {
                this._colTypeSolid.Checked = false;
                this._colTypeGradient.Checked = true;
                this.panelControlEnd.BackColor = this.cpfEnd.SelectedColor;
            }
        }

        private void cpfStart_OnColorChanged(object sender, EventArgs e)
        {
            // Fires from the start picker, so the preview's first colour follows the choice as it
            // is made rather than only on OK.
            this.PreviewPanelControl.Appearance.BackColor = this.cpfStart.SelectedColor;
        }

        private void cpfEnd_OnColorChanged(object sender, EventArgs e)
        {
            this.PreviewPanelControl.Appearance.BackColor2 = this.cpfEnd.SelectedColor;
        }

        private void _colTypeSolid_CheckedChanged(object sender, EventArgs e)
        {
            // The two handlers set each other's box to the opposite value, which keeps exactly one
            // of Solid and Gradient ticked.
            this._colTypeGradient.Checked = !this._colTypeSolid.Checked;
        }

        private void _colTypeGradient_CheckedChanged(object sender, EventArgs e)
        {
            this._colTypeSolid.Checked = !this._colTypeGradient.Checked;
        }
    }
}
