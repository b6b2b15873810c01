/*
 * Runs the rounds of a maze flag-collecting game for one to four heroes. BuildWorld generates the
 * maze, creates or resets the heroes, sizes the round timer, scatters flags on random free cells
 * and starts a random song. Update is then called once per frame. It reads each hero's gamepad,
 * advances heroes, abilities, flags and the maze, and resolves collisions. It also tops up the
 * flags when they run low and reports pause or round over. emptyCells, flagSet and drawSet are
 * kept in step: a cell leaves emptyCells when a flag spawns on it and returns there when that flag
 * is collected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CalreRel
{
    public class GameScreen : Screen
    {
        #region Fields
        /// <summary>
        /// The index in this list is also the player index, the gamepad index and the roundScores
        /// index.
        /// </summary>
        private List<Hero> heroSet;
        private List<Collectible> flagSet;
        private List<Ability> usedAbilities;
        /// <summary>
        /// Holds one list per hero. Each finished round appends that hero's Score to its list.
        /// </summary>
        private List<List<int>> roundScores;

        /// <summary>
        /// Lists maze cells as (row, col) without the border row and column, and only these cells
        /// can receive a new flag.
        /// </summary>
        private List<Pair<int, int>> emptyCells;

        private int numHeros;
        private Maze2 maze;
        /// <summary>
        /// These offsets shift maze cell coordinates into world space. They also place the timer
        /// bar.
        /// </summary>
        private float mazeOffSetX = 5;
        private float mazeOffSetY = 3;

        private XNACS1Rectangle gameBackground;
        private TimerBar roundTimer;

        private int roundsToPlay;
        private int roundsPlayed;
        /// <summary>
        /// This is the number of flag attempts made at the start of a round. The respawn threshold
        /// and the respawn amount are both measured against it.
        /// </summary>
        private int flagsToSpawn;
        #endregion

        #region Constructors
        // constructor that allows you to control the number of players on screen atm 
        public GameScreen(int numHeros, int numRounds)
        {
            // drawSet is inherited from Screen. Heroes and flags are added to it so that base.Draw
            // renders them.
            drawSet = new List<XNACS1Primitive>();
            heroSet = new List<Hero>();
            flagSet = new List<Collectible>();
            usedAbilities = new List<Ability>();
            roundScores = new List<List<int>>();
            emptyCells = new List<Pair<int, int>>();

            // This transparent 118 by 66 rectangle marks out the maze area inside the 128 by 72
            // background.
            XNACS1Rectangle mazeBound = new XNACS1Rectangle(new Vector2(64, 36), 118, 66);
            mazeBound.Color = Color.Transparent;

            gameBackground = new XNACS1Rectangle(new Vector2(64, 36), 128, 72, "MenuTextures/GameScreen/gameBack");
            // The background is drawn explicitly in Draw rather than automatically.
            gameBackground.RemoveFromAutoDrawSet();

            maze = new Maze2(mazeBound);

            // set the number of players and rounds
            this.numHeros = numHeros;
            this.roundsToPlay = numRounds;
            this.roundsPlayed = 0;
        }

        // default constructor with just one player
        public GameScreen()
            : this(1, 5) { }
        #endregion

        #region Methods
        public void SetPlayers(int numHeros)
        {
            // check to see if anything is changing: if not, get out of here
            if (this.numHeros == numHeros)
                return;

            // If the count changes, the timer is dropped so that the next BuildWorld sizes a new
            // one for the new count.
            this.numHeros = numHeros;

            // check to see if we need to change our timer bar
            if (roundTimer != null)
                roundTimer = null;
        }

        /// <summary>
        /// charIDs needs at least numHeros entries. Random entries are overwritten in the caller's
        /// array, because arrays are passed by reference.
        /// </summary>
        public void BuildWorld(WorldParams.CharacterID[] charIDs, int mazeSize)
        {
            // create random maze data
            maze.GenerateMaze(mazeSize);

            // CREATE OUR TIMER FIRST
            if (roundTimer == null)
            {
                // determine initial time and decrement value based upon player count
                int timeDiff = 4 - numHeros;
                // The round length shrinks as fewer players take part: timeDiff = 4 - numHeros,
                // and the value is 40 * (70 - 5 * timeDiff²). One player gives 40 * 25 = 1000, two
                // give 2000, three give 2600 and four give 2800.
                int decrementVal = 5 * timeDiff * timeDiff;
                int startingTime = 40;
                // The bar is centred at x = 64 and is 118 wide, the same as the maze bound. It
                // sits in the strip below the maze offset.
                roundTimer = new TimerBar(new Vector2(59 + mazeOffSetX, mazeOffSetY / 2),
                    118, mazeOffSetY / 2, startingTime * (70 - decrementVal));
            }
            else
            {
                // A reused timer keeps the duration it was built with.
                roundTimer.Reset();
            }

            // cache cell sizes
            float mazeCellWidth = Maze2.CellWidth;
            float mazeCellHeight = Maze2.CellHeight;

            // if no players added, add em' with thier args
            if (heroSet.Count == 0)
            {
                Hero hero;
                for (int i = 0; i < numHeros; i++)
                {
                    // check for random player selection
                    if (charIDs[i] == WorldParams.CharacterID.Random)
                        charIDs[i] = (WorldParams.CharacterID)XNACS1Base.RandomInt(0, 12);

                    switch (charIDs[i])
                    {
                        case WorldParams.CharacterID.Armadillo:
                            // The columns are split into numHeros strips by integer division, and
                            // hero i starts in the first column of strip i, centred in the second
                            // row. For example, 20 columns and 4 heroes give columns 0, 5, 10 and
                            // 15.
                            hero = new Armadillo(new Vector2(i * (maze.Cols / numHeros) * mazeCellWidth + 0.5f * mazeCellWidth + mazeOffSetX,
                                1.5f * mazeCellHeight + mazeOffSetY),
                                (WorldParams.PlayerID)i);
                            break;

                        case WorldParams.CharacterID.Menace:
                            hero = new Menace(new Vector2(i * (maze.Cols / numHeros) * mazeCellWidth + 0.5f * mazeCellWidth + mazeOffSetX,
                                1.5f * mazeCellHeight + mazeOffSetY),
                                (WorldParams.PlayerID)i);
                            break;

                        case WorldParams.CharacterID.Messenger:
                            hero = new Messenger(new Vector2(i * (maze.Cols / numHeros) * mazeCellWidth + 0.5f * mazeCellWidth + mazeOffSetX,
                                1.5f * mazeCellHeight + mazeOffSetY),
                                (WorldParams.PlayerID)i);
                            break;

                        case WorldParams.CharacterID.PsychPatient:
                            hero = new PsychPatient(new Vector2(i * (maze.Cols / numHeros) * mazeCellWidth + 0.5f * mazeCellWidth + mazeOffSetX,
                                1.5f * mazeCellHeight + mazeOffSetY),
                                (WorldParams.PlayerID)i);
                            break;

                        case WorldParams.CharacterID.Snowman:
                            hero = new Snowman(new Vector2(i * (maze.Cols / numHeros) * mazeCellWidth + 0.5f * mazeCellWidth + mazeOffSetX,
                                1.5f * mazeCellHeight + mazeOffSetY),
                                (WorldParams.PlayerID)i);
                            break;

                        case WorldParams.CharacterID.Seahorse:
                            hero = new Seahorse(new Vector2(i * (maze.Cols / numHeros) * mazeCellWidth + 0.5f * mazeCellWidth + mazeOffSetX,
                                1.5f * mazeCellHeight + mazeOffSetY),
                                (WorldParams.PlayerID)i);
                            break;

                        case WorldParams.CharacterID.Worm:
                            hero = new Worm(new Vector2(i * (maze.Cols / numHeros) * mazeCellWidth + 0.5f * mazeCellWidth + mazeOffSetX,
                                1.5f * mazeCellHeight + mazeOffSetY),
                                (WorldParams.PlayerID)i);
                            break;

                        case WorldParams.CharacterID.Chariot:
                            hero = new Chariot(new Vector2(i * (maze.Cols / numHeros) * mazeCellWidth + 0.5f * mazeCellWidth + mazeOffSetX,
                                1.5f * mazeCellHeight + mazeOffSetY),
                                (WorldParams.PlayerID)i);
                            break;

                        case WorldParams.CharacterID.CoalMiner:
                            hero = new CoalMiner(new Vector2(i * (maze.Cols / numHeros) * mazeCellWidth + 0.5f * mazeCellWidth + mazeOffSetX,
                                1.5f * mazeCellHeight + mazeOffSetY),
                                (WorldParams.PlayerID)i);
                            break;

                        case WorldParams.CharacterID.Twins:
                            hero = new Twins(new Vector2(i * (maze.Cols / numHeros) * mazeCellWidth + 0.5f * mazeCellWidth + mazeOffSetX,
                                1.5f * mazeCellHeight + mazeOffSetY),
                                (WorldParams.PlayerID)i);
                            break;

                        case WorldParams.CharacterID.SteamRoller:
                            hero = new SteamRoller(new Vector2(i * (maze.Cols / numHeros) * mazeCellWidth + 0.5f * mazeCellWidth + mazeOffSetX,
                                1.5f * mazeCellHeight + mazeOffSetY),
                                (WorldParams.PlayerID)i);
                            break;

                        case WorldParams.CharacterID.Bulldozer:
                            hero = new Bulldozer(new Vector2(i * (maze.Cols / numHeros) * mazeCellWidth + 0.5f * mazeCellWidth + mazeOffSetX,
                                1.5f * mazeCellHeight + mazeOffSetY),
                                (WorldParams.PlayerID)i);
                            break;

                        case WorldParams.CharacterID.Zeus:
                            hero = new Zeus(new Vector2(i * (maze.Cols / numHeros) * mazeCellWidth + 0.5f * mazeCellWidth + mazeOffSetX,
                                1.5f * mazeCellHeight + mazeOffSetY),
                                (WorldParams.PlayerID)i);
                            break;

                        case WorldParams.CharacterID.PanzerGeneral:
                            hero = new PanzerGeneral(new Vector2(i * (maze.Cols / numHeros) * mazeCellWidth + 0.5f * mazeCellWidth + mazeOffSetX,
                                1.5f * mazeCellHeight + mazeOffSetY),
                                (WorldParams.PlayerID)i);
                            break;

                        case WorldParams.CharacterID.Minotaur:
                            hero = new Minotaur(new Vector2(i * (maze.Cols / numHeros) * mazeCellWidth + 0.5f * mazeCellWidth + mazeOffSetX,
                                1.5f * mazeCellHeight + mazeOffSetY),
                                (WorldParams.PlayerID)i);
                            break;

                        default:
                            // Any unmatched ID produces a Chariot.
                            hero = new Chariot(new Vector2(i * (maze.Cols / numHeros) * mazeCellWidth + 0.5f * mazeCellWidth + mazeOffSetX,
                                1.5f * mazeCellHeight + mazeOffSetY),
                                (WorldParams.PlayerID)i);
                            break;
                    }

                    heroSet.Add(hero);
                    drawSet.Add(hero);
                    // A score list is added in the same order as the hero, which keeps the indices
                    // aligned.
                    roundScores.Add(new List<int>()); // add new round score tracker
                }
            }
            // else reset the players with new args
            else
            {
                // This loop walks numHeros entries of the existing set.
                for (int j = 0; j < numHeros; j++)
                {
                    heroSet[j].Reset();
                }
            }

            // prep flags
            flagsToSpawn = (int)(0.2f * (maze.Rows * maze.Cols) +
                        XNACS1Base.RandomFloat(-0.03f, 0.04f) * (maze.Rows * maze.Cols) +
                        XNACS1Base.RandomFloat(0.01f, 0.03f) * (maze.Rows * maze.Cols) * numHeros);

            // emptyCells is rebuilt from scratch each round, so cells held by leftover flags are
            // not carried over.
            if (emptyCells.Count != 0) emptyCells.Clear();
            
            if (flagSet.Count != 0)
            {
                // Walking backwards keeps RemoveAt from shifting entries that have not been
                // visited yet.
                for (int i = flagSet.Count - 1; i >= 0; i--)
                {
                    drawSet.Remove(flagSet[i]);
                    flagSet.RemoveAt(i);
                }
            }

            // Every maze cell starts out as free.
            for (int row = 0; row < maze.Rows; row++)
            {
                for (int col = 0; col < maze.Cols; col++)
                {
                    emptyCells.Add(new Pair<int, int>(row, col));
                }
            }

            // drop flags inside the maze
            List<Pair<int, int>> heroCells = new List<Pair<int, int>>();
            for (int h = 0; h < numHeros; h++)
            {
                Pair<int, int> heroCell = maze.GetCell(heroSet[h].Center); // counts the maze's border row and column
                // GetCell counts the border, so 1 is subtracted from each index to match
                // emptyCells.
                heroCells.Add(new Pair<int, int>(heroCell.First - 1, heroCell.Second - 1));
            }

            // Each attempt picks a random free cell. An attempt that lands on a hero's cell is
            // skipped and not retried, so fewer than flagsToSpawn flags may appear. A used cell is
            // removed, so no cell ever gets two flags.
            for (int n = 0; n < flagsToSpawn; n++)
            {
                int spawnIndex = XNACS1Base.RandomInt(0, emptyCells.Count);
                bool matching = false;
                for (int h = 0; h < heroCells.Count; h++)
                {
                    if (heroCells[h].Equals(emptyCells[spawnIndex]))
                        matching = true;
                }

                if (!matching)
                {
                    Pair<int, int> cell = emptyCells[spawnIndex];
                    // The column gives x and the row gives y, each centred in its cell. The radius
                    // is a quarter of the cell height.
                    Collectible flag = new Collectible(new Vector2((cell.Second * mazeCellWidth + 0.5f * mazeCellWidth +
                    mazeOffSetX),
                        cell.First * mazeCellHeight + 0.5f * mazeCellHeight + mazeOffSetY),
                        mazeCellHeight * 0.25f);
                    flag.RemoveFromAutoDrawSet();
                    // The flag remembers its cell, so collecting it can return that cell to
                    // emptyCells.
                    flag.Cell = cell; // set the cell
                    emptyCells.RemoveAt(spawnIndex);
                    flagSet.Add(flag);
                    drawSet.Add(flag);
                }
            }

            // refresh our ability tracker
            for (int i = usedAbilities.Count - 1; i >= 0; i--)
            {
                
                // Abilities from the previous round are dropped.
                usedAbilities.RemoveAt(i);
            }

            // stop playing the current audio, randomly select a new song, then play that new song
            XNACS1Base.StopMusic();
            // The song index is chosen by RandomInt over [0, totalSongs).
            int randSong = XNACS1Base.RandomInt(0, WorldParams.totalSongs);
            XNACS1Base.PlayBackgroundAudio(WorldParams.indexedSongs[randSong]);
        }

        /// <summary>
        /// Returns gotoPause as soon as any player presses Start, with activePlayer set to that
        /// index, and the rest of the frame is skipped. roundsLeft is only written when the round
        /// ends.
        /// </summary>
        public MenuState Update(List<MultiGamePad> gamePads, ref int activePlayer, ref int roundsLeft)
        {
            XNACS1Base.SetTopEchoColor(Color.Red);

            for (int n = 0; n < heroSet.Count; n++)
            {
                // gamePads is indexed by hero index, so it needs at least heroSet.Count entries.
                if (gamePads[n].ButtonStartClicked())
                {
                    activePlayer = n;
                    return MenuState.gotoPause;
                }

                if (gamePads[n].ButtonAClicked())
                {
                    heroSet[n].Jump();
                }
                
                if (gamePads[n].ButtonBClicked())
                {
                    // Only the vertical walls near the hero are passed in, and the ability uses
                    // them to check for room.
                    List<Wall> nearbyVertWalls = maze.GetNearbyVertWalls(heroSet[n].Center);
                    Ability ability = heroSet[n].UseAbility(nearbyVertWalls);
                    // A null result means the ability was not used this press.
                    if (ability != null) usedAbilities.Add(ability);
                }

                if (gamePads[n].ButtonXClicked())
                {
                    heroSet[n].LongJump(gamePads[n].ThumbSticks.Left.X);
                }

                // Movement runs after the button actions for this hero. Then maze.WrapBounds is
                // applied to its new position.
                heroSet[n].Update(gamePads[n].ThumbSticks.Left.X);
                maze.WrapBounds(heroSet[n]);
            }

            // The loop runs backwards because an ability whose Update returns false is removed in
            // place.
            for (int n = usedAbilities.Count - 1; n >= 0; n--)
            {
                if (!usedAbilities[n].Update())
                {
                    usedAbilities.RemoveAt(n);
                }
                else
                {
                    // Only the moveable, sticky and slick types are cast to Wall and wrapped.
                    // Other types are left where they are.
                    switch (usedAbilities[n].Type)
                    {
                        case AbilityTypes.moveable:
                            maze.WrapBounds((Wall)usedAbilities[n]);
                            break;

                        case AbilityTypes.sticky:
                        case AbilityTypes.slick:
                            maze.WrapBounds((Wall)usedAbilities[n]);
                            break;
                    }
                }
            }

            for (int n = 0; n < flagSet.Count; n++)
            {
                flagSet[n].Update();
            }

            // Collisions are tested after all heroes, abilities, flags and the maze have updated
            // this frame.
            maze.Update();
            TestCollisions(gamePads);

            // if the flags run low, respawn a random number of them
            if (flagSet.Count <= 0.25f * flagsToSpawn)
            {
                // generate a list of hero cells
                List<Pair<int, int>> heroCells = new List<Pair<int, int>>();
                for (int h = 0; h < numHeros; h++)
                {
                    Pair<int, int> heroCell = maze.GetCell(heroSet[h].Center); // counts the maze's border row and column
                    heroCells.Add(new Pair<int, int>(heroCell.First - 1, heroCell.Second - 1));
                }

                // respawn a random amount flags within a range
                for (int target = (int)(flagSet.Count + XNACS1Base.RandomFloat(0.2f, 0.5f) * flagsToSpawn), n = flagSet.Count;
                    n < target;
                    n++)
                {
                    int spawnIndex = XNACS1Base.RandomInt(0, emptyCells.Count);
                    bool matching = false;
                    for (int h = 0; h < heroCells.Count; h++)
                    {
                        if (heroCells[h].Equals(emptyCells[spawnIndex]))
                            matching = true;
                    }

                    if (!matching)
                    {
                        Pair<int, int> cell = emptyCells[spawnIndex];
                        Collectible flag = new Collectible(new Vector2((cell.Second * Maze2.CellWidth + 0.5f * Maze2.CellWidth +
                        mazeOffSetX),
                            cell.First * Maze2.CellHeight + 0.5f * Maze2.CellHeight + mazeOffSetY),
                            Maze2.CellHeight * 0.25f);
                        flag.RemoveFromAutoDrawSet();
                        flag.Cell = cell; // set the cell
                        emptyCells.RemoveAt(spawnIndex);
                        flagSet.Add(flag);
                        drawSet.Add(flag);
                    }
                }
                // and play an audio cue to indicate them respawning
                XNACS1Base.PlayACue("flagRespawn");
            }

            // set state to not gotoAnywhere and update round timer
            MenuState exitState = MenuState.gotoNone;
            // Only gotoRoundOver is acted on, and any other state from the timer ends up returning
            // gotoNone.
            exitState = roundTimer.Update();
            // if interrupt called
            if (exitState != MenuState.gotoNone)
            {
                if (exitState == MenuState.gotoRoundOver)
                {
                    // update the round counters and pass out data through params
                    roundsPlayed++;
                    // The round count goes up before roundsLeft is computed. Each hero's current
                    // Score is then appended to its list.
                    roundsLeft = roundsToPlay - roundsPlayed;
                    for (int n = 0; n < heroSet.Count; n++)
                        roundScores[n].Add(heroSet[n].Score);

                    return MenuState.gotoRoundOver;
                }
            }

            return MenuState.gotoNone;
        }

        /// <summary>
        /// Each hero is tested against placed abilities, nearby walls, flags and the heroes after
        /// it. Then each ability is tested against nearby walls and the abilities after it.
        /// </summary>
        private void TestCollisions(List<MultiGamePad> gamePads)
        {
            for (int n = 0; n < heroSet.Count; n++)
            {
                bool inMaze = false;

                // reset jump ability
                heroSet[n].JumpAbility = false;

                // check collisions with abilities
                for (int h = 0; h < usedAbilities.Count; h++)
                {
                    if (usedAbilities[h].Collided(heroSet[n]))
                        CollisionHandler.Collide(heroSet[n], usedAbilities[h]);
                }

                List<Wall> nearbyWalls = maze.GetNearbyWalls(heroSet[n].Center);
                for (int i = 0; i < nearbyWalls.Count; i++)
                {
                    // if they collide, adjust the characters velocity and location
                    if (heroSet[n].player != nearbyWalls[i].playersAllowed && heroSet[n].Collided(nearbyWalls[i]))
                    {
                        // update the application of friction for air vs ground
                        inMaze = true;
                        // JumpType is set on any wall contact, whether or not a jump is then
                        // allowed.
                        heroSet[n].JumpType = true;

                        // if no wall collision and not stunned, allow jumping
                        if (!CollisionHandler.Collide(heroSet[n], nearbyWalls[i]) && !heroSet[n].HasEffect)
                        {
                            // A jump is allowed only when Collide returns false and the hero has
                            // no effect on it.
                            heroSet[n].JumpAbility = true;
                        }
                    }
                }

                // Wind resistance applies only on frames with no wall contact.
                if (!inMaze) heroSet[n].ApplyWindResistance();

                // and then test for collisions with the flags
                for (int i = flagSet.Count - 1; i >= 0; i--)
                {
                    if (heroSet[n].Collided(flagSet[i]))
                    {
                        drawSet.Remove(flagSet[i]);
                        // The cell goes back to the free list so that a later respawn can reuse
                        // it.
                        emptyCells.Add(flagSet[i].Cell);
                        flagSet[i].Cell = null;
                        flagSet.RemoveAt(i);
                        heroSet[n].AlterScore(1);

                        // play a sound to indicate grabbing a flag
                        XNACS1Base.PlayACue(WorldParams.indexedCollectSounds[n]);
                    }
                }

                // then test collisions against the other heroes
                for (int k = n + 1; k < heroSet.Count; k++)
                {
                    if (heroSet[n].Collided(heroSet[k]))
                    {
                        if (CollisionHandler.Collide(heroSet[n], heroSet[k]))
                        {
                            XNACS1Base.PlayACue("HeroHero");
                        }
                    }
                }

            }

            // for abilities
            for (int n = 0; n < usedAbilities.Count; n++)
            {
                // check collisions with walls in the maze
                // and with other abilities
                List<Wall> nearbyWalls = maze.GetNearbyWalls(usedAbilities[n].ArtCenter);
                for (int i = 0; i < nearbyWalls.Count; i++)
                {
                    if (usedAbilities[n].Collided(nearbyWalls[i]))
                        CollisionHandler.Collide(usedAbilities[n], nearbyWalls[i]);
                }

                // Each pair of abilities is tested only once.
                for (int k = n + 1; k < usedAbilities.Count; k++)
                {
                    if (usedAbilities[n].Collided(usedAbilities[k]))
                        CollisionHandler.Collide(usedAbilities[n], usedAbilities[k]);
                }
            }
        }

        public List<List<int>> GetScores()
        {
            // This returns the field itself rather than a copy, so changes the caller makes affect
            // this screen.
            return roundScores;
        }

        /// <summary>
        /// Afterwards heroSet is empty, so the next BuildWorld builds new heroes from its charIDs.
        /// numHeros and the timer are kept.
        /// </summary>
        public void Reset(int numRounds)
        {
            // clear all hero stuff
            for (int n = heroSet.Count - 1; n >= 0; n--)
            {
                drawSet.Remove(heroSet[n]);
                heroSet.RemoveAt(n);
            }

            // clear left over flags
            for (int n = flagSet.Count - 1; n >= 0; n--)
            {
                drawSet.Remove(flagSet[n]);
                flagSet.RemoveAt(n);
            }

            // clear left over abilities
            for (int n = usedAbilities.Count - 1; n >= 0; n--)
            {
                usedAbilities.RemoveAt(n);
            }

            // reset round counters and scores
            roundsToPlay = numRounds;
            roundsPlayed = 0;
            // New score lists are added when the heroes are rebuilt.
            roundScores.Clear();
        }

        #endregion

        // Derived Methods from Screen
        // ---------------------------

        public override void Draw()
        {
            // The maze is drawn first, then drawSet, then the abilities, the background and the
            // timer. roundTimer only exists after BuildWorld, so Draw expects BuildWorld to have
            // run first.
            maze.Draw();
            base.Draw();

            // draw used abilities
            for (int n = 0; n < usedAbilities.Count; n++)
                usedAbilities[n].AbDraw();

            gameBackground.Draw();
            roundTimer.Draw();
        }
    }
}
