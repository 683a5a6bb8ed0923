/*
 * Tests the GradientColorPicker control by reading its private fields through reflection and by
 * calling Control's protected mouse handlers, as a user's click or move would. PickRed hooks a
 * dialog's Shown event, clicks the panel that opens the dialog, moves the dialog's red slider,
 * records the colour, and closes the dialog with OK or Cancel. The tests check that the two type
 * boxes exclude each other, that OK colours the panel while Cancel does not, and that moving over
 * a dialog updates the gradient preview.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ColorPick.Picker;
using LiveScoreServer.UI.Basic;
using Xunit;

namespace LiveScoreServer.Tests
{
    /// <summary>
    /// The rules of the gradient colour dialog (WinForms only: its WPF Color property is left alone).
    /// </summary>
    public class ColorPickerTests
    {
        /// <summary>
        /// Reads a non-public instance field by its exact name; a wrong name makes GetField return
        /// null and the call throw.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Raise(Control control, string method, MouseEventArgs e)
        {
            // Invokes Control's protected OnXxx method by name, which raises the matching event as
            // real input would.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        private static TrackBar RedSlider(ColorPickerForm form)
        {
            // The first TrackBar inside the form's RGBModelUserControl is the one these tests move
            // as red.
            return form.Controls.OfType<RGBModelUserControl>().Single().Controls.OfType<TrackBar>().First();
        }

        /// <summary>
        /// Clicks the panel; when its colour dialog shows, moves the red slider and answers OK or
        /// Cancel. Returns the dialog's SelectedColor after the slider moved.
        /// </summary>
        private static Color PickRed(GradientColorPicker picker, string panel, string dialog, int red, bool ok)
        {
            var form = Field<ColorPickerForm>(picker, dialog);
            Color selected = Color.Empty;
            // selected is captured inside the handler, before OK or Cancel closes the dialog. If
            // the dialog never shows, PickRed returns Color.Empty.
            form.Shown += delegate
            {
                RedSlider(form).Value = red;
                selected = form.SelectedColor;
                (ok ? form.AcceptButton : form.CancelButton).PerformClick();
            };
            // A left click at (5, 5) on the panel.
            Raise(Field<PanelControl>(picker, panel), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            return selected;
        }

        [Fact]
        public void UseBoxesExcludeEachOther()
        {
            using (var picker = new GradientColorPicker())
            {
                var solid = Field<CheckEdit>(picker, "_colTypeSolid");
                var gradient = Field<CheckEdit>(picker, "_colTypeGradient");

                // Trace: solid on turns gradient off, gradient on turns solid off, and gradient
                // off turns solid back on, so one box is always checked.
                solid.Checked = true;
                Assert.False(gradient.Checked);
                gradient.Checked = true;
                Assert.False(solid.Checked);
                gradient.Checked = false;
                Assert.True(solid.Checked);
            }
        }

        [Fact]
        public void OkPutsTheRgbColourOnThePanel_CancelLeavesIt()
        {
            using (var picker = new GradientColorPicker())
            {
                var start = Field<PanelControl>(picker, "panelControlStart");
                var single = Field<PanelControl>(picker, "panelControlSingle");
                Color startBefore = start.BackColor;
                Color before = single.BackColor;

                // The picked colour keeps the start panel's previous G and B with R set to 200, so
                // the dialog opens with the panel's current colour. Picking the start colour also
                // checks the gradient box.
                Color picked = PickRed(picker, "panelControlStart", "cpfStart", 200, true);
                Assert.Equal(Color.FromArgb(200, startBefore.G, startBefore.B).ToArgb(), picked.ToArgb());
                Assert.Equal(picked, start.BackColor);
                Assert.True(Field<CheckEdit>(picker, "_colTypeGradient").Checked);

                // The cancelled dialog still showed R = 10, yet the single panel keeps its colour
                // and the solid box stays unchecked.
                picked = PickRed(picker, "panelControlSingle", "cpfSingle", 10, false);
                Assert.Equal(10, picked.R);
                Assert.Equal(before, single.BackColor);
                Assert.False(Field<CheckEdit>(picker, "_colTypeSolid").Checked);
            }
        }

        [Fact]
        public void MovingOverTheStartOrEndDialogUpdatesThePreview()
        {
            using (var picker = new GradientColorPicker())
            {
                var preview = Field<PanelControl>(picker, "PreviewPanelControl");
                var startDialog = Field<ColorPickerForm>(picker, "cpfStart");
                var endDialog = Field<ColorPickerForm>(picker, "cpfEnd");
                // The dialogs' colours are set without showing them. A move over the start slider
                // copies only the start colour into BackColor, and a move over the end slider
                // copies the end colour into BackColor2.
                startDialog.SelectedColor = Color.Red;
                endDialog.SelectedColor = Color.Blue;
                var move = new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0);

                Raise(RedSlider(startDialog), "OnMouseMove", move);
                Assert.Equal(Color.Red.ToArgb(), preview.Appearance.BackColor.ToArgb());
                Assert.NotEqual(Color.Blue.ToArgb(), preview.Appearance.BackColor2.ToArgb());

                Raise(RedSlider(endDialog), "OnMouseMove", move);
                Assert.Equal(Color.Blue.ToArgb(), preview.Appearance.BackColor2.ToArgb());
            }
        }
    }
}
