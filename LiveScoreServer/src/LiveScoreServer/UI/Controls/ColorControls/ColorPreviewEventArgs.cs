using System;
using LiveScoreServer.Scoreboards.Models;

namespace LiveScoreServer.UI.Controls.ColorControls
{
    /// <summary>
    /// Carries the colour scheme to preview.
    /// </summary>
    public class ColorPreviewEventArgs : EventArgs
    {
        public ScoreboardColorStruct Colors { get; set; }
    }
}
