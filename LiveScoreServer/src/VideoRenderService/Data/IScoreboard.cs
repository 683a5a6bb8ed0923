using MineRia.LiveScore.Data;
using System.Windows.Controls;

using LiveScoreServer.Data;
using LiveScoreServer.Scoreboards.Models;

namespace VideoRenderService.Data
{
    /// <summary>
    /// Contract for a scoreboard view whose visual content sits under RootGrid. LoadXaml returns
    /// whether the layout XAML was evaluated, so callers can detect a failed layout.
    /// RefreshScoreboard takes a ScoreboardRefreshType so that a clock update can redraw only the
    /// main clock instead of all data.
    /// </summary>
    public interface IScoreBoard
    {
        #region Properties

        /// <summary>
        /// Gets the RootGrid
        /// </summary>
        Grid RootGrid { get; }

        /// <summary>
        /// Gets the current LayoutSetup loaded
        /// </summary>
        LayoutSetup Setup { get; }

        /// <summary>
        /// Specifies whether scoreboard is being used in demo mode or not
        /// </summary>
        bool IsDemo { get; set; }

        /// <summary>
        /// Specifies whether the Actipro animations can be run or not
        /// </summary>
        bool AllowAnimations { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the LayoutSetup for the current scoreboard
        /// </summary>
        /// <param name="setup"></param>
        void SetLayoutSetup(LayoutSetup setup);

        /// <summary>
        /// Evaluates the XAML in this scoreboard
        /// </summary>
        /// <param name="file">The reference layout file</param>
        /// <param name="xaml">The xaml for the file</param>
        bool LoadXaml(ScoreboardLayout file, string xaml);

        /// <summary>
        /// Sets the scoreboard colors using the provide scoreboard color
        /// </summary>
        /// <param name="colors"></param>
        void SetScoreboardColors(ScoreboardColorStruct colors);

        /// <summary>
        /// Refreshes the current visible scoreboard data
        /// </summary>
        void RefreshScoreboard(ScoreboardRefreshType type);

        /// <summary>
        /// Refreshes the current presskit
        /// </summary>
        void RefreshPressKit();

        #endregion
    }
}
