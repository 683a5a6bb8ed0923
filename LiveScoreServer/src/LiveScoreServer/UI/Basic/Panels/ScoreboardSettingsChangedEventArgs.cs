/*
 * Event data carrying one LayoutSetup, assigned after construction through Scoreboard; it starts
 * null and is never validated.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Controls;
using MineRia.LiveScore.Data;

namespace LiveScoreServer.UI.Basic.Panels
{
    public class ScoreboardSettingsChangedEventArgs :EventArgs
    {
         private LayoutSetup _scoreboard;

        public ScoreboardSettingsChangedEventArgs()
        {
        }

        public LayoutSetup Scoreboard
        {
            get { return _scoreboard; }
            set { _scoreboard = value; }
        }
    }
}
