/*
 * Runs the game as a screen state machine on top of XNACS1Base. InitializeWorld sets up the
 * window, input pads and main menu. UpdateWorld polls one pad per active player and then hands
 * control to the update method for the current GameState. DrawWorld draws the shared sand
 * background and then that state's screen. Each screen except the main menu is created the first
 * time its state is updated and then kept. Each screen's Update returns a MenuState that picks the
 * next GameState, and shared values such as numPlayers, numRows, numRounds, activePlayer and
 * roundsLeft are passed by ref so screens can change them in place.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using XNACS1Lib;

namespace CalreRel
{
    public class Labyrinth : XNACS1Base
    {
        private enum GameState
        {
            mainMenu, optionsMenu, pauseMenu, playerSelectMenu,
            controllerSelectMenu, gameScreen, roundOverScreen,
            creditsScreen
        }

        private GameState state;

        private MainMenu mainMenu;
        private PauseMenu pauseMenu;
        private PlayerSelectMenu playerMenu;
        private ControllerMenu controllerMenu;
        private GameScreen model;
        private RoundOverScreen roundOver;
        private OptionsScreen optionsMenu;
        private CreditsScreen credits;

        /// <summary>
        /// Index of the pad that drives the main, controller and pause menus; the pause menu and
        /// the game screen may change it through ref parameters.
        /// </summary>
        private int activePlayer;

        /// <summary>
        /// One pad per possible input, filled in InitializeWorld; only the first numPlayers entries
        /// are polled each frame.
        /// </summary>
        private List<MultiGamePad> gamePads;

        /// <summary>
        /// Character choice per player, allocated with numPlayers slots when leaving the controller
        /// menu and filled by the player select menu; it is passed to BuildWorld whenever a maze is
        /// built.
        /// </summary>
        WorldParams.CharacterID[] charIds;

        /// <summary>
        /// Key binding file for each player index, read by UpdateWorld as keyBindFiles[i]; the
        /// third and fourth entries reuse the first and second players' files, and numPlayers must
        /// not exceed this length.
        /// </summary>
        private string[] keyBindFiles = new string[]
        {
            "Content/Resources/Player1Binds.ini",
            "Content/Resources/Player2Binds.ini",
            "Content/Resources/Player1Binds.ini",
            "Content/Resources/Player2Binds.ini",
        };
        /// <summary>
        /// Static so getNumPlayers can expose it without an instance; the controller menu writes it
        /// through a ref parameter.
        /// </summary>
        static int numPlayers;
        /// <summary>
        /// numRounds and numRows are edited by the options screen via ref and used when a game is
        /// reset or its maze is built.
        /// </summary>
        private int numRounds = 5;
        private int numRows = 8;
        /// <summary>
        /// Rounds remaining, updated by the game screen through ref and handed to the round over
        /// screen.
        /// </summary>
        private int roundsLeft = 5;

        /// <summary>
        /// Unlock flags are static, so they are shared across the process and read or set through
        /// the properties below without a Labyrinth reference.
        /// </summary>
        private static bool minUnlocked = false;
        private static bool panzUnlocked = false;
        private static bool zeusUnlocked = false;

        public static int getNumPlayers()
        {
            return numPlayers;
        }

        public static bool MinotaurUnlocked
        {
            get
            {
                return minUnlocked;
            }
            set
            {
                minUnlocked = value;
            }
        }

        public static bool PanzerUnlocked
        {
            get
            {
                return panzUnlocked;
            }
            set
            {
                panzUnlocked = value;
            }
        }

        public static bool ZeusUnlocked
        {
            get
            {
                return zeusUnlocked;
            }
            set
            {
                zeusUnlocked = value;
            }
        }


        /// <summary>
        /// Full-world rectangle drawn first in DrawWorld as the background behind every screen.
        /// </summary>
        private XNACS1Rectangle bounds;

        protected override void InitializeWorld()
        {
            numPlayers = 1;
            gamePads = new List<MultiGamePad>();
            // Every pad is constructed with 0; the player index used for polling is supplied later
            // in UpdateWorld.
            for (int i = 0; i < WorldParams.MaxInputs; i++)
                gamePads.Add(new MultiGamePad(0));

            activePlayer = 0;

            SetAppWindowPixelDimension(false, 1635, 920);

            World.SetWorldCoordinate(Vector2.Zero, 128);
            PlayBackgroundAudio("mainMenu", 0.6f);

            state = GameState.mainMenu;
            mainMenu = new MainMenu();
            // Centers the rectangle at WorldMin plus half the world size and gives it the full
            // world width and height, so it covers the whole view.
            bounds = new XNACS1Rectangle(new Vector2(World.WorldMin.X + World.WorldDimension.X / 2, World.WorldMin.Y + World.WorldDimension.Y / 2),
                World.WorldDimension.X, World.WorldDimension.Y, "MenuTextures\\Shared\\SandBackground");
        }

        protected override void UpdateWorld()
        {
            // Pads are refreshed before any screen runs so every screen sees this frame's input;
            // pad i is read with player index i and bind file i.
            for (int i = 0; i < numPlayers; i++)
            {
                MultiGamePad.UpdateGamePad(gamePads[i], i, keyBindFiles[i]);
            }

            switch (state)
            {
                case GameState.gameScreen:
                    UpdateGameScreen();
                    break;
                case GameState.mainMenu:
                    UpdateMainMenu();
                    break;
                case GameState.optionsMenu:
                    UpdateOptions();
                    break;
                case GameState.pauseMenu:
                    UpdatePause();
                    break;
                case GameState.playerSelectMenu:
                    UpdatePlayerSelect();
                    break;
                case GameState.controllerSelectMenu:
                    UpdateControllerSelectScreen();
                    break;
                case GameState.roundOverScreen:
                    UpdateRoundOverScreen();
                    break;
                case GameState.creditsScreen:
                    UpdateCreditsScreen();
                    break;
            }
        }

        private void UpdateCreditsScreen()
        {
            if (credits == null)
            {
                credits = new CreditsScreen();
            }

            // Only pad 0 controls the credits screen.
            switch(credits.Update(gamePads[0]))
            {
                case MenuState.gotoBack:
                    state = GameState.mainMenu;
                    break;
                default:
                    break;
            }
        }

        private void UpdateRoundOverScreen()
        {
            if (roundOver == null)
            {
                roundOver = new RoundOverScreen();
            }
            // model is non-null here because this state is entered only from UpdateGameScreen,
            // which creates it; scores are rewritten every frame while the screen is shown.
            roundOver.WriteScores(model.GetScores());
            switch(roundOver.Update(gamePads, roundsLeft))
            {
                // gotoGame builds the next maze with the current characters and row count without
                // resetting, so scores carry into the next round, while gotoNewGame resets to
                // numRounds first.
                case MenuState.gotoGame:
                    model.BuildWorld(charIds, numRows);
                    state = GameState.gameScreen;
                    break;
                case MenuState.gotoNewGame:
                    model.Reset(numRounds);
                    model.BuildWorld(charIds, numRows);
                    state = GameState.gameScreen;
                    break;
                case MenuState.gotoQuit:
                    // Quitting resets the model rather than discarding it, so the next game reuses
                    // the same GameScreen instance.
                    model.Reset(numRounds);
                    PlayBackgroundAudio("mainMenu", 0.6f);
                    state = GameState.mainMenu;
                    break;
                default:
                    break;
            }
        }

        private void UpdatePlayerSelect()
        {
            if(playerMenu == null)
            {
                playerMenu = new PlayerSelectMenu(numPlayers);
            }
            else
            {
                // The menu already exists, so it is told the player count again, which may have
                // changed in the controller menu since it was built.
                playerMenu.UpdateNumPlayers(numPlayers);
            }
            switch(playerMenu.Update(gamePads, ref charIds))
            {
                case MenuState.gotoGame:
                    // On the first game model is still null and UpdateGameScreen builds it next
                    // frame; later games reset and rebuild the existing model with the new choices
                    // and current numRows.
                    if (model != null)
                    {
                        model.Reset(numRounds);
                        model.BuildWorld(charIds, numRows);
                    }
                    state = GameState.gameScreen;
                    break;
                case MenuState.gotoBack:
                    state = GameState.controllerSelectMenu;
                    break;
                default:
                    break;
            }
        }

        private void UpdateControllerSelectScreen()
        {
            if(controllerMenu == null)
            {
                controllerMenu = new ControllerMenu();
            }
            switch(controllerMenu.Update(gamePads[activePlayer], ref numPlayers))
            {
                case MenuState.gotoPlayerSelect:
                    // charIds is reallocated to match the chosen player count before player select
                    // fills it, and an existing model is told the new count.
                    charIds = new WorldParams.CharacterID[numPlayers];
                    this.state = GameState.playerSelectMenu;
                    if(model != null)
                        model.SetPlayers(numPlayers);
                    break;
                case MenuState.gotoBack:
                    this.state = GameState.mainMenu;
                    break;
                default:
                    break;
            }
        }


        private void UpdateMainMenu()
        {
            switch(mainMenu.Update(gamePads[activePlayer]))
            {
                case MenuState.gotoControllerSelectScreen:
                    state = GameState.controllerSelectMenu;
                    break;
                case MenuState.gotoOptions:
                    state = GameState.optionsMenu;
                    break;
                case MenuState.gotoQuit:
                    Exit();
                    break;
                case MenuState.gotoCredits:
                    state = GameState.creditsScreen;
                    break;
                default:
                    break;
            }
        }

        private void UpdateOptions()
        {
            if(optionsMenu == null)
            {
                optionsMenu = new OptionsScreen();
            }
            // Options are driven by pad 0 and write numRows and numRounds straight into these
            // fields; they take effect the next time a game is reset or built.
            switch(optionsMenu.Update(gamePads[0], ref numRows, ref numRounds))
            {
                case MenuState.gotoBack:
                    state = GameState.mainMenu;
                    break;
                default:
                    break;
            }
        }

        private void UpdatePause()
        {
            if(pauseMenu == null)
            {
                pauseMenu = new PauseMenu();
            }
            switch(pauseMenu.Update(gamePads[activePlayer], ref activePlayer))
            {
                case MenuState.gotoGame:
                    state = GameState.gameScreen;
                    // Restores full background volume after the 0.3 set when pausing in
                    // UpdateGameScreen.
                    ChangeBackgroundVolume(1);
                    break;
                case MenuState.gotoQuit:
                    // model exists here because pause is reached only from the game screen.
                    model.Reset(numRounds);
                    PlayBackgroundAudio("mainMenu", 0.6f);
                    state = GameState.mainMenu;
                    break;
                default:
                    break;
            }
        }

        private void UpdateGameScreen()
        {
            if(model == null)
            {
                // Created the first time the game screen runs, using the player count, round
                // count, character choices and row count in effect at that moment.
                model = new GameScreen(numPlayers, numRounds);
                model.BuildWorld(charIds, numRows);
            }
            // The game screen may change activePlayer and roundsLeft; a pause request dims the
            // music to 0.3 and a finished round plays a cue.
            switch(model.Update(gamePads, ref activePlayer, ref roundsLeft))
            {
                case MenuState.gotoPause:
                    state = GameState.pauseMenu;
                    ChangeBackgroundVolume(0.3f);
                    break;
                case MenuState.gotoRoundOver:
                    state = GameState.roundOverScreen;
                    PlayACue("roundOver");
                    break;
                default:
                    break;
            }
        }

        protected override void DrawWorld()
        {
            bounds.Draw();
            // The null checks cover the frame after a state change, since DrawWorld can run before
            // the next UpdateWorld creates the new state's screen.
            switch (state)
            {
                case GameState.mainMenu:
                    if (mainMenu != null)
                    {
                        mainMenu.Draw();
                    }
                    break;
                case GameState.optionsMenu:
                    if (optionsMenu != null)
                    {
                        // Options and controller screens are drawn over the main menu, which
                        // exists from InitializeWorld onward.
                        mainMenu.Draw();
                        optionsMenu.Draw();
                    }
                    break;
                case GameState.controllerSelectMenu:
                    if (controllerMenu != null)
                    {
                        mainMenu.Draw();
                        controllerMenu.Draw();
                    }
                    break;
                case GameState.playerSelectMenu:
                    if(playerMenu != null)
                    {
                        playerMenu.Draw();
                    }
                    break;
                case GameState.gameScreen:
                    if (model != null)
                    {
                        model.Draw();
                    }
                    break;
                case GameState.pauseMenu:
                    if(pauseMenu != null)
                    {
                        pauseMenu.Draw();
                    }
                    break;
                    case GameState.roundOverScreen:
                    if(roundOver != null)
                    {
                        roundOver.Draw();
                    }
                    break;
                case GameState.creditsScreen:
                    if(credits != null)
                    {
                        credits.Draw();
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
