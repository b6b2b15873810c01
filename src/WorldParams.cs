/*
 * Holds the game's global tuning constants and the lookup tables that map player and character
 * enum values to colors, asset paths, animation tick rates, sounds and movement builds. The tuning
 * values sit in private static fields and are exposed through read-only properties. The tables are
 * public static fields, read by casting a PlayerID or CharacterID to int, as Worm does when it
 * picks its build row and sprite sheet. The tables are parallel arrays, so their order must follow
 * the enum declaration order, and each table's length sets which enum values it can serve.
 */
using System;
using Microsoft.Xna.Framework;




namespace CalreRel
{
    public static class WorldParams
    {
        /// <summary>
        /// Read through the Gravity property. Like the other private fields here, it can only be
        /// read outside the class, so no caller can change these tuning values at run time.
        /// </summary>
        private static float mGravitationalPull = 0.02083333f;
        private static float mGovernor = 0.015625f;
        private static float mError = 0.000005f; // Err on the side of caution
        private static float mCritMass = .75f;
        private static float mTermVelocity = .125f;
        private static int maxInputs = 4; // JUMP, CERETE, LEFT, RIGHT -- control scheme

        /// <summary>
        /// Exposed as Throttle and Transition. They are integer counts, and this class does not say
        /// what unit they measure.
        /// </summary>
        private static int throttleDelay = 8;
        private static int transitionDelay = 40;

        public static float Gravity { get { return mGravitationalPull; } }
        public static float Governor { get { return mGovernor; } }
        public static float Error { get { return mError; } }  
        public static float CriticalMass { get { return mCritMass; } }
        public static int MaxInputs { get { return maxInputs; } }
        public static float TermVelocity { get { return mTermVelocity; } }
        public static int Throttle { get { return throttleDelay; } }
        public static int Transition { get { return transitionDelay; } }

        /// <summary>
        /// These three lock strings are read-only and are matched by name with the three index
        /// pairs below.
        /// </summary>
        public static string MinotaurLock { get { return "1100 00010101 011111011100 "; } }
        public static string PanzerLock { get { return "0101 00001000 011110011001 "; } }
        public static string ZeusLock { get { return "0100 00000010 011111011010 "; } }
        /// <summary>
        /// Each Pair is a (row, column) position in characterGrid: (1, 7) holds Minotaur, (1, 6)
        /// PanzerGeneral and (0, 7) Zeus. If a character moves in the grid, its Pair must be
        /// changed to match. A new Pair is built on every read.
        /// </summary>
        public static Pair<int, int> MinoIndexes { get { return new Pair<int, int>(1, 7); } }
        public static Pair<int, int> PanzerIndexes { get { return new Pair<int, int>(1, 6); } }
        public static Pair<int, int> ZeusIndexes { get { return new Pair<int, int>(0, 7); } }

        /// <summary>
        /// Members count from Armadillo = 0 to Hidden = 16 in declaration order, and every
        /// character-indexed table below depends on that order, so inserting or reordering a member
        /// shifts every lookup. Zeus, PanzerGeneral and Minotaur are 12 to 14, Random is 15 and
        /// Hidden is 16. Tables with only 15 character rows stop at Minotaur, so Random and Hidden
        /// have no build, jump sounds or left/right textures.
        /// </summary>
        public enum CharacterID
        {
            Armadillo,
            Menace,
            Messenger,
            PsychPatient,
            Snowman,
            Seahorse,
            Worm,
            Chariot,
            CoalMiner,
            Twins,
            SteamRoller,
            Bulldozer,
            Zeus,
            PanzerGeneral,
            Minotaur,
            Random,
            Hidden
        }

        /// <summary>
        /// Values 0 to 3 index the four-entry per-player tables: cursor, chosen, collect sound,
        /// sprite sheet and left/right texture tables. noPlayers (4) and noChange (5) have slots
        /// only in indexedColors and indexedWallTextures. Passing either of them to a four-entry
        /// table throws IndexOutOfRangeException.
        /// </summary>
        public enum PlayerID
        {
            redPlayer,
            greenPlayer,
            yellowPlayer,
            purplePlayer,
            noPlayers,
            noChange,
        }

