/*
 * A DevExpress colour picker form that exposes its colour through an RGBModelUserControl and
 * raises OnColorChanged whenever the mouse moves over any of its descendant controls. The
 * constructor builds the RGB control and then wires mouse handlers across the existing control
 * tree.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors.ColorPick;
using DevExpress.XtraEditors.ColorPick.Picker;

namespace LiveScoreServer.UI.Basic
{
    public class ColorPickerForm : FrmColorPicker
    {
        public event ColorPickerColorChanged OnColorChanged;
        private RGBModelUserControl rgb;

        public ColorPickerForm(Form parent)
        {
            rgb = new RGBModelUserControl();
            
            rgb.SetParentForm(this);
            rgb.Show();
            
            SetMouseEvents(this);
            this.StartPosition = FormStartPosition.CenterParent;

        }
        /// <summary>
        /// Recurses depth-first through child controls. The form itself gets no handler, and
        /// controls added after construction are not wired.
        /// </summary>
        void SetMouseEvents(Control ctrl)
        {
            foreach (Control subctrl in ctrl.Controls)
            {
                SetMouseEvents(subctrl);
                subctrl.MouseMove += new MouseEventHandler(ctrl_MouseMove);
            }
        }

        /// <summary>
        /// Fires on every mouse move, whether or not the colour changed, with a null sender, so
        /// handlers must read Color themselves.
        /// </summary>
        void ctrl_MouseMove(object sender, MouseEventArgs e)
        {
            if (OnColorChanged != null)
            {
                OnColorChanged(null, new EventArgs());
            }
        }

        /// <summary>
        /// `new` hides the base Color, so code holding a FrmColorPicker reference reads the base
        /// property instead.
        /// </summary>
        public new Color Color
        {
            get { return rgb.SelectedColor; }
            set { rgb.SelectedColor = value; }
        }
    }
}
