/*
 * Checks that the skin's info gives its name and then its resource prefix, as a new array on every
 * read.
 */
using DevExpress.UserSkins.MineRia;
using Xunit;

namespace LiveScoreServer.Tests
{
    public class SkinTests
    {
        [Fact]
        public void SkinInfoGivesNameThenResourcePrefix()
        {
            LiveScoreSkin skin = new LiveScoreSkin();
            Assert.Equal(new[] { "LiveScoreDark", "livescoredark." }, skin.SkinInfo1);
            Assert.NotSame(skin.SkinInfo1, skin.SkinInfo1);
        }
    }
}