        /// <summary>
        /// Six entries, one for each PlayerID value, including the two non-player values at the
        /// end. The yellow player is drawn in Tan.
        /// </summary>
        public static Color[] indexedColors = { 
            Color.Red, //red
            Color.Green, //green
            Color.Tan, //yellow
            Color.Purple, //purple
            Color.Gray, // For textures, has no actual color
            Color.Black // For textures, has no actual color
        };

        /// <summary>
        /// Six entries aligned with PlayerID, as in indexedColors. The last two entries share the
        /// same plain wall path.
        /// </summary>
        public static string[] indexedWallTextures = {
            "Walls\\Wall_Circle_Red", //red
            "Walls\\Wall_Rectangle_Green", //green
            "Walls\\Wall_Line_Yellow", //yellow
            "Walls\\Wall_Triangle_Purple", //purple
            "Walls\\Wall", // For textures, has no actual color
            "Walls\\Wall" // For textures, has no actual color
        };

        /// <summary>
        /// These must match the dimensions of characterGrid, which has 2 rows of 8. Changing the
        /// grid without changing these values leaves the two out of step.
        /// </summary>
        public static int charGridWidth = 8;
        public static int charGridHeight = 2;

        /// <summary>
        /// Indexed by PlayerID 0 to 3. This table and playerChosenTextures have no entry for
        /// noPlayers or noChange.
        /// </summary>
        public static string[] playerCursorTextures = {
            "PlayerOverlays\\PlayerOneOverlay",
            "PlayerOverlays\\PlayerTwoOverlay",
            "PlayerOverlays\\PlayerThreeOverlay",
            "PlayerOverlays\\PlayerFourOverlay"
        };

        public static string[] playerChosenTextures = {
            "PlayerOverlays\\PlayerOneChosen",
            "PlayerOverlays\\PlayerTwoChosen",
            "PlayerOverlays\\PlayerThreeChosen",
            "PlayerOverlays\\PlayerFourChosen"
        };

        /// <summary>
        /// Seventeen portrait paths, one for each CharacterID. Indices 12 to 14 (Zeus,
        /// PanzerGeneral, Minotaur) point to HiddenPortrait here, and their own portraits are kept
        /// in hiddenPortraitLookup.
        /// </summary>
        public static string[] charTextLookup = {
            "Portraits\\ArmadilloPortrait",
            "Portraits\\MenacePortrait",
            "Portraits\\MessengerPortrait",
            "Portraits\\PsychPatientPortrait",
            "Portraits\\SnowmanPortrait",
            "Portraits\\SeahorsePortrait",
            "Portraits\\WormPortrait",
            "Portraits\\ChariotPortrait",
            "Portraits\\CoalMinerPortrait",
            "Portraits\\TwinsPortrait",
            "Portraits\\SteamRollerPortrait",
            "Portraits\\BulldozerPortrait",
            "Portraits\\HiddenPortrait",
            "Portraits\\HiddenPortrait",
            "Portraits\\HiddenPortrait",
            "Portraits\\RandomPortrait",
            "Portraits\\HiddenPortrait"
        };

        /// <summary>
        /// Ordered like CharacterID 12 to 14, so subtracting (int)CharacterID.Zeus gives the index.
        /// For example, Minotaur is 14 − 12 = 2.
        /// </summary>
        public static string[] hiddenPortraitLookup = {
            "Portraits\\ZeusPortrait",
            "Portraits\\PanzerGeneralPortrait",
            "Portraits\\MinotaurPortrait"
        };

        /// <summary>
        /// Indexed [row, column], matching charGridHeight by charGridWidth. The 16 cells hold every
        /// CharacterID except Hidden. Random sits at [0, 6], and the three characters with lock
        /// entries sit at the positions their index Pairs name.
        /// </summary>
        public static CharacterID[,] characterGrid = new CharacterID[,] {
        {CharacterID.Armadillo, CharacterID.Menace, CharacterID.Snowman, CharacterID.Seahorse, CharacterID.CoalMiner, CharacterID.Twins, CharacterID.Random, CharacterID.Zeus},
        {CharacterID.Messenger, CharacterID.PsychPatient, CharacterID.Worm, CharacterID.Chariot, CharacterID.SteamRoller, CharacterID.Bulldozer, CharacterID.PanzerGeneral, CharacterID.Minotaur}
        };

