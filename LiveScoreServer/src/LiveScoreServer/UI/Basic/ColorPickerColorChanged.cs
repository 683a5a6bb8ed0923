/*
 * Declares a handler signature taking a sender and plain EventArgs.
 */
using System;

namespace LiveScoreServer.UI.Basic
{
    public delegate void ColorPickerColorChanged(object sender, EventArgs args);
}
