/*
 * An options overlay where the player picks a maze size and a round count from fixed lists, and
 * enters a binary unlock code laid out in three rows of 4, 8 and 12 digits. Update is called once
 * per frame with the gamepad. A switches the cursor between the options and the code, recoloring
 * whichever group is active. The left stick moves the cursor and changes values, but only while
 * the throttle counter is zero. B writes the chosen values out through the ref parameters, checks
 * the code against three lock strings to set unlock flags, resets the screen and returns gotoBack.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CalreRel {
    public class OptionsScreen: Screen {
        enum CodeState {
            normMode,      //cursor is controlling normal options
            codeMode     //cursor is controlling unlock code
        };

        /// <summary>
        /// Starts at the full throttle value, so stick input is ignored for that many Update calls
        /// after construction; A and B are never throttled.
        /// </summary>
        int throttle = WorldParams.Throttle; //throttles user input

        //the state of our options menu
        CodeState state = CodeState.normMode;
        //the backing list of all the primitives to be drawn
        List<Pair<XNACS1Rectangle, int>> options;
        /// <summary>
        /// One list per code row; each Pair holds the digit's label rectangle and an int. The
        /// unlock check reads the label text, not the int.
        /// </summary>
        List<List<Pair<XNACS1Rectangle, int>>> code = new List<List<Pair<XNACS1Rectangle, int>>>();

        /// <summary>
        /// Index into options of the highlighted option.
        /// </summary>
        int activeIndex = 0;
        /// <summary>
        /// Cursor into code as (row, column).
        /// </summary>
        Pair<int, int> activeCodeIndex = new Pair<int, int>(0, 0);

        /// <summary>
        /// Parallel to options and optionsValues by index: entry 0 is maze size and entry 1 is
        /// rounds.
        /// </summary>
        static string[] optionsText = { "Maze Size: ", "Rounds to Play: "};
        //the parallel set to locate the true value of the options
        List<List<int>> optionsValues = new List<List<int>>();

        //the color selected when selec
        static Color Color_Selected = new Color(Color.Blue.ToVector3() + new Vector3(.1f, .1f, 0));
        /// <summary>
        /// The Alt colors are the normal ones scaled to 60% brightness, and mark the group the
        /// cursor is not currently controlling.
        /// </summary>
        static Color Color_Deselected = new Color(Color.White.ToVector3());
        static Color Color_AltSelected = new Color(Color.DarkBlue.ToVector3() * .6f);
        static Color Color_AltDeselected = new Color(Color.Gray.ToVector3() * .6f);

        //Constructor needs to do a lot. Set the window, the back rectangle 
        //and the options.
        public OptionsScreen() {
            // Every primitive is taken out of the library's auto-draw set and kept in drawSet, so
            // it does not appear on its own.
            drawSet = new List<XNACS1Primitive>();
            options = new List<Pair<XNACS1Rectangle, int>>();

            //Make a dark transparent screen over everything
            XNACS1Rectangle temp = new XNACS1Rectangle(new Vector2(64, 36), 128, 72);
            // Black at 30% alpha, covering the whole 128 by 72 view so the screen underneath stays
            // faintly visible.
            temp.Color = new Color(0, 0, 0, .3f);
            temp.RemoveFromAutoDrawSet();
            drawSet.Add(temp);
            //make a rectangle thats less transparent in the middle of the screen, just like in the 
            //pausescreen but less dark.
            temp = new XNACS1Rectangle(new Vector2(64, 36), 64, 36);
            temp.Color = Color.Black;
            temp.RemoveFromAutoDrawSet();
            drawSet.Add(temp);

            //add an instruction saying to press B to go back
            temp = new XNACS1Rectangle(new Vector2(64, 46), 0, 0);
            // A zero-size rectangle draws nothing but its label, which makes it a plain text line;
            // the options and code digits below use the same trick.
            temp.LabelColor = Color.Silver;
            temp.Label = "Press A to toggle Between Options and Code\n Press B to return to MainMenu";
            temp.RemoveFromAutoDrawSet();
            drawSet.Add(temp);

            // Maze sizes are 6, 8 and 10. The Pair's int is the selected index, so index 1 makes
            // the default 8, matching the label built just below.
            optionsValues.Add(new List<int>());
            optionsValues[0].Add(3 * 2);
            optionsValues[0].Add(4 * 2);
            optionsValues[0].Add(5 * 2);
            temp = new XNACS1Rectangle(new Vector2(48, 36), 0, 0);
            temp.Label = optionsText[0] + optionsValues[0][1];
            temp.RemoveFromAutoDrawSet();
            drawSet.Add(temp);
            options.Add(new Pair<XNACS1Rectangle, int>(temp, 1));

            // Round counts are 1, 3, 5 and 7; the starting index 2 gives a default of 5.
            optionsValues.Add(new List<int>());
            optionsValues[1].Add(1);
            optionsValues[1].Add(3);
            optionsValues[1].Add(5);
            optionsValues[1].Add(7);
            temp = new XNACS1Rectangle(new Vector2(48, 32), 0, 0);
            temp.Label = optionsText[1] + optionsValues[1][2];
            temp.RemoveFromAutoDrawSet();
            drawSet.Add(temp);
            options.Add(new Pair<XNACS1Rectangle, int>(temp, 2));

            // Row i has (i + 1) * 4 digits at x = 80 - (i + 1) * 4 + j, so every row ends at x 79.
            // Row 0 covers 76 to 79 at y 36, row 1 covers 72 to 79 at y 32, and row 2 covers 68 to
            // 79 at y 28.
            for (int i = 0; i < 3; i++) {
                code.Add(new List<Pair<XNACS1Rectangle, int>>());
                for (int j = 0; j < (i + 1) * 4; j++) {
                    temp = new XNACS1Rectangle(new Vector2(80 - (i + 1) * 4 + j, 36 - i * 4), 0, 0);
                    // Each digit starts from a random value, so the player must set every digit
                    // rather than rely on a fixed starting code.
                    temp.Label = "" + XNACS1Base.RandomInt(0,2);
                    temp.RemoveFromAutoDrawSet();
                    drawSet.Add(temp);
                    code[i].Add(new Pair<XNACS1Rectangle, int>(temp, 0));
                }
            }

            // Opens in option mode: options in full colors, code dimmed.
            MakeNormalActive();
        }

        /// <summary>
        /// Returns gotoNone to stay on this screen. numRows and numRounds are only written in the
        /// frame that B is clicked, and are left untouched otherwise.
        /// </summary>
        public MenuState Update(MultiGamePad gamepad, ref int numRows, ref int numRounds) {
            //You clicked A, so you toggled between code and normal mode. Update the color of your chosen options
            if (gamepad.ButtonAClicked()) {
                // The state and the recoloring change together, so the colors always show which
                // group the stick will control.
                if (state == CodeState.normMode) {
                    state = CodeState.codeMode;
                    MakeCodeActive();
                }
                else {
                    state = CodeState.normMode;
                    MakeNormalActive();
                }
            }

            //If you clicked B
            if (gamepad.ButtonBClicked()) {

                // Translates the selected index into its value; for example, the default maze
                // index 1 yields numRows = 8.
                numRows = optionsValues[0][options[0].Second];
                numRounds = optionsValues[1][options[1].Second];

                // Joins each row's labels and follows each row with a space, giving a shape like
                // "dddd dddddddd dddddddddddd ". The locks are tested in order Minotaur, Panzer,
                // Zeus, so only the first match is unlocked; if none match, the menuBack cue plays
                // instead.
                string check = "";
                for (int i = 0; i < code.Count; i++) {
                    for (int j = 0; j < code[i].Count; j++) {
                        check += code[i][j].First.Label;
                    }
                    check += " ";
                }

                //if your answers are correct, then unlock the hero.
                if (check.Equals(WorldParams.MinotaurLock)) {
                    Labyrinth.MinotaurUnlocked = true;
                    XNACS1Base.PlayACue("roundOver");
                }
                else if (check.Equals(WorldParams.PanzerLock)) {
                    Labyrinth.PanzerUnlocked = true;
                    XNACS1Base.PlayACue("roundOver");
                }
                else if (check.Equals(WorldParams.ZeusLock)) {
                    Labyrinth.ZeusUnlocked = true;
                    XNACS1Base.PlayACue("roundOver");
                }
                else {
                    //Play back sound and go back
                    XNACS1Base.PlayACue("menuBack");
                }



                // Reset re-randomizes the code and returns to option mode, but leaves the chosen
                // option values as they are, so they carry over to the next visit.
                Reset();
                return MenuState.gotoBack;

            }

            if (throttle == 0) {
                // Any nonzero deflection counts, whatever its size; the sign alone picks the
                // direction.
                float deltaX = gamepad.ThumbSticks.Left.X;
                float deltaY = gamepad.ThumbSticks.Left.Y;
                switch (state) {
                    case CodeState.normMode:
                        UpdateNormal(deltaX, deltaY);
                        break;
                    case CodeState.codeMode:
                        UpdateCodeMode(deltaX, deltaY);
                        break;
                    default:
                        break;
                }
            }
            else {
                throttle--;
            }

            return MenuState.gotoNone;
        }

        /// <summary>
        /// Stick X steps the highlighted option's value, wrapping at either end. Stick Y moves the
        /// highlight: up goes to the previous entry and down to the next, both wrapping. Both axes
        /// can act in the same frame.
        /// </summary>
        private void UpdateNormal(float deltaX, float deltaY) {
            //can only go foward or backward in the options list
            //thats what deltaX is used for
            if (deltaX > 0) {
                AdvanceOption(activeIndex);
                XNACS1Base.PlayACue("optionsAdvance");
            }
            else if (deltaX < 0) {
                RewindOption(activeIndex);
                XNACS1Base.PlayACue("optionsAdvance");
            }

            //can only move up or down to change each option valuee
            //thats what deltaY is used for
            if (deltaY > 0) {
                options[activeIndex].First.LabelColor = Color_Deselected;
                activeIndex--;
                // Wraps from the first option to the last.
                if (activeIndex < 0) {
                    activeIndex = options.Count - 1;
                }
                options[activeIndex].First.LabelColor = Color_Selected;
                throttle = WorldParams.Throttle;
                XNACS1Base.PlayACue("menuNav");
            }
            else if (deltaY < 0) {
                options[activeIndex].First.LabelColor = Color_Deselected;
                activeIndex++;
                // Wraps from the last option back to the first.
                if (activeIndex > options.Count - 1) {
                    activeIndex = 0;
                }
                options[activeIndex].First.LabelColor = Color_Selected;
                throttle = WorldParams.Throttle;
                XNACS1Base.PlayACue("menuNav");
            }


            //if you actually did something, reset throttle
            if (deltaX != 0 || deltaY != 0) {
                throttle = WorldParams.Throttle;
            }
        }

        /// <summary>
        /// Stick X walks the cursor through the digits in row-major order, and stick Y sets the
        /// digit under it: up sets it to 1 and down sets it to 0. The throttle is reset whenever
        /// the stick moved, even if the digit already held that value.
        /// </summary>
        private void UpdateCodeMode(float deltaX, float deltaY) {
            //can only go foward or backward in the options list
            //thats what deltaX is used for
            if (deltaX > 0) {
                //deselect your current option
                code[activeCodeIndex.First][activeCodeIndex.Second].First.LabelColor = Color_Deselected;
                
                //move to the next one
                activeCodeIndex.Second++;
                // Past a row's end, the cursor goes to the start of the next row, and from the
                // last row back to row 0. For example, (0,3) moves to (1,0) and (2,11) moves to
                // (0,0).
                if (activeCodeIndex.Second >= code[activeCodeIndex.First].Count) {
                    activeCodeIndex.First++;
                    if(activeCodeIndex.First >= code.Count) {
                        activeCodeIndex.First = 0;
                    }
                    activeCodeIndex.Second = 0;
                }
                code[activeCodeIndex.First][activeCodeIndex.Second].First.LabelColor = Color_Selected;

                XNACS1Base.PlayACue("menuNav");
            }
            else if (deltaX < 0) {
                //deselect your current option
                code[activeCodeIndex.First][activeCodeIndex.Second].First.LabelColor = Color_Deselected;
                
                //move back one
                activeCodeIndex.Second--;
                // Before a row's start, the cursor goes to the end of the previous row, wrapping
                // from row 0 to the last row, so (0,0) moves to (2,11).
                if (activeCodeIndex.Second < 0) {
                    activeCodeIndex.First--;
                    if (activeCodeIndex.First < 0) {
                        activeCodeIndex.First = code.Count - 1;
                    }
                    activeCodeIndex.Second = code[activeCodeIndex.First].Count - 1;
                }
                code[activeCodeIndex.First][activeCodeIndex.Second].First.LabelColor = Color_Selected;

                XNACS1Base.PlayACue("menuNav");
            }

            //can only move up or down to change each option valuee
            //thats what deltaY is used for
            if (deltaY > 0) {
                // The cue only plays when the digit actually changes; both the label and the
                // paired int are updated.
                if (!code[activeCodeIndex.First][activeCodeIndex.Second].First.Label.Equals("" + 1)) {
                    code[activeCodeIndex.First][activeCodeIndex.Second].First.Label = "" + 1;
                    code[activeCodeIndex.First][activeCodeIndex.Second].Second = 1;
                    XNACS1Base.PlayACue("optionsAdvance");
                }
            }
            else if (deltaY < 0) {
                // Same as above for 0: the cue only plays when the digit changes.
                if (!code[activeCodeIndex.First][activeCodeIndex.Second].First.Label.Equals("" + 0)) {
                    code[activeCodeIndex.First][activeCodeIndex.Second].First.Label = "" + 0;
                    code[activeCodeIndex.First][activeCodeIndex.Second].Second = 0;
                    XNACS1Base.PlayACue("optionsAdvance");
                }
            }


            //if you actually did something, reset throttle
            if (deltaX != 0 || deltaY != 0) {
                throttle = WorldParams.Throttle;
            }
        }

        /// <summary>
        /// Dims the options while keeping the highlighted one distinguishable with AltSelected,
        /// then finds the cursor cell in the code by comparing each (i, j) with Pair's Equals.
        /// </summary>
        private void MakeCodeActive() {
            for (int i = 0; i < options.Count; i++) {
                if (i == activeIndex) {
                    options[i].First.LabelColor = Color_AltSelected;
                }
                else {
                    options[i].First.LabelColor = Color_AltDeselected;
                }
            }

            for (int i = 0; i < code.Count; i++) {
                for (int j = 0; j < code[i].Count; j++) {
                    if (new Pair<int, int>(i, j).Equals(activeCodeIndex)) {
                        code[i][j].First.LabelColor = Color_Selected;
                    }
                    else {
                        code[i][j].First.LabelColor = Color_Deselected;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of MakeCodeActive: the code is dimmed with its cursor cell in AltSelected, and
        /// the options return to the full colors.
        /// </summary>
        private void MakeNormalActive() {
            for (int i = 0; i < code.Count; i++) {
                for (int j = 0; j < code[i].Count; j++) {
                    if (new Pair<int, int>(i, j).Equals(activeCodeIndex)) {
                        code[i][j].First.LabelColor = Color_AltSelected;
                    }
                    else {
                        code[i][j].First.LabelColor = Color_AltDeselected;
                    }
                }
            }

            for (int i = 0; i < options.Count; i++) {
                if (i == activeIndex) {
                    options[i].First.LabelColor = Color_Selected;
                }
                else {
                    options[i].First.LabelColor = Color_Deselected;
                }
            }
        }

        private void AdvanceOption(int index) {
            options[index].Second++;
            // Wraps to the first value; for example, the rounds option moves from index 3 (7) to
            // index 0 (1).
            if (options[index].Second >= optionsValues[index].Count) {
                //loop
                options[index].Second = 0;
            }
            options[index].First.Label = optionsText[index] + optionsValues[index][options[index].Second];
        }

        private void RewindOption(int index) {
            options[index].Second--;
            // Wraps to the last value; for example, the maze option moves from index 0 (6) to
            // index 2 (10).
            if (options[index].Second < 0) {
                //loop
                options[index].Second = optionsValues[index].Count - 1;
            }
            options[index].First.Label = optionsText[index] + optionsValues[index][options[index].Second];
        }

        /// <summary>
        /// Leaves the screen as a fresh visit would see it: cursor at (0,0), code dimmed with new
        /// random digits, option mode, first option highlighted. The option value indices and the
        /// throttle are not changed.
        /// </summary>
        private void Reset() {
            activeCodeIndex.First = 0; activeCodeIndex.Second = 0;
            for (int i = 0; i < code.Count; i++) {
                for (int j = 0; j < code[i].Count; j++) {
                    if (new Pair<int, int>(i, j).Equals(activeCodeIndex)) {
                        code[i][j].First.LabelColor = Color_AltSelected;
                    }
                    else {
                        code[i][j].First.LabelColor = Color_AltDeselected;
                    }
                    code[i][j].First.Label = "" + XNACS1Base.RandomInt(0, 2);
                }
            }

            state = CodeState.normMode;
            activeIndex = 0;
            for (int i = 0; i < options.Count; i++) {
                if (i == activeIndex) {
                    options[i].First.LabelColor = Color_Selected;
                }
                else {
                    options[i].First.LabelColor = Color_Deselected;
                }
            }
        }


    }
}