        /// <summary>
        /// Seventeen entries indexed by CharacterID. Armadillo (0) uses 2, Chariot (7) uses 1 and
        /// all others use 8. Worm passes its entry to the Hero base constructor.
        /// </summary>
        public static int[] indexedSpriteTickRates = {2, 8, 8, 8, 8, 8, 8, 1, 8, 8, 8, 8, 8, 8, 8, 8, 8};
        /// <summary>
        /// Also indexed by CharacterID with 17 entries. Armadillo uses 6, Chariot uses 3 and the
        /// rest use 8.
        /// </summary>
        public static int[] indexedPortraitTickRates = {6, 8, 8, 8, 8, 8, 8, 3, 8, 8, 8, 8, 8, 8, 8, 8, 8};

        /// <summary>
        /// Indexed [PlayerID 0 to 3, CharacterID 0 to 16]. Random and Hidden use the same two paths
        /// for every color. Worm reads this table as [(int)playerID, charID], so the player must be
        /// one of the four colors.
        /// </summary>
        public static string[,] indexedSpriteSheets = 
        {{"SpriteSheets\\Armadillo\\Armadillo_Red",
            "SpriteSheets\\Menace\\Menace_Red",
            "SpriteSheets\\Messenger\\Messenger_Red",
            "SpriteSheets\\PsychPatient\\PsychPatient_Red",
            "SpriteSheets\\Snowman\\Snowman_Red",
            "SpriteSheets\\Seahorse\\Seahorse_Red",
            "SpriteSheets\\Worm\\Worm_Red", 
            "SpriteSheets\\Chariot\\Chariot_Red",
            "SpriteSheets\\CoalMiner\\CoalMiner_Red",
            "SpriteSheets\\Twins\\Twins_Red",
            "SpriteSheets\\SteamRoller\\SteamRoller_Red",
            "SpriteSheets\\Bulldozer\\Bulldozer_Red",
            "SpriteSheets\\Zeus\\Zeus_Red",
            "SpriteSheets\\PanzerGeneral\\PanzerGeneral_Red",
            "SpriteSheets\\Minotaur\\Minotaur_Red",
            "SpriteSheets\\Random\\Question_Mark"
            ,"SpriteSheets\\Hidden\\Hidden_Character"},
         {"SpriteSheets\\Armadillo\\Armadillo_Green",
            "SpriteSheets\\Menace\\Menace_Green",
            "SpriteSheets\\Messenger\\Messenger_Green",
            "SpriteSheets\\PsychPatient\\PsychPatient_Green",
            "SpriteSheets\\Snowman\\Snowman_Green",
            "SpriteSheets\\Seahorse\\Seahorse_Green",
            "SpriteSheets\\Worm\\Worm_Green", 
            "SpriteSheets\\Chariot\\Chariot_Green",
            "SpriteSheets\\CoalMiner\\CoalMiner_Green",
            "SpriteSheets\\Twins\\Twins_Green",
            "SpriteSheets\\SteamRoller\\SteamRoller_Green",
            "SpriteSheets\\Bulldozer\\Bulldozer_Green",
            "SpriteSheets\\Zeus\\Zeus_Green",
            "SpriteSheets\\PanzerGeneral\\PanzerGeneral_Green",
            "SpriteSheets\\Minotaur\\Minotaur_Green",
            "SpriteSheets\\Random\\Question_Mark",
            "SpriteSheets\\Hidden\\Hidden_Character"},
            {"SpriteSheets\\Armadillo\\Armadillo_Yellow",
            "SpriteSheets\\Menace\\Menace_Yellow",
            "SpriteSheets\\Messenger\\Messenger_Yellow",
            "SpriteSheets\\PsychPatient\\PsychPatient_Yellow",
            "SpriteSheets\\Snowman\\Snowman_Yellow",
            "SpriteSheets\\Seahorse\\Seahorse_Yellow",
            "SpriteSheets\\Worm\\Worm_Yellow", 
            "SpriteSheets\\Chariot\\Chariot_Yellow",
            "SpriteSheets\\CoalMiner\\CoalMiner_Yellow",
            "SpriteSheets\\Twins\\Twins_Yellow",
            "SpriteSheets\\SteamRoller\\SteamRoller_Yellow",
            "SpriteSheets\\Bulldozer\\Bulldozer_Yellow",
            "SpriteSheets\\Zeus\\Zeus_Yellow",
            "SpriteSheets\\PanzerGeneral\\PanzerGeneral_Yellow",
            "SpriteSheets\\Minotaur\\Minotaur_Yellow",
            "SpriteSheets\\Random\\Question_Mark",
            "SpriteSheets\\Hidden\\Hidden_Character"},
            {"SpriteSheets\\Armadillo\\Armadillo_Purple",
            "SpriteSheets\\Menace\\Menace_Purple",
            "SpriteSheets\\Messenger\\Messenger_Purple",
            "SpriteSheets\\PsychPatient\\PsychPatient_Purple",
            "SpriteSheets\\Snowman\\Snowman_Purple",
            "SpriteSheets\\Seahorse\\Seahorse_Purple",
            "SpriteSheets\\Worm\\Worm_Purple", 
            "SpriteSheets\\Chariot\\Chariot_Purple",
            "SpriteSheets\\CoalMiner\\CoalMiner_Purple",
            "SpriteSheets\\Twins\\Twins_Purple",
            "SpriteSheets\\SteamRoller\\SteamRoller_Purple",
            "SpriteSheets\\Bulldozer\\Bulldozer_Purple",
            "SpriteSheets\\Zeus\\Zeus_Purple",
            "SpriteSheets\\PanzerGeneral\\PanzerGeneral_Purple",
            "SpriteSheets\\Minotaur\\Minotaur_Purple",
            "SpriteSheets\\Random\\Question_Mark",
            "SpriteSheets\\Hidden\\Hidden_Character"}};

