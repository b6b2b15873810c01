/*
 * Checks that a TimerBar built with (8, 1, 4) starts 8 wide, loses 2 per Update, returns
 * gotoRoundOver from the fourth Update onward and restarts on Reset.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace CalreRel.Tests
{
    public class TimerBarTests : GameTest
    {
        [Fact]
        public void BarShrinksWithItsTimeAndEndsTheRoundWhenEmpty()
        {
            TimerBar bar = new TimerBar(new Vector2(10, 10), 8, 1, 4);
            Assert.Equal(MenuState.gotoNone, bar.Update());
            Assert.Equal(6, bar.Width);
            bar.Update();
            bar.Update();
            Assert.Equal(MenuState.gotoRoundOver, bar.Update());
            Assert.Equal(0, bar.Width);
            Assert.Equal(MenuState.gotoRoundOver, bar.Update());

            bar.Reset();
            Assert.Equal(8, bar.Width);
            Assert.Equal(MenuState.gotoNone, bar.Update());

            // After UpdateTimer(2), the round ends on the second Update rather than the fourth.
            bar.UpdateTimer(2);
            Assert.Equal(MenuState.gotoNone, bar.Update());
            Assert.Equal(MenuState.gotoRoundOver, bar.Update());
        }
    }
}
