/*
 * Declares a handler signature passing a sender with ColorPreviewEventArgs payload.
 */
using LiveScoreServer.UI.Controls.ColorControls;

namespace LiveScoreServer.UI.Standard.Controls
{
    public delegate void ColorManagerLivePreviewUpdated(object sender, ColorPreviewEventArgs args);
}
