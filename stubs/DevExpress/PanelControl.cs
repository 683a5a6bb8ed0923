// STAND-IN for DevExpress WinForms (DevExpress.XtraEditors.PanelControl), which no registry here
// serves; written here on Mono's Windows Forms with only the members the project's forms and
// designers use.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A panel painted in Appearance.BackColor (the panel's BackColor), or, once
    /// Appearance.BackColor2 is set, in a horizontal gradient from BackColor to BackColor2.
    /// </summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            Appearance = new AppearanceObject(this);
            LookAndFeel = new UserLookAndFeel();
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }

        private BorderStyles borderStyle;
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                Invalidate();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle area = ClientRectangle;
            if (!Appearance.BackColor2.IsEmpty && area.Width > 0 && area.Height > 0)
            {
                using (var brush = new LinearGradientBrush(area, BackColor, Appearance.BackColor2, LinearGradientMode.Horizontal))
                    e.Graphics.FillRectangle(brush, area);
            }
            if (borderStyle == BorderStyles.Simple)
                e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, area.Width - 1, area.Height - 1);
            base.OnPaint(e);
        }
    }
}
