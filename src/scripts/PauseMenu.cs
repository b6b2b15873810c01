/*
 * Shows a pause screen and turns controller input into a menu choice: after a countdown of half of
 * WorldParams.Transition updates, A returns gotoQuit, B returns gotoGame, and anything else
 * gotoNone.
 */
using System.Collections.Generic;
using System.Linq;
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace CalreRel
{
    class PauseMenu : Screen
    {
        private XNACS1Rectangle activePlayerLabel;

        public PauseMenu()
        {
            drawSet = new List<XNACS1Primitive>();
            XNACS1Rectangle temp = new XNACS1Rectangle(new Vector2(64, 36), 64, 36);
            temp.Color = Color.Black;
            temp.RemoveFromAutoDrawSet();
            drawSet.Add(temp);
            temp = new XNACS1Rectangle(new Vector2(64, 44), 0, 0);
            temp.Label = " Game is Paused \n Press B to Return to Game, or A to Quit to Main Menu ";
            temp.LabelColor = Color.White;
            temp.RemoveFromAutoDrawSet();
            drawSet.Add(temp);
            temp = new XNACS1Rectangle(new Vector2(64, 32), 0, 0);
            temp.Label = "Awaiting Input from...";
            temp.LabelColor = Color.White;
            temp.RemoveFromAutoDrawSet();
            activePlayerLabel = temp;
            drawSet.Add(temp);
            // Update decrements this once per call and ignores all buttons until it reaches zero.
            transition = WorldParams.Transition / 2;
    
        }

        public override MenuState Update(MultiGamePad gamePad, ref int activePlayer)
        {
            if (transition <= 0)
            {
                // activePlayer is zero-based, so index 0 shows as Player 1.
                activePlayerLabel.Label = "Awaiting Input from... Player " + (activePlayer + 1);
                // A is checked first, so if both buttons register in one update, quitting wins.
                if (gamePad.ButtonAClicked())
                {
                    // Resetting the countdown and label before leaving makes the delay and generic
                    // prompt apply again next time.
                    transition = WorldParams.Transition / 2;
                    activePlayerLabel.Label = "Awaiting input from...";
                    return MenuState.gotoQuit;
                }
                else if(gamePad.ButtonBClicked())
                {
                    transition = WorldParams.Transition / 2;
                    activePlayerLabel.Label = "Awaiting input from...";
                    return MenuState.gotoGame;
                }
                return MenuState.gotoNone;
            }
            transition--;
            return MenuState.gotoNone;
        }
    }
}
