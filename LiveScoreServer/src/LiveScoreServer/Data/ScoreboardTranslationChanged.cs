/*
 * Declares a handler signature taking a sender and plain EventArgs.
 */
using System;

namespace LiveScoreServer.Data
{
    public delegate void ScoreboardTranslationChanged(object sender, EventArgs args);
}
