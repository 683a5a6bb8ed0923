// STAND-IN for DevExpress WinForms (appearance and look-and-feel settings), which no registry
// here serves; written here on Mono's Windows Forms with only the members the project's forms
// and designers use.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// A control's colours and font. Font, ForeColor and BackColor are the owner's own; BackColor2,
    /// when set, is the end of a gradient that a PanelControl paints from BackColor.
    /// </summary>
    public class AppearanceObject
    {
        private readonly Control owner;
        private Color backColor2;

        public AppearanceObject(Control owner)
        {
            this.owner = owner;
            Options = new AppearanceOptions();
        }

        public AppearanceOptions Options { get; private set; }

        public Font Font
        {
            get { return owner.Font; }
            set { owner.Font = value; }
        }

        public Color ForeColor
        {
            get { return owner.ForeColor; }
            set { owner.ForeColor = value; }
        }

        public Color BackColor
        {
            get { return owner.BackColor; }
            set { owner.BackColor = value; }
        }

        public Color BackColor2
        {
            get { return backColor2; }
            set
            {
                backColor2 = value;
                owner.Invalidate();
            }
        }
    }

    /// <summary>
    /// Which appearance settings are in use (kept as set; the settings above apply anyway).
    /// </summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle
    {
        Flat
    }

    /// <summary>
    /// A control's own look-and-feel choice (kept as set; the stand-in draws one look).
    /// </summary>
    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Simple draws a one-pixel frame; Default none.
    /// </summary>
    public enum BorderStyles
    {
        Default,
        Simple
    }
}