        /// <summary>
        /// Fifteen rows indexed by CharacterID 0 to 14, each with 8 columns. A hero passes columns
        /// 0 to 7 in order as the Hero base constructor arguments. For example, Worm's row 6 gives
        /// a horizontal acceleration of .17, a horizontal deceleration of 35 and a radius of .46.
        /// There is no row for Random (15) or Hidden (16), so reading those rows throws.
        /// </summary>
        public static float[,] indexedCharBuilds = 
            // Horizontal Accel, Vert Accel, Mass, Hor Decel, Air Decel, 
            // Horizontal Speed, Vertical Speed, Radius
         { {0.13f, .15f, .6f, 15, .48f, 1.1f, 1, .42f}, // Armadillo
           {.21f, .15f, .6f, 15, .3f, 1.15f, 1.05f, .62f}, // Menace
           {.18f, .10f, .6f, 8, .28f, 1.1f, 1, .57f}, // Messenger
           {.19f, .15f, .6f, 15, .36f, 1.25f, 1, .48f}, // PsychPatient
           {.18f, .15f, .6f, 35f, .35f, 1f, 1, .48f}, // Snowman
           {.2f, .15f, .6f, 35f, .36f, 1f, 1, .51f}, // Seahorse
           {.17f, .15f, .6f, 35f, .37f, 1f, 1, .46f}, // Worm
           {.18f, .15f, .6f, 35f, .34f, .8f, 1, .48f}, // Chariot
           {.22f, .15f, .6f, 65f, .58f, .6f, 1, .49f}, // CoalMiner
           {.23f, .15f, .6f, 65f, .48f, .7f, 1, .45f}, // Twins
           {.25f, .16f, .6f, 65f, .4f, .8f, 1, .56f}, // SteamRoller
           {.25f, .19f, .6f, 65f, .46f, .8f, 1, .65f}, // Bulldozer
           {.24f, .03f, .6f, 20f, .25f, 1f, 1, .65f}, // Zeus
           {.26f, .03f, .6f, 20f, .25f, 1f, 1, .65f}, // Panzer
           {.29f, .03f, .6f, 20f, .25f, 1f, 1, .65f}}; // Minotaur

