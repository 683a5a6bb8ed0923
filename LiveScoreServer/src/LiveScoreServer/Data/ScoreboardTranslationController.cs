/*
 * Static hub that lets any code announce that a scoreboard layout's translation changed or that it
 * moved, passing the layout key as the event sender, and that keeps the zoom factor in application
 * settings.
 */
using System;

namespace LiveScoreServer.Data
{
    public class ScoreboardTranslationController
    {
        public static event ScoreboardTranslationChanged OnScoreboardTranslationChanged;
        public static event ScoreboardMoved OnScoreboardMoved;

        /// <summary>
        /// Current zoom factor of the current applied scoreboard
        /// </summary>
        public static double ZoomFactor
        {
            get { return Properties.Settings.Default.scoreboard_zoom; }
            // Each assignment is saved to the settings store at once, so the value survives a
            // restart.
            set { Properties.Settings.Default.scoreboard_zoom = value; Properties.Settings.Default.Save(); }
        }


        public static void FireOnDataChanged(string layoutKey)
        {
            if (OnScoreboardTranslationChanged != null)
            {
                OnScoreboardTranslationChanged(layoutKey, new EventArgs());
            }
        }

        public static void FireOnScoreboardMoved(string layoutKey)
        {
            if (OnScoreboardMoved != null)
            {
                OnScoreboardMoved(layoutKey, new EventArgs());
            }
        }

    
    }
}
