using System.Collections.Generic;
using LiveScoreServer.Data;

namespace MineRia.LiveScore.SportsEngine.Hockey
{
    /// <summary>
    /// The penalties running for each team, one per card.
    /// </summary>
    public class HockeyPenalties
    {
        public HockeyPenalties()
        {
            Away = new List<HockeyPlayerPenalty>();
            Home = new List<HockeyPlayerPenalty>();
        }

        public List<HockeyPlayerPenalty> Away { get; private set; }

        public List<HockeyPlayerPenalty> Home { get; private set; }

        /// <summary>
        /// Puts the penalty on the side's list; a card already there is replaced.
        /// </summary>
        /// <param name="startSeconds">The game time the penalty starts at.</param>
        public void SetPenalty(HockeySide side, int cardId, string playerName, HockeyPenalty penalty, int startSeconds)
        {
            RemovePenalty(side, cardId);
            Of(side).Add(new HockeyPlayerPenalty { CardId = cardId, PlayerName = playerName, Penalty = penalty, StartSeconds = startSeconds });
        }

        /// <summary>Takes the card's penalty off the side's list; an unknown card changes nothing.</summary>
        public void RemovePenalty(HockeySide side, int cardId)
        {
            Of(side).RemoveAll(p => p.CardId == cardId);
        }

        private List<HockeyPlayerPenalty> Of(HockeySide side)
        {
            return side == HockeySide.Home ? Home : Away;
        }
    }

    /// <summary>
    /// One player's penalty, named by the card the operator made for it.
    /// </summary>
    public class HockeyPlayerPenalty
    {
        public int CardId { get; set; }

        public string PlayerName { get; set; }

        public HockeyPenalty Penalty { get; set; }

        public int StartSeconds { get; set; }
    }
}