        /// <summary>
        /// This count is a separate field and is not derived from indexedSongs. It matches the
        /// array's length of 6, so adding or removing a song requires updating both.
        /// </summary>
        public static int totalSongs = 6;
        public static string[] indexedSongs = {
            "gameSong1",
            "gameSong2",
            "gameSong3",
            "gameSong4",
            "gameSong5",
            "gameSong6"
        };

        /// <summary>
        /// Fifteen rows indexed by CharacterID 0 to 14. Column 0 holds the vertical-jump cue and
        /// column 1 the long-jump cue, and every row currently names the same pair.
        /// </summary>
        public static string[,] indexedSounds = {
            { "gladVertJump", "gladLongJump" },
            { "gladVertJump", "gladLongJump" },
            { "gladVertJump", "gladLongJump" },
            { "gladVertJump", "gladLongJump" },
            { "gladVertJump", "gladLongJump" },
            { "gladVertJump", "gladLongJump" },
            { "gladVertJump", "gladLongJump" },
            { "gladVertJump", "gladLongJump" },
            { "gladVertJump", "gladLongJump" },
            { "gladVertJump", "gladLongJump" },
            { "gladVertJump", "gladLongJump" },
            { "gladVertJump", "gladLongJump" },
            { "gladVertJump", "gladLongJump" },
            { "gladVertJump", "gladLongJump" },
            { "gladVertJump", "gladLongJump" },
        };

        /// <summary>
        /// One collect cue for each PlayerID from 0 to 3.
        /// </summary>
        public static string[] indexedCollectSounds = {
            "player1Collect",
            "player2Collect",
            "player3Collect",
            "player4Collect"
        };

