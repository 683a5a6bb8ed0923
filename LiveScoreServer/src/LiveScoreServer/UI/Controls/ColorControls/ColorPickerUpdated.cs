using System;

namespace LiveScoreServer.UI.Controls.ColorControls
{
    /// <summary>
    /// Raised by a WPFColorPicker when its brush was changed; the new brush is read from the sender.
    /// </summary>
    public delegate void ColorPickerUpdated(object sender, EventArgs args);
}
