/*
 * Runs the character select screen: each player steers a cursor over a grid of character portraits
 * with the left thumbstick, confirms with A, and unconfirms or leaves with B. The constructor
 * builds the grid and one set of per-player state: cursor, overlay, lock flag, input throttle,
 * preview portrait and wall strip. UpdateNumPlayers grows, shrinks or resets these parallel lists,
 * so one player index addresses all of them. Update is called each frame with the game pads and
 * writes locked choices into charIDs. It returns gotoBack, gotoNone, or gotoGame once every player
 * is locked. ValidateCursor keeps cursors on the grid and off each other, and UpdatePlayerOverlays
 * then places each overlay.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CalreRel {
    /// <summary>
    /// drawSet and transition are inherited from Screen. Every primitive here is removed from the
    /// library's automatic drawing and tracked in drawSet or playerOverlays instead.
    /// </summary>
    class PlayerSelectMenu: Screen {
        
        /// <summary>
        /// Player count the per-player lists are sized to; it changes only through
        /// UpdateNumPlayers.
        /// </summary>
        int numPlayers;
        // [i][j], i represents the player number, j represents the x/y value of the cursors position
        List<List<int>> playerCursors;
        /// <summary>
        /// One cursor rectangle per player; UpdatePlayerOverlays sets its texture and position, and
        /// Draw draws it last.
        /// </summary>
        List<XNACS1Rectangle> playerOverlays;
        /// <summary>
        /// Portrait rectangles indexed [row][column] like WorldParams.characterGrid, so one cursor
        /// pair indexes both.
        /// </summary>
        List<List<XNACS1Rectangle>> charGrid;
        /// <summary>
        /// True once a player has confirmed a character; a locked cursor ignores the stick until B
        /// unlocks it.
        /// </summary>
        List<bool> charLocks;
        /// <summary>
        /// Per-player frame countdown; the stick moves a cursor only when this is zero, so a held
        /// stick steps once every few frames instead of every frame.
        /// </summary>
        List<int> throttle;
        float portraitWidth = 12, portraitHeight = 18;

        /// <summary>
        /// Preview per player showing the character under that player's cursor.
        /// </summary>
        List<MovingPortrait> playerPortraits;
        List<XNACS1Rectangle> playerWalls;


        /// <summary>
        /// The silver background is added to drawSet before every other primitive.
        /// </summary>
        public PlayerSelectMenu(int numPlayers) {
            this.numPlayers = numPlayers;
            this.drawSet = new List<XNACS1Primitive>();
            playerCursors = new List<List<int>>();
            playerOverlays = new List<XNACS1Rectangle>();
            charLocks = new List<bool>();
            throttle = new List<int>();
            playerPortraits = new List<MovingPortrait>();
            playerWalls = new List<XNACS1Rectangle>();


            // 128 by 72 centered at (64, 36), so it spans x 0 to 128 and y 0 to 72.
            XNACS1Rectangle rectangle = new XNACS1Rectangle(new Vector2(64, 36), 128, 72);
            rectangle.Color = Color.Silver;
            rectangle.RemoveFromAutoDrawSet();
            drawSet.Add(rectangle);

            for (int i = 0; i < numPlayers; i++) {
                playerCursors.Add(new List<int>());
                // Index 0 holds the grid row and index 1 the column, so player i starts on row 0
                // in column i and no two starting cursors share a cell.
                playerCursors[i].Add(0);
                playerCursors[i].Add(i);
                
                // Starts at the origin; the UpdatePlayerOverlays call at the end of the
                // constructor moves it onto its cell.
                rectangle = new XNACS1Rectangle(Vector2.Zero, portraitWidth, portraitHeight, WorldParams.playerCursorTextures[i]);
                rectangle.RemoveFromAutoDrawSet();
                playerOverlays.Add(rectangle);
                drawSet.Add(rectangle);

                charLocks.Add(false);

                throttle.Add(WorldParams.Throttle);

                // Previews sit in 28-unit slots along the bottom: player 0 at x 14, player 1 at
                // 42, player 2 at 70. The height argument is portraitWidth, so the preview is
                // square.
                MovingPortrait m = new MovingPortrait(new Vector2((i + 0.5f) * 28, 13), portraitWidth, portraitWidth);
                m.RemoveFromAutoDrawSet();
                // Starts on sprite sheet [i, i] with tick rate i; the last argument alternates
                // between 0 and 1 from player to player.
                m.UpdateAnimation(WorldParams.indexedSpriteSheets[i, i], WorldParams.indexedPortraitTickRates[i], i % 2);
                drawSet.Add(m);
                playerPortraits.Add(m);

                // A 2-unit strip below the preview, at the same x.
                rectangle = new XNACS1Rectangle(new Vector2((i + 0.5f) * 28, 2), portraitWidth, 2, WorldParams.indexedWallTextures[i]);
                rectangle.RemoveFromAutoDrawSet();
                playerWalls.Add(rectangle);
                drawSet.Add(rectangle);
            }

            charGrid = new List<List<XNACS1Rectangle>>();
            rectangle = new XNACS1Rectangle(new Vector2(64, 64), 48, 8);
            rectangle.Texture = "MenuTextures\\Shared\\MenuTitle";
            rectangle.RemoveFromAutoDrawSet();
            drawSet.Add(rectangle);
            
            for (int i = 0; i < WorldParams.charGridHeight; i++) {
                charGrid.Add(new List<XNACS1Rectangle>());
                for (int j = 0; j < WorldParams.charGridWidth; j++) {
                    // Cells step 14 units across (12 wide plus a 2 gap) from x 14, and 19 units
                    // down (18 tall plus 1) from y 50: cell [1, 2] is centered at (42, 31). The
                    // texture is looked up by the character's enum value.
                    rectangle = new XNACS1Rectangle(new Vector2(j * portraitWidth + 2 * j + 14, 50 - (i * portraitHeight + (i))), portraitWidth, portraitHeight, WorldParams.charTextLookup[(int)WorldParams.characterGrid[i, j]]);
                    rectangle.RemoveFromAutoDrawSet();
                    charGrid[i].Add(rectangle);
                    drawSet.Add(rectangle);
                }
            }

            // A hidden character keeps its charTextLookup texture until its Labyrinth flag is set.
            if (Labyrinth.MinotaurUnlocked) {
                Pair<int, int> p = WorldParams.MinoIndexes;
                charGrid[p.First][p.Second].Texture = WorldParams.hiddenPortraitLookup[2];
            }

            if (Labyrinth.PanzerUnlocked) {
                Pair<int, int> p = WorldParams.PanzerIndexes;
                charGrid[p.First][p.Second].Texture = WorldParams.hiddenPortraitLookup[1];
            }
            
            if (Labyrinth.ZeusUnlocked) {
                Pair<int, int> p = WorldParams.ZeusIndexes;
                charGrid[p.First][p.Second].Texture = WorldParams.hiddenPortraitLookup[0];
            }

            // One below Transition, so the reset branch in UpdateNumPlayers stays off until Update
            // sees every player locked and sets transition to Transition.
            transition = WorldParams.Transition - 1;

            UpdatePlayerOverlays();
        }

        /// <summary>
        /// A different count from numPlayers resets and resizes the per-player lists. The same
        /// count resets them only when a finished selection armed transition.
        /// </summary>
        public void UpdateNumPlayers(int numHeros) {
            if (numPlayers != numHeros) {
                // Existing players go back to their starting cell, unlocked, with the default
                // preview; throttle is left unchanged on this path.
                for (int i = 0; i < numPlayers; i++) {
                    playerCursors[i][0] = 0;
                    playerCursors[i][1] = i;

                    charLocks[i] = false;

                    playerPortraits[i].UpdateAnimation(WorldParams.indexedSpriteSheets[i, i], WorldParams.indexedPortraitTickRates[i], i % 2);
                }

                if (numPlayers < numHeros) {
                    // Starting at the current list length creates only the new players, with the
                    // same defaults as the constructor.
                    for (int i = playerCursors.Count; i < numHeros; i++) {
                        playerCursors.Add(new List<int>());
                        playerCursors[i].Add(0);
                        playerCursors[i].Add(i);

                        // Unlike in the constructor, this overlay is not added to drawSet; it
                        // still shows because Draw draws every entry of playerOverlays.
                        XNACS1Rectangle rectangle = new XNACS1Rectangle(Vector2.Zero, portraitWidth, portraitHeight, WorldParams.playerCursorTextures[i]);
                        rectangle.RemoveFromAutoDrawSet();
                        playerOverlays.Add(rectangle);

                        charLocks.Add(false);

                        throttle.Add(WorldParams.Throttle);

                        MovingPortrait m = new MovingPortrait(new Vector2((i + 0.5f) * 28, 13), portraitWidth, portraitWidth);
                        m.RemoveFromAutoDrawSet();
                        m.UpdateAnimation(WorldParams.indexedSpriteSheets[i, i], WorldParams.indexedPortraitTickRates[i], i % 2);
                        drawSet.Add(m);
                        playerPortraits.Add(m);

                        rectangle = new XNACS1Rectangle(new Vector2((i + 0.5f) * 28, 2), portraitWidth, 2, WorldParams.indexedWallTextures[i]);
                        rectangle.RemoveFromAutoDrawSet();
                        playerWalls.Add(rectangle);
                        drawSet.Add(rectangle);
                    }
                    numPlayers = numHeros;
                } else {
                    // Removes from the highest index down, so RemoveAt never shifts an index still
                    // to be removed; each primitive leaves drawSet before its list entry goes.
                    for (int i = playerCursors.Count -1 ; i >= numHeros; i--) {
                        playerCursors.RemoveAt(i);

                        drawSet.Remove(playerOverlays[i]);
                        playerOverlays[i].RemoveFromAutoDrawSet();
                        playerOverlays.RemoveAt(i);

                        charLocks.RemoveAt(i);

                        throttle.RemoveAt(i);

                        drawSet.Remove(playerPortraits[i]);
                        playerPortraits[i].RemoveFromAutoDrawSet();
                        playerPortraits.RemoveAt(i);

                        drawSet.Remove(playerWalls[i]);
                        playerWalls[i].RemoveFromAutoDrawSet();
                        playerWalls.RemoveAt(i);
                    }
                    numPlayers = numHeros;
                }
            
            // handle transitions
            } else if (transition == WorldParams.Transition) {
                // Runs after Update returned gotoGame: every player is unlocked and put back on
                // its starting cell with a fresh throttle.
                for (int i = 0; i < numPlayers; i++) {
                    playerCursors[i][0] = 0;
                    playerCursors[i][1] = i;

                    charLocks[i] = false;

                    throttle[i] = WorldParams.Throttle;

                    playerPortraits[i].UpdateAnimation(WorldParams.indexedSpriteSheets[i, i], WorldParams.indexedPortraitTickRates[i], i % 2);
                }
                // Dropping below Transition stops this reset from repeating on later calls.
                transition--;
            }

            // Checked again because a Labyrinth flag can be set after the constructor ran.
            if (Labyrinth.MinotaurUnlocked) {
                Pair<int, int> p = WorldParams.MinoIndexes;
                charGrid[p.First][p.Second].Texture = WorldParams.hiddenPortraitLookup[2];
            }

            if (Labyrinth.PanzerUnlocked) {
                Pair<int, int> p = WorldParams.PanzerIndexes;
                charGrid[p.First][p.Second].Texture = WorldParams.hiddenPortraitLookup[1];
            }

            if (Labyrinth.ZeusUnlocked) {
                Pair<int, int> p = WorldParams.ZeusIndexes;
                charGrid[p.First][p.Second].Texture = WorldParams.hiddenPortraitLookup[0];
            }

            UpdatePlayerOverlays();
        }

        
        /// <summary>
        /// Handles each player's input in turn and stores locked characters in charIDs by player
        /// index, so gamePads and charIDs need at least numPlayers entries.
        /// </summary>
        public MenuState Update(List<MultiGamePad> gamePads, ref WorldParams.CharacterID[] charIDs) {

            for (int i = 0; i < numPlayers; i++) {
                // B undoes a lock; with nothing locked it leaves the screen.
                if (gamePads[i].ButtonBClicked()) {
                    if (charLocks[i]) {
                        charLocks[i] = false;
                        XNACS1Base.PlayACue("playerUnChoose");
                    } else {
                        XNACS1Base.PlayACue("menuBack");
                        // Returns at once, so later players get no input handled and overlays are
                        // not updated this frame.
                        return MenuState.gotoBack;
                    }
                } 
                if (gamePads[i].ButtonAClicked()) {
                    // A locked cursor cannot move, so pressing A again while locked re-reads the
                    // same cell.
                    WorldParams.CharacterID c = WorldParams.characterGrid[playerCursors[i][0], playerCursors[i][1]];
                    // A hidden character can be locked only once its Labyrinth flag is set;
                    // otherwise A does nothing and plays no sound.
                    if (c == WorldParams.CharacterID.Minotaur) {
                        if (Labyrinth.MinotaurUnlocked) {
                            charIDs[i] = c;
                            charLocks[i] = true;
                            XNACS1Base.PlayACue("playerChoose");
                        }
                    } else if (c == WorldParams.CharacterID.PanzerGeneral) {
                        if (Labyrinth.PanzerUnlocked) {
                            charIDs[i] = c;
                            charLocks[i] = true;
                            XNACS1Base.PlayACue("playerChoose");
                        }
                    } else if (c == WorldParams.CharacterID.Zeus) {
                        if (Labyrinth.ZeusUnlocked) {
                            charIDs[i] = c;
                            charLocks[i] = true;
                            XNACS1Base.PlayACue("playerChoose");
                        }
                    } else {
                        charIDs[i] = c;
                        charLocks[i] = true;
                        XNACS1Base.PlayACue("playerChoose");
                    }
                
                }

                // The stick is read only when the throttle has run out and the player is unlocked;
                // otherwise the else branch counts the throttle down.
                if (throttle[i] == 0 && !charLocks[i] ) {
                    float x = gamePads[i].ThumbSticks.Left.X;
                    float y = gamePads[i].ThumbSticks.Left.Y;
                    int xDir = 0;
                    int yDir = 0;

                    // if portrait is a locked character
                    // the portrait is changed out
                    // for a locked portrait.
                    // note that the cursor will still
                    // have locked character data.
                    if (x > 0) {
                        // Any positive X moves one column right; there is no dead zone.
                        playerCursors[i][1]++;
                        xDir = 1;

                        throttle[i] = WorldParams.Throttle;

                        // Pushes the cursor past other players' cells and wraps it at the grid
                        // edges, so the lookup below stays in range.
                        ValidateCursor(i, xDir, yDir);

                        WorldParams.CharacterID c = WorldParams.characterGrid[playerCursors[i][0], playerCursors[i][1]];

                        if (c == WorldParams.CharacterID.Minotaur && !Labyrinth.MinotaurUnlocked) {
                            playerPortraits[i].UpdateAnimation(WorldParams.indexedSpriteSheets[i, 16], WorldParams.indexedPortraitTickRates[16], i % 2);
                        } else if (c == WorldParams.CharacterID.PanzerGeneral && !Labyrinth.PanzerUnlocked) {
                            playerPortraits[i].UpdateAnimation(WorldParams.indexedSpriteSheets[i, 16], WorldParams.indexedPortraitTickRates[16], i % 2);
                        } else if (c == WorldParams.CharacterID.Zeus && !Labyrinth.ZeusUnlocked) {
                            playerPortraits[i].UpdateAnimation(WorldParams.indexedSpriteSheets[i, 16], WorldParams.indexedPortraitTickRates[16], i % 2);
                        } else {
                            // The preview uses the character's enum value both as the sprite sheet
                            // column and as the tick rate index.
                            playerPortraits[i].UpdateAnimation(WorldParams.indexedSpriteSheets[i, (int)WorldParams.characterGrid[playerCursors[i][0], playerCursors[i][1]]], WorldParams.indexedPortraitTickRates[(int)WorldParams.characterGrid[playerCursors[i][0], playerCursors[i][1]]], i % 2);
                        }
                    } else if (x < 0) {
                        playerCursors[i][1]--;
                        xDir = -1;

                        throttle[i] = WorldParams.Throttle;

                        ValidateCursor(i, xDir, yDir);
                        
                        WorldParams.CharacterID c = WorldParams.characterGrid[playerCursors[i][0], playerCursors[i][1]];

                        if (c == WorldParams.CharacterID.Minotaur && !Labyrinth.MinotaurUnlocked) {
                            playerPortraits[i].UpdateAnimation(WorldParams.indexedSpriteSheets[i, 16], WorldParams.indexedPortraitTickRates[16], i % 2);
                        } else if (c == WorldParams.CharacterID.PanzerGeneral && !Labyrinth.PanzerUnlocked) {
                            playerPortraits[i].UpdateAnimation(WorldParams.indexedSpriteSheets[i, 16], WorldParams.indexedPortraitTickRates[16], i % 2);
                        } else if (c == WorldParams.CharacterID.Zeus && !Labyrinth.ZeusUnlocked) {
                            playerPortraits[i].UpdateAnimation(WorldParams.indexedSpriteSheets[i, 16], WorldParams.indexedPortraitTickRates[16], i % 2);
                        } else {
                            playerPortraits[i].UpdateAnimation(WorldParams.indexedSpriteSheets[i, (int)WorldParams.characterGrid[playerCursors[i][0], playerCursors[i][1]]], WorldParams.indexedPortraitTickRates[(int)WorldParams.characterGrid[playerCursors[i][0], playerCursors[i][1]]], i % 2);
                        }
                    }


                    // Stick up lowers the row index, because row 0 is drawn topmost at y 50.
                    if (y > 0) {
                        playerCursors[i][0]--;
                        yDir = -1;

                        throttle[i] = WorldParams.Throttle;

                        // xDir keeps its value from the horizontal step above, so if both axes
                        // moved this frame a collision here pushes the cursor diagonally.
                        ValidateCursor(i, xDir, yDir);

                        WorldParams.CharacterID c = WorldParams.characterGrid[playerCursors[i][0], playerCursors[i][1]];

                        if (c == WorldParams.CharacterID.Minotaur && !Labyrinth.MinotaurUnlocked) {
                            playerPortraits[i].UpdateAnimation(WorldParams.indexedSpriteSheets[i, 16], WorldParams.indexedPortraitTickRates[16], i % 2);
                        } else if (c == WorldParams.CharacterID.PanzerGeneral && !Labyrinth.PanzerUnlocked) {
                            playerPortraits[i].UpdateAnimation(WorldParams.indexedSpriteSheets[i, 16], WorldParams.indexedPortraitTickRates[16], i % 2);
                        } else if (c == WorldParams.CharacterID.Zeus && !Labyrinth.ZeusUnlocked) {
                            playerPortraits[i].UpdateAnimation(WorldParams.indexedSpriteSheets[i, 16], WorldParams.indexedPortraitTickRates[16], i % 2);
                        } else {
                            playerPortraits[i].UpdateAnimation(WorldParams.indexedSpriteSheets[i, (int)WorldParams.characterGrid[playerCursors[i][0], playerCursors[i][1]]], WorldParams.indexedPortraitTickRates[(int)WorldParams.characterGrid[playerCursors[i][0], playerCursors[i][1]]], i % 2);
                        }
                    } else if (y < 0) {
                        // Stick down raises the row index.
                        playerCursors[i][0]++;
                        yDir = 1;

                        throttle[i] = WorldParams.Throttle;

                        ValidateCursor(i, xDir, yDir);

                        WorldParams.CharacterID c = WorldParams.characterGrid[playerCursors[i][0], playerCursors[i][1]];

                        if (c == WorldParams.CharacterID.Minotaur && !Labyrinth.MinotaurUnlocked) {
                            playerPortraits[i].UpdateAnimation(WorldParams.indexedSpriteSheets[i, 16], WorldParams.indexedPortraitTickRates[16], i % 2);
                        } else if (c == WorldParams.CharacterID.PanzerGeneral && !Labyrinth.PanzerUnlocked) {
                            playerPortraits[i].UpdateAnimation(WorldParams.indexedSpriteSheets[i, 16], WorldParams.indexedPortraitTickRates[16], i % 2);
                        } else if (c == WorldParams.CharacterID.Zeus && !Labyrinth.ZeusUnlocked) {
                            playerPortraits[i].UpdateAnimation(WorldParams.indexedSpriteSheets[i, 16], WorldParams.indexedPortraitTickRates[16], i % 2);
                        } else {
                            playerPortraits[i].UpdateAnimation(WorldParams.indexedSpriteSheets[i, (int)WorldParams.characterGrid[playerCursors[i][0], playerCursors[i][1]]], WorldParams.indexedPortraitTickRates[(int)WorldParams.characterGrid[playerCursors[i][0], playerCursors[i][1]]], i % 2);
                        }
                    }

                    // Plays one navigation sound per frame, even when both axes moved.
                    if (x != 0 || y != 0)
                        XNACS1Base.PlayACue("menuNav");
                } else {
                    // Counts down and stops at zero: with Throttle at N, a move is followed by N
                    // calls that ignore the stick.
                    throttle[i]--;
                    if (throttle[i] < 0)
                        throttle[i] = 0;
                }
            }
            UpdatePlayerOverlays();

            // if any player has not locked
            // it is not time to play
            for (int i = 0; i < numPlayers; i++) {
                // With no players this loop is empty and the screen goes straight to gotoGame.
                if (!charLocks[i])
                    return MenuState.gotoNone;
            }

            // otherwise
            transition = WorldParams.Transition;
            // Setting transition to Transition just above arms the reset branch in
            // UpdateNumPlayers for its next call with the same player count.
            return MenuState.gotoGame; 
        }

        /// <summary>
        /// Locked players get their chosen texture over their preview; others get the cursor
        /// texture over the cell their cursor points at.
        /// </summary>
        private void UpdatePlayerOverlays() {
            for (int i = 0; i < numPlayers; i++) {
                if (charLocks[i]) {
                    playerOverlays[i].Texture = WorldParams.playerChosenTextures[i];
                    playerOverlays[i].Center = playerPortraits[i].Center;
                } else {
                    playerOverlays[i].Texture = WorldParams.playerCursorTextures[i];
                    playerOverlays[i].Center = charGrid[playerCursors[i][0]][playerCursors[i][1]].Center;
                }
            }
        }

        /// <summary>
        /// After a move of (xDir, yDir) in (column, row), each clash with another cursor pushes
        /// cursor i one more step that way, and leaving the grid wraps it to the opposite edge,
        /// repeating until a pass changes nothing. Example with four columns and both cursors on
        /// row 0: player 1 sits at column 0 and player 0 moves right from column 3. Column 4 wraps
        /// to 0, the next pass clashes and steps to 1, and the third pass finds it free.
        /// </summary>
        private void ValidateCursor(int i, int xDir, int yDir) {
            bool invalid = true;
            while (invalid) {
                invalid = false;
                for (int j = 0; j < numPlayers; j++) {
                    // Locked players' cursors stay on their chosen cells and are compared too, so
                    // a moving cursor also skips chosen cells.
                    if (j != i && playerCursors[i][0] == playerCursors[j][0] && playerCursors[i][1] == playerCursors[j][1]) {
                        invalid = true;
                        playerCursors[i][1] += xDir;
                        playerCursors[i][0] += yDir;
                    }
                }
                // Each wrap forces another pass, because the cell on the other edge may be taken.
                if (playerCursors[i][0] >= WorldParams.charGridHeight) {
                    playerCursors[i][0] = 0;
                    invalid = true;
                } else if (playerCursors[i][0] < 0) {
                    playerCursors[i][0] = WorldParams.charGridHeight - 1;
                    invalid = true;
                }

                if (playerCursors[i][1] >= WorldParams.charGridWidth) {
                    playerCursors[i][1] = 0;
                    invalid = true;
                } else if (playerCursors[i][1] < 0) {
                    playerCursors[i][1] = WorldParams.charGridWidth - 1;
                    invalid = true;
                }
            } 
        }

        /// <summary>
        /// Overlays are drawn after base.Draw, so they end up on top of whatever it renders.
        /// </summary>
        public override void Draw() {
            base.Draw();
            for (int i = 0; i < playerOverlays.Count; i++) {
                playerOverlays[i].Draw();
            }
        }
    }
}
