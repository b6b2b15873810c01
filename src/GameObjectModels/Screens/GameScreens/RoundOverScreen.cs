/*
 * Shows the end-of-round or end-of-game results and waits for players to continue or quit.
 * WriteScores builds the score table and works out the round and overall leaders, including ties.
 * Update then runs a fade-in delay by counting `transition` down one step per frame. On the first
 * frame it writes the winner banner, using round wording while rounds remain and game-over wording
 * otherwise. Once the delay ends it reads the pads, and UpdateInstructions drives the A-triggered
 * countdown that returns the next MenuState.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Schema;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XNACS1Lib;

namespace CalreRel
{
    class RoundOverScreen : Screen
    {
        private static string Texture_RoundOver = "MenuTextures/RoundOverScreen/RoundOverScreen";
        private static string Texture_GameOver = "MenuTextures/RoundOverScreen/GameOverScreen";

        /// <summary>
        /// Zero-size rectangles used only to place text labels; like the background, they are taken
        /// out of the auto-draw set and drawn through the drawSet loop.
        /// </summary>
        private XNACS1Rectangle scoreboard;
        private XNACS1Rectangle countdown;
        private XNACS1Rectangle instructions;
        /// <summary>
        /// Zero-based slot index of the overall leader; the round and overall leader fields are
        /// refreshed by each WriteScores pass.
        /// </summary>
        private int winningPlayer;
        private int roundWinner;
        private int winningScore;
        private int roundScore;
        private bool roundTie;
        private bool gameTie;
        /// <summary>
        /// Zero-based slots sharing the highest latest-round score (roundWinners) and the highest
        /// total (gameWinners); more than one entry means a tie.
        /// </summary>
        private List<int> roundWinners;
        private List<int> gameWinners;
        /// <summary>
        /// Set when a player presses A; while set, UpdateInstructions counts countdownTimer down
        /// one per frame.
        /// </summary>
        private bool startCountdown;
        private int countdownTimer;
        
        /// <summary>
        /// Constructor for the RoundOverScreen
        /// </summary>
        public RoundOverScreen() 
        {
            // Slot 0 is the background rectangle; UpdateRoundWinner and UpdateFinalWinner swap its
            // texture by index, so this order must be kept.
            drawSet = new List<XNACS1Primitive>();

            XNACS1Rectangle temp = new XNACS1Rectangle(new Vector2(64, 36), 80, 48);
            temp.Texture = Texture_RoundOver;
            temp.RemoveFromAutoDrawSet();
            drawSet.Add(temp);

            temp = new XNACS1Rectangle(new Vector2(64, 36), 0, 0);
            temp.LabelColor = Color.White;
            temp.RemoveFromAutoDrawSet();
            drawSet.Add(temp);
            scoreboard = temp;

            temp = new XNACS1Rectangle(new Vector2(64, 52), 0, 0);
            temp.LabelColor = Color.White;
            temp.RemoveFromAutoDrawSet();
            drawSet.Add(temp);
            countdown = temp;

            temp = new XNACS1Rectangle(new Vector2(64, 22), 0, 0);
            temp.LabelColor = Color.White;
            temp.RemoveFromAutoDrawSet();
            drawSet.Add(temp);
            instructions = temp;

            this.transition = WorldParams.Transition;
            roundWinners = new List<int>();
            gameWinners = new List<int>();
            startCountdown = false;
            // Countdown length in frames, six times the fade length; reset to this value wherever
            // the screen is left or reset.
            countdownTimer = 6 * WorldParams.Transition;
        }

        /// <summary>
        /// Method that writes the scores to the scoreboard
        /// </summary>
        /// <param name="scores">Scores for each player of each round and the total for each player</param>
        public void WriteScores(List<List<int>> scores)
        {
            // Scores are rebuilt only while the fade delay has not yet started, so calls after the
            // first Update frame leave the table and leaders unchanged.
            if (transition == WorldParams.Transition)
            {
                roundTie = false;
                gameTie = false;
                roundWinners.Clear();
                gameWinners.Clear();
                // Expects at least one player and at least one round per player; the header column
                // count and the initial leader values come from player 0's list.
                int[] finalScores = new int[scores.Count];
                string scorestring = " Round     ";
                for (int x = 0; x < scores[0].Count; x++)
                {
                    scorestring += String.Format("{0,3}   ", x + 1);
                }
                scorestring += "Total \n";
                winningPlayer = 0;
                roundWinner = 0;

                // Player 0 seeds both leader lists, so the first loop pass compares slot 0 with
                // itself and changes nothing.
                roundWinners.Add(0);
                gameWinners.Add(0);

                winningScore = 0;

                for (int y = 0; y < scores[0].Count; y++)
                {
                    winningScore += scores[0][y];
                }
                roundScore = scores[0][scores[0].Count - 1];
                for (int slot = 0; slot < scores.Count; slot++)
                {

                    scorestring += "Player " + (slot + 1) + "   ";
                    finalScores[slot] = 0;
                    for (int pos = 0; pos < scores[slot].Count; pos++)
                    {
                        finalScores[slot] += scores[slot][pos];
                        scorestring += String.Format("{0,3}   ", scores[slot][pos]);
                    }
                    scorestring += String.Format("{0,5}\n", finalScores[slot]);
                    // The last entry of each list is the round just played. With latest scores 5,
                    // 7, 7: slot 1 beats 5 and becomes sole winner [1]; slot 2 equals 7 and is
                    // appended, giving [1, 2] with roundTie set.
                    if (scores[slot][scores[slot].Count - 1] > scores[roundWinner][scores[roundWinner].Count - 1])
                    {
                        roundTie = false;
                        roundWinners.Clear();
                        roundWinner = slot;
                        roundWinners.Add(slot);
                        roundScore = scores[slot][scores[slot].Count - 1];
                    }
                    else if (scores[slot][scores[slot].Count - 1] == scores[roundWinner][scores[roundWinner].Count - 1] && slot != roundWinner)
                    {
                        roundTie = true;
                        roundWinners.Add(slot);
                    }
                    // winningPlayer is never above slot, so finalScores for it is already filled
                    // in when compared here.
                    if (finalScores[slot] > finalScores[winningPlayer])
                    {
                        gameTie = false;
                        gameWinners.Clear();
                        winningPlayer = slot;
                        gameWinners.Add(slot);
                        winningScore = finalScores[slot];
                    }
                    else if (finalScores[slot] == finalScores[winningPlayer] && winningPlayer != slot)
                    {
                        gameTie = true;
                        gameWinners.Add(slot);
                    }
                }
                scoreboard.Label = scorestring;
                instructions.Label = "";
                startCountdown = false;
            }
        }

        /// <summary>
        /// Method to update the screen
        /// </summary>
        /// <param name="gamePads">List of MultiGamePads connected to the game</param>
        /// <param name="roundsLeft">Number of rounds remaining</param>
        /// <returns>MenuState that tells GameManager what to do next</returns>
        public MenuState Update(List<MultiGamePad> gamePads, int roundsLeft)
        {
            // Both branches share the same flow; they differ in which banner is built and in the
            // roundsLeft value passed on to UpdateInstructions.
            if (roundsLeft > 0)
            {
                if(transition == WorldParams.Transition)
                {
                    // Runs only on the first frame because transition is decremented below the
                    // full value right after.
                    UpdateRoundWinner();
                }
                if (transition <= 0)
                {
                    // Every pad is checked each frame. B on any pad quits at once, even if an
                    // earlier pad pressed A in the same frame, and it resets transition and the
                    // countdown so the next visit starts fresh.
                    for (int x = 0; x < gamePads.Count; x++)
                    {
                        if (gamePads[x].ButtonAClicked())
                        {
                            startCountdown = true;
                        }
                        else if (gamePads[x].ButtonBClicked())
                        {
                            transition = WorldParams.Transition;
                            startCountdown = false;
                            countdownTimer = 6 * WorldParams.Transition;
                            return MenuState.gotoQuit;
                        }
                    }
                    // Reached each frame after the delay; the returned state is passed straight
                    // back to the caller.
                    return UpdateInstructions(roundsLeft, startCountdown);
                }
                else
                    transition -= 1;
            }
            else
            {
                if (transition == WorldParams.Transition)
                {
                    UpdateFinalWinner();
                }
                if (transition <= 0)
                {
                    for (int x = 0; x < gamePads.Count; x++)
                    {
                        if (gamePads[x].ButtonAClicked())
                        {
                            startCountdown = true;
                        }
                        else if (gamePads[x].ButtonBClicked())
                        {
                            transition = WorldParams.Transition;
                            startCountdown = false;
                            countdownTimer = 6 * WorldParams.Transition;
                            return MenuState.gotoQuit;
                        }
                    }
                    return UpdateInstructions(roundsLeft, startCountdown);
                }
                else
                    transition -= 1;
            }
            // Returned on every frame of the fade delay.
            return MenuState.gotoNone;
        }

        private void UpdateRoundWinner()
        {
            string bannerString;
            if (roundTie)
            {
                bannerString = "Players ";
                // Lists all tied slots but the last, then adds "and" before the last one; for
                // winners [0, 2, 3] this gives "Players 1, 3, and 4". The int + 1 is evaluated
                // before the string concatenation, so it adds numerically.
                for (int x = 0; x < roundWinners.Count - 1; x++)
                {
                    bannerString += roundWinners[x] + 1 + ", ";
                }
                bannerString += "and " + (roundWinners[roundWinners.Count - 1] + 1);
                bannerString += " have tied the round with a score of " + roundScore + "\n";
            }
            else
                bannerString = "Player " + (roundWinner + 1) + " has won the round with a score of " + roundScore + "\n";
            if (gameTie)
            {
                bannerString += "Overall the game is tied between Players ";
                for (int x = 0; x < gameWinners.Count - 1; x++)
                {
                    bannerString += gameWinners[x] + 1 + ", ";
                }
                bannerString += "and " + (gameWinners[gameWinners.Count - 1] + 1);
                bannerString += " with a score of " + winningScore + "\n";
            }
            else
                bannerString += "Player " + (winningPlayer + 1) + " is winning overall with a score of " + winningScore + "\n";

            // Restores the round-over background in case a previous game-over visit swapped it
            // out.
            drawSet[0].Texture = Texture_RoundOver;
            countdown.Label = bannerString;
        }

        private void UpdateFinalWinner()
        {
            instructions.Label = "";
            string bannerString;
            if (!gameTie)
            {
                // winningScore here is the largest total found by WriteScores.
                bannerString = "Player " + (winningPlayer + 1) + " has won the game with a total score of " + winningScore;
            }
            else
            {
                bannerString = "Players ";
                for (int x = 0; x < gameWinners.Count - 1; x++)
                {
                    bannerString += gameWinners[x] + 1 + ", ";
                }
                bannerString += "and " + (gameWinners[gameWinners.Count - 1] + 1);
                bannerString += " have tied the game with a score of " + winningScore + "\n";
            }
            // Swaps slot 0 of drawSet to the game-over background.
            drawSet[0].Texture = Texture_GameOver;
            countdown.Label = bannerString;
        }

        /// <summary>
        /// The startCountdown parameter is the value passed in by Update; the shown player number
        /// is the remaining frames divided by 40, rounded down.
        /// </summary>
        private MenuState UpdateInstructions(int roundsLeft, bool startCountdown)
        {
            string instructionsString = "";
            if (roundsLeft > 0)
            {
                if (startCountdown)
                {
                    // For example, 85 frames left shows 2. The countdown cue plays each time the
                    // remaining frames are a multiple of 40, including on the first counted frame
                    // when that starting value divides by 40.
                    instructionsString = "Next Round In: " + (countdownTimer / 40);
                    if (countdownTimer % 40 == 0)
                        XNACS1Base.PlayACue("countdown");
                    // Resets the timer and transition before leaving, so the next visit to this
                    // screen starts with a full fade delay and countdown.
                    if (countdownTimer <= 0)
                    {
                        startCountdown = false;
                        countdownTimer = 6 * WorldParams.Transition;
                        transition = WorldParams.Transition;
                        return MenuState.gotoGame;
                    }
                    else
                        countdownTimer -= 1;
                }
                else
                {
                    // Shown until a player presses A; it also tells players how many rounds
                    // remain.
                    instructionsString = "Rounds left: " + roundsLeft + " Press A to start next round\nPress B to Quit to Main Menu";
                }
            }
            else
            {
                if (startCountdown)
                {
                    instructionsString = "New game starting in: " + (countdownTimer / 40);
                    if (countdownTimer % 40 == 0)
                        XNACS1Base.PlayACue("countdown");
                    if (countdownTimer <= 0)
                    {
                        startCountdown = false;
                        countdownTimer = 6 * WorldParams.Transition;
                        transition = WorldParams.Transition;
                        // Same reset as the round branch, but this asks for a whole new game
                        // instead of the next round.
                        return MenuState.gotoNewGame;
                    }
                    else
                        countdownTimer -= 1;
                }
                else
                    instructionsString = "Press A to Start a New Game. Press B to Quit to Main Menu";
            }
            // The label is rewritten every frame after the delay, so the countdown text updates as
            // the timer falls.
            instructions.Label = instructionsString;
            return MenuState.gotoNone;
        }
    }
}
