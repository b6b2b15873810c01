/*
 * Drives each menu screen frame by frame through a MultiGamePad fed with keyboard keys, using the
 * GameTest helpers Click, Hold and Field, and checks the MenuState each Update returns. Across
 * these tests Space confirms a choice and E backs out, while W, A, S and D move a cursor. Held
 * moves only step once WorldParams.Throttle frames have passed. Several tests read private fields
 * through Field to check what is drawn. The unlock tests set static Labyrinth flags and clear them
 * in finally blocks, so later tests start with every hidden hero locked.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;
using Xunit;

namespace CalreRel.Tests
{
    public class MenuTests : GameTest
    {
        [Fact]
        public void MainMenuStickMovesTheChoiceAndAPicksIt()
        {
            MainMenu menu = new MainMenu();
            MultiGamePad pad = new MultiGamePad(0);
            Func<MenuState> update = () => menu.Update(pad);

            // The choices run top to bottom as controller select, options, credits and quit, and
            // the cursor starts on the first.
            Click(pad, Keys.Space);
            Assert.Equal(MenuState.gotoControllerSelectScreen, update());
            Hold(pad, update, WorldParams.Throttle + 1, Keys.S);
            Click(pad, Keys.Space);
            Assert.Equal(MenuState.gotoOptions, update());
            Hold(pad, update, WorldParams.Throttle, Keys.S); // throttled: no move yet
            Click(pad, Keys.Space);
            Assert.Equal(MenuState.gotoOptions, update());
            // A single further frame of S now moves the choice, so the frames held before the pick
            // still count toward the throttle.
            Hold(pad, update, 1, Keys.S);
            Click(pad, Keys.Space);
            Assert.Equal(MenuState.gotoCredits, update());
            // Two throttled steps from credits would pass quit, but the cursor stops at the last
            // entry instead of wrapping.
            Hold(pad, update, 2 * (WorldParams.Throttle + 1), Keys.S); // stays at the bottom
            Click(pad, Keys.Space);
            Assert.Equal(MenuState.gotoQuit, update());
            Hold(pad, update, WorldParams.Throttle + 1, Keys.W);
            Click(pad, Keys.Space);
            Assert.Equal(MenuState.gotoCredits, update());
        }

        [Fact]
        public void PlayerCountIsPickedWithinTheConnectedPadsAndTwoKeyboards()
        {
            ControllerMenu menu = new ControllerMenu();
            MultiGamePad pad = new MultiGamePad(0);
            int numPlayers = 1;
            // numPlayers is passed by ref so the confirmed count can be read back after Space.
            Func<MenuState> update = () => menu.Update(pad, ref numPlayers);

            // Holding D for 21 frames moves right as far as the menu allows, which the test
            // expects to be two players.
            Hold(pad, update, 21, Keys.D);
            Click(pad, Keys.Space);
            Assert.Equal(MenuState.gotoPlayerSelect, update());
            Assert.Equal(2, numPlayers);

            Hold(pad, update, WorldParams.Throttle + 1, Keys.D); // "3 Players" needs a pad
            Click(pad, Keys.Space);
            Assert.Equal(MenuState.gotoPlayerSelect, update());
            Assert.Equal(2, numPlayers);

            // E leaves the screen even after a count has been confirmed.
            Click(pad, Keys.E);
            Assert.Equal(MenuState.gotoBack, update());
        }

        [Fact]
        public void HeroesAreLockedPerPlayerAndHiddenOnesOnlyOnceUnlocked()
        {
            // Two players share four pads but only the first two are driven; each call to frame
            // sets both players' held keys and runs one Update, so it is one game frame.
            PlayerSelectMenu menu = new PlayerSelectMenu(2);
            MultiGamePad one = new MultiGamePad(0), two = new MultiGamePad(0);
            List<MultiGamePad> pads = new List<MultiGamePad> { one, two, new MultiGamePad(0), new MultiGamePad(0) };
            WorldParams.CharacterID[] ids = new WorldParams.CharacterID[2];
            Func<Keys[], Keys[], MenuState> frame = (keysOne, keysTwo) =>
            {
                Hold(one, keysOne);
                Hold(two, keysTwo);
                return menu.Update(pads, ref ids);
            };
            Keys[] none = new Keys[0], a = { Keys.Space }, b = { Keys.E }, left = { Keys.A };

            // Player 1's Space locks in the hero under its cursor, Armadillo, but the menu keeps
            // returning gotoNone until player 2 has locked in too.
            Assert.Equal(MenuState.gotoNone, frame(a, none));
            Assert.Equal(WorldParams.CharacterID.Armadillo, ids[0]);

            for (int i = 0; i <= WorldParams.Throttle; i++)
                frame(none, left); // past player 1's Armadillo, round to Zeus
            // An empty frame goes between presses so each Space or E is a fresh press rather than
            // a held key.
            frame(none, none);
            // While Zeus is still locked, confirming it is refused and the result stays gotoNone.
            Assert.Equal(MenuState.gotoNone, frame(none, a));
            // The flag is static, so the finally block resets it to keep other tests from seeing
            // Zeus unlocked.
            Labyrinth.ZeusUnlocked = true;
            try
            {
                frame(none, none);
                // With both players locked in, the menu moves on to the game and ids holds one
                // hero per player in player order.
                Assert.Equal(MenuState.gotoGame, frame(none, a));
                Assert.Equal(new[] { WorldParams.CharacterID.Armadillo, WorldParams.CharacterID.Zeus }, ids);
            }
            finally
            {
                Labyrinth.ZeusUnlocked = false;
            }

            frame(none, none);
            // Player 1's first E still returns gotoNone, and only the second returns gotoBack.
            Assert.Equal(MenuState.gotoNone, frame(b, none));
            frame(none, none);
            Assert.Equal(MenuState.gotoBack, frame(b, none));

            // The second cursor is fetched before shrinking to one player, so the check can show
            // that UpdateNumPlayers takes it out of drawSet.
            XNACS1Rectangle secondCursor = Field<List<XNACS1Rectangle>>(menu, "playerOverlays")[1];
            menu.UpdateNumPlayers(1);
            Assert.DoesNotContain(secondCursor, Field<List<XNACS1Primitive>>(menu, "drawSet"));
        }

        [Fact]
        public void OptionsChangeMazeSizeAndRounds()
        {
            OptionsScreen options = new OptionsScreen();
            MultiGamePad pad = new MultiGamePad(0);
            int rows = 8, rounds = 5;
            Func<MenuState> update = () => options.Update(pad, ref rows, ref rounds);

            // Each hold of Throttle + 1 frames is one step: D changes rows, S moves down to rounds
            // and A changes rounds, taking 8 and 5 to the 10 and 3 checked below.
            Hold(pad, update, WorldParams.Throttle + 1, Keys.D);
            Hold(pad, update, WorldParams.Throttle + 1, Keys.S);
            Hold(pad, update, WorldParams.Throttle + 1, Keys.A);
            // Space enters code entry, and the E that follows leaves it with gotoBack.
            Click(pad, Keys.Space);
            update();
            Click(pad, Keys.E);
            Assert.Equal(MenuState.gotoBack, update());
            Assert.Equal(10, rows);
            Assert.Equal(3, rounds);

            // Back in normal mode, the code digits are dimmed as on a fresh screen
            List<List<Pair<XNACS1Rectangle, int>>> fresh = Field<List<List<Pair<XNACS1Rectangle, int>>>>(new OptionsScreen(), "code");
            List<List<Pair<XNACS1Rectangle, int>>> code = Field<List<List<Pair<XNACS1Rectangle, int>>>>(options, "code");
            for (int i = 0; i < code.Count; i++)
                for (int j = 0; j < code[i].Count; j++)
                    Assert.Equal(fresh[i][j].First.LabelColor, code[i][j].First.LabelColor);
        }

        [Fact]
        public void TypedCodeUnlocksItsHiddenHeroOnly()
        {
            OptionsScreen options = new OptionsScreen();
            MultiGamePad pad = new MultiGamePad(0);
            int rows = 8, rounds = 5;
            Func<MenuState> update = () => options.Update(pad, ref rows, ref rounds);
            // type enters code entry with Space, then writes each character of the code with
            // spaces dropped, holding W for '1' and S for any other, with D stepping to the next
            // digit. It ends with E and returns that frame's MenuState.
            Func<string, MenuState> type = code =>
            {
                Click(pad, Keys.Space);
                update();
                foreach (char digit in code.Replace(" ", ""))
                {
                    Hold(pad, update, WorldParams.Throttle + 1, digit == '1' ? Keys.W : Keys.S);
                    Hold(pad, update, WorldParams.Throttle + 1, Keys.D);
                }
                Click(pad, Keys.E);
                return update();
            };
            try
            {
                Assert.Equal(MenuState.gotoBack, type("0000 00000000 000000000000 "));
                Assert.False(Labyrinth.MinotaurUnlocked || Labyrinth.PanzerUnlocked || Labyrinth.ZeusUnlocked);

                // Each lock code unlocks only its own hero; the order means no hero unlocked
                // earlier is checked as locked later.
                type(WorldParams.PanzerLock);
                Assert.True(Labyrinth.PanzerUnlocked);
                Assert.False(Labyrinth.MinotaurUnlocked || Labyrinth.ZeusUnlocked);
                type(WorldParams.ZeusLock);
                Assert.True(Labyrinth.ZeusUnlocked);
                Assert.False(Labyrinth.MinotaurUnlocked);
                type(WorldParams.MinotaurLock);
                Assert.True(Labyrinth.MinotaurUnlocked);
            }
            finally
            {
                // Resetting all three static flags keeps later tests from starting with hidden
                // heroes unlocked.
                Labyrinth.MinotaurUnlocked = Labyrinth.PanzerUnlocked = Labyrinth.ZeusUnlocked = false;
            }
        }

        [Fact]
        public void CreditsReturnOnB()
        {
            CreditsScreen credits = new CreditsScreen();
            MultiGamePad pad = new MultiGamePad(0);
            // Space does nothing on the credits screen.
            Click(pad, Keys.Space);
            Assert.Equal(MenuState.gotoNone, credits.Update(pad));
            Click(pad, Keys.E);
            Assert.Equal(MenuState.gotoBack, credits.Update(pad));
        }

        [Fact]
        public void PauseWaitsForItsTransitionThenBResumesAndAQuits()
        {
            PauseMenu pause = new PauseMenu();
            MultiGamePad pad = new MultiGamePad(0);
            int activePlayer = 0;
            Func<MenuState> update = () => pause.Update(pad, ref activePlayer);

            // The first E arrives while the pause screen is still in its transition and is
            // ignored.
            Click(pad, Keys.E);
            Assert.Equal(MenuState.gotoNone, update());
            // Counting the ignored frame, Transition / 2 frames pass before the next E, which
            // resumes with gotoGame.
            Hold(pad, update, WorldParams.Transition / 2 - 1);
            Click(pad, Keys.E);
            Assert.Equal(MenuState.gotoGame, update());
            // After another Transition / 2 frames, Space quits with gotoQuit.
            Hold(pad, update, WorldParams.Transition / 2);
            Click(pad, Keys.Space);
            Assert.Equal(MenuState.gotoQuit, update());
        }

        [Fact]
        public void RoundOverNamesTheWinnersAndCountsDownToTheNextRound()
        {
            RoundOverScreen screen = new RoundOverScreen();
            MultiGamePad pad = new MultiGamePad(0);
            List<MultiGamePad> pads = new List<MultiGamePad> { pad, new MultiGamePad(0), new MultiGamePad(0), new MultiGamePad(0) };
            // scores holds one list per player with one entry per round: the last round is 1
            // against 4, and the totals are 4 against 6, which the first banner reports.
            List<List<int>> scores = new List<List<int>> { new List<int> { 3, 1 }, new List<int> { 2, 4 } };
            int roundsLeft = 1;
            Func<MenuState> update = () =>
            {
                // WriteScores runs every frame so later changes to scores and roundsLeft reach the
                // screen.
                screen.WriteScores(scores);
                return screen.Update(pads, roundsLeft);
            };
            Func<string> banner = () => Field<XNACS1Rectangle>(screen, "countdown").Label;

            // The banner is read after Transition frames.
            Hold(pad, update, WorldParams.Transition);
            Assert.Equal("Player 2 has won the round with a score of 4\nPlayer 2 is winning overall with a score of 6\n", banner());
            Click(pad, Keys.Space);
            Assert.Equal(MenuState.gotoNone, update());
            int frames = 0;
            // The frames < 1000 cap stops the loop if the countdown never ends; the test expects 6
            // * Transition - 1 gotoNone frames after the Space frame.
            while (update() == MenuState.gotoNone && frames < 1000)
                frames++;
            Assert.Equal(6 * WorldParams.Transition - 1, frames);

            // A third round of 4 and 2 brings both totals to 8, and roundsLeft 0 makes it the end
            // of the game, so the countdown ends in gotoNewGame.
            scores[0].Add(4);
            scores[1].Add(2);
            roundsLeft = 0;
            Hold(pad, update, WorldParams.Transition);
            Assert.Equal("Players 1, and 2 have tied the game with a score of 8\n", banner());
            Click(pad, Keys.Space);
            Assert.Equal(MenuState.gotoNone, update());
            Assert.Equal(MenuState.gotoNewGame, Hold(pad, update, 6 * WorldParams.Transition));

            // With three players, players 1 and 2 tie the round at 2 and, after one round, also
            // tie overall.
            scores = new List<List<int>> { new List<int> { 2 }, new List<int> { 2 }, new List<int> { 1 } };
            roundsLeft = 4;
            Hold(pad, update, WorldParams.Transition);
            Assert.Equal("Players 1, and 2 have tied the round with a score of 2\nOverall the game is tied between Players 1, and 2 with a score of 2\n", banner());
            // E on this screen quits with gotoQuit rather than going back.
            Click(pad, Keys.E);
            Assert.Equal(MenuState.gotoQuit, update());
        }
    }
}
