/*
 * Checks that the key-bind files map keyboard keys to pad buttons and the left stick. Each Hold
 * feeds one keyboard frame to a MultiGamePad, and the asserts then read which buttons were clicked
 * and where the stick points.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace CalreRel.Tests
{
    public class InputTests : GameTest
    {
        [Fact]
        public void KeyBindFilesDriveButtonsAndTheLeftStick()
        {
            Assert.Equal(Keys.E, Player1Keys["B"]);
            Assert.Equal(Keys.RightShift, Player2Keys["B"]);

            MultiGamePad pad = new MultiGamePad(0);
            Hold(pad, Keys.Space);
            Assert.True(pad.ButtonAClicked());
            Hold(pad, Keys.Space);
            // A button counts as clicked only on the frame its key goes down, so the second frame
            // of Space gives false.
            Assert.False(pad.ButtonAClicked()); // held, so clicked once
            Hold(pad, Keys.E, Keys.Q, Keys.Escape);
            Assert.True(pad.ButtonBClicked() && pad.ButtonXClicked() && pad.ButtonStartClicked());
            Assert.False(pad.ButtonAClicked());

            // The stick uses y up: W with A gives (-1, 1), S with D gives (1, -1), and no keys
            // give zero.
            Hold(pad, Keys.W, Keys.A);
            Assert.Equal(new Vector2(-1, 1), pad.ThumbSticks.Left);
            Hold(pad, Keys.S, Keys.D);
            Assert.Equal(new Vector2(1, -1), pad.ThumbSticks.Left);
            Hold(pad);
            Assert.Equal(Vector2.Zero, pad.ThumbSticks.Left);

            MultiGamePad second = new MultiGamePad(0);
            // Fed Player2's binds, Enter acts as button A and the Left arrow pushes the stick to
            // (-1, 0).
            second.Update(GamePadState.Default, new KeyboardState(Keys.Enter, Keys.Left), Player2Keys);
            Assert.True(second.ButtonAClicked());
            Assert.Equal(new Vector2(-1, 0), second.ThumbSticks.Left);
        }
    }
}