        /// <summary>
        /// Indexed [PlayerID 0 to 3, CharacterID 0 to 14, side], where side 0 is the _Left path and
        /// side 1 the _Right path. Random and Hidden have no entries.
        /// </summary>
        public static string[,,] indexedLRTextures = {{
        {"SpriteSheets\\Armadillo\\Armadillo_Red_Left",
            "SpriteSheets\\Armadillo\\Armadillo_Red_Right"},
        {"SpriteSheets\\Menace\\Menace_Red_Left",
            "SpriteSheets\\Menace\\Menace_Red_Right"},
        {"SpriteSheets\\Messenger\\Messenger_Red_Left",
        "SpriteSheets\\Messenger\\Messenger_Red_Right"},
        {"SpriteSheets\\PsychPatient\\PsychPatient_Red_Left",
            "SpriteSheets\\PsychPatient\\PsychPatient_Red_Right"},
        {"SpriteSheets\\Snowman\\Snowman_Red_Left",
            "SpriteSheets\\Snowman\\Snowman_Red_Right"},
        {"SpriteSheets\\Seahorse\\Seahorse_Red_Left",
            "SpriteSheets\\Seahorse\\Seahorse_Red_Right"},
        {"SpriteSheets\\Worm\\Worm_Red_Left",
            "SpriteSheets\\Worm\\Worm_Red_Right"}, 
        {"SpriteSheets\\Chariot\\Chariot_Red_Left",
            "SpriteSheets\\Chariot\\Chariot_Red_Right"},
        {"SpriteSheets\\CoalMiner\\CoalMiner_Red_Left",
            "SpriteSheets\\CoalMiner\\CoalMiner_Red_Right"},
        {"SpriteSheets\\Twins\\Twins_Red_Left",
            "SpriteSheets\\Twins\\Twins_Red_Right"},
        {"SpriteSheets\\SteamRoller\\SteamRoller_Red_Left",
            "SpriteSheets\\SteamRoller\\SteamRoller_Red_Right"},
        {"SpriteSheets\\Bulldozer\\Bulldozer_Red_Left",
            "SpriteSheets\\Bulldozer\\Bulldozer_Red_Right"},
        {"SpriteSheets\\Zeus\\Zeus_Red_Left",
            "SpriteSheets\\Zeus\\Zeus_Red_Right"},
        {"SpriteSheets\\PanzerGeneral\\PanzerGeneral_Red_Left",
            "SpriteSheets\\PanzerGeneral\\PanzerGeneral_Red_Right"},
        {"SpriteSheets\\Minotaur\\Minotaur_Red_Left",
            "SpriteSheets\\Minotaur\\Minotaur_Red_Right"}},

            {
        {"SpriteSheets\\Armadillo\\Armadillo_Green_Left",
            "SpriteSheets\\Armadillo\\Armadillo_Green_Right"},
        {"SpriteSheets\\Menace\\Menace_Green_Left",
            "SpriteSheets\\Menace\\Menace_Green_Right"},
        {"SpriteSheets\\Messenger\\Messenger_Green_Left",
            "SpriteSheets\\Messenger\\Messenger_Green_Right"},
        {"SpriteSheets\\PsychPatient\\PsychPatient_Green_Left",
            "SpriteSheets\\PsychPatient\\PsychPatient_Green_Right"},
        {"SpriteSheets\\Snowman\\Snowman_Green_Left",
            "SpriteSheets\\Snowman\\Snowman_Green_Right"},
        {"SpriteSheets\\Seahorse\\Seahorse_Green_Left",
            "SpriteSheets\\Seahorse\\Seahorse_Green_Right"},
        {"SpriteSheets\\Worm\\Worm_Green_Left",
            "SpriteSheets\\Worm\\Worm_Green_Right"},
        {"SpriteSheets\\Chariot\\Chariot_Green_Left",
            "SpriteSheets\\Chariot\\Chariot_Green_Right"},
        {"SpriteSheets\\CoalMiner\\CoalMiner_Green_Left",
            "SpriteSheets\\CoalMiner\\CoalMiner_Green_Right"},
        {"SpriteSheets\\Twins\\Twins_Green_Left",
            "SpriteSheets\\Twins\\Twins_Green_Right"},
        {"SpriteSheets\\SteamRoller\\SteamRoller_Green_Left",
            "SpriteSheets\\SteamRoller\\SteamRoller_Green_Right"},
        {"SpriteSheets\\Bulldozer\\Bulldozer_Green_Left",
            "SpriteSheets\\Bulldozer\\Bulldozer_Green_Right"},
        {"SpriteSheets\\Zeus\\Zeus_Green_Left",
            "SpriteSheets\\Zeus\\Zeus_Green_Right"},
        {"SpriteSheets\\PanzerGeneral\\PanzerGeneral_Green_Left",
            "SpriteSheets\\PanzerGeneral\\PanzerGeneral_Green_Right"},
        {"SpriteSheets\\Minotaur\\Minotaur_Green_Left",
            "SpriteSheets\\Minotaur\\Minotaur_Green_Right"}},

        {{"SpriteSheets\\Armadillo\\Armadillo_Yellow_Left",
            "SpriteSheets\\Armadillo\\Armadillo_Yellow_Right"},
        {"SpriteSheets\\Menace\\Menace_Yellow_Left",
            "SpriteSheets\\Menace\\Menace_Yellow_Right"},
        {"SpriteSheets\\Messenger\\Messenger_Yellow_Left",
            "SpriteSheets\\Messenger\\Messenger_Yellow_Right"},
        {"SpriteSheets\\PsychPatient\\PsychPatient_Yellow_Left",
            "SpriteSheets\\PsychPatient\\PsychPatient_Yellow_Right"},
        {"SpriteSheets\\Snowman\\Snowman_Yellow_Left",
            "SpriteSheets\\Snowman\\Snowman_Yellow_Right"},
        {"SpriteSheets\\Seahorse\\Seahorse_Yellow_Left",
            "SpriteSheets\\Seahorse\\Seahorse_Yellow_Right"},
        {"SpriteSheets\\Worm\\Worm_Yellow_Left",
            "SpriteSheets\\Worm\\Worm_Yellow_Right"}, 
        {"SpriteSheets\\Chariot\\Chariot_Yellow_Left",
            "SpriteSheets\\Chariot\\Chariot_Yellow_Right"},
        {"SpriteSheets\\CoalMiner\\CoalMiner_Yellow_Left",
            "SpriteSheets\\CoalMiner\\CoalMiner_Yellow_Right"},
        {"SpriteSheets\\Twins\\Twins_Yellow_Left",
            "SpriteSheets\\Twins\\Twins_Yellow_Right"},
        {"SpriteSheets\\SteamRoller\\SteamRoller_Yellow_Left",
            "SpriteSheets\\SteamRoller\\SteamRoller_Yellow_Right"},
        {"SpriteSheets\\Bulldozer\\Bulldozer_Yellow_Left",
            "SpriteSheets\\Bulldozer\\Bulldozer_Yellow_Right"},
        {"SpriteSheets\\Zeus\\Zeus_Yellow_Left",
            "SpriteSheets\\Zeus\\Zeus_Yellow_Right"},
        {"SpriteSheets\\PanzerGeneral\\PanzerGeneral_Yellow_Left",
            "SpriteSheets\\PanzerGeneral\\PanzerGeneral_Yellow_Right"},
        {"SpriteSheets\\Minotaur\\Minotaur_Yellow_Left",
            "SpriteSheets\\Minotaur\\Minotaur_Yellow_Right"}},

        {{"SpriteSheets\\Armadillo\\Armadillo_Purple_Left",
            "SpriteSheets\\Armadillo\\Armadillo_Purple_Right"},
        {"SpriteSheets\\Menace\\Menace_Purple_Left",
            "SpriteSheets\\Menace\\Menace_Purple_Right"},
        {"SpriteSheets\\Messenger\\Messenger_Purple_Left",
            "SpriteSheets\\Messenger\\Messenger_Purple_Right"},
        {"SpriteSheets\\PsychPatient\\PsychPatient_Purple_Left",
            "SpriteSheets\\PsychPatient\\PsychPatient_Purple_Right"},
        {"SpriteSheets\\Snowman\\Snowman_Purple_Left",
            "SpriteSheets\\Snowman\\Snowman_Purple_Right"},
        {"SpriteSheets\\Seahorse\\Seahorse_Purple_Left",
            "SpriteSheets\\Seahorse\\Seahorse_Purple_Right"},
        {"SpriteSheets\\Worm\\Worm_Purple_Left",
            "SpriteSheets\\Worm\\Worm_Purple_Right"}, 
        {"SpriteSheets\\Chariot\\Chariot_Purple_Left",
            "SpriteSheets\\Chariot\\Chariot_Purple_Right"},
        {"SpriteSheets\\CoalMiner\\CoalMiner_Purple_Left",
            "SpriteSheets\\CoalMiner\\CoalMiner_Purple_Right"},
        {"SpriteSheets\\Twins\\Twins_Purple_Left",
            "SpriteSheets\\Twins\\Twins_Purple_Right"},
        {"SpriteSheets\\SteamRoller\\SteamRoller_Purple_Left",
            "SpriteSheets\\SteamRoller\\SteamRoller_Purple_Right"},
        {"SpriteSheets\\Bulldozer\\Bulldozer_Purple_Left",
            "SpriteSheets\\Bulldozer\\Bulldozer_Purple_Right"},
        {"SpriteSheets\\Zeus\\Zeus_Purple_Left",
            "SpriteSheets\\Zeus\\Zeus_Purple_Right"},
        {"SpriteSheets\\PanzerGeneral\\PanzerGeneral_Purple_Left",
            "SpriteSheets\\PanzerGeneral\\PanzerGeneral_Purple_Right"},
        {"SpriteSheets\\Minotaur\\Minotaur_Purple_Left",
            "SpriteSheets\\Minotaur\\Minotaur_Purple_Right"}}};
    }
}
