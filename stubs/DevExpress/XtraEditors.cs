// STAND-IN for DevExpress WinForms (DevExpress.XtraEditors forms, buttons, labels, check boxes,
// message box), which no registry here serves; written here on Mono's Windows Forms with only
// the members the project's forms and designers use.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public enum LabelAutoSizeMode
    {
        Default,
        None
    }

    /// <summary>
    /// A label that keeps the size it is given; with LineVisible a line runs from the text to the
    /// right edge (a section heading).
    /// </summary>
    public class LabelControl : Label
    {
        public LabelControl()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }
        public LabelAutoSizeMode AutoSizeMode { get; set; }
        public bool LineVisible { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!LineVisible)
                return;

            int x = (int)e.Graphics.MeasureString(Text, Font).Width + 4;
            int y = ClientSize.Height / 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, x, y, ClientSize.Width - 1, y);
        }
    }

    /// <summary>
    /// A check box whose caption and font are set through Properties.
    /// </summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get; private set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// A CheckEdit's settings; designers wrap their changes in BeginInit/EndInit.
    /// </summary>
    public class RepositoryItemCheckEdit : ISupportInitialize
    {
        private readonly CheckEdit owner;

        public RepositoryItemCheckEdit(CheckEdit owner)
        {
            this.owner = owner;
            Appearance = new AppearanceObject(owner);
        }

        public AppearanceObject Appearance { get; private set; }

        public string Caption
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
