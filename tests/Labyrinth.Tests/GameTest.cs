using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CalreRel.Tests
{
    /// <summary>
    /// The world that Labyrinth sets up, and keyboard frames fed to the game's pads.
    /// </summary>
    public abstract class GameTest
    {
        /// <summary>
        /// Read relative to the working directory, so the .ini files must be copied beside the test
        /// binaries.
        /// </summary>
        protected static readonly Dictionary<string, Keys> Player1Keys = MultiGamePad.ReadKeyBinds("Content/Resources/Player1Binds.ini");
        protected static readonly Dictionary<string, Keys> Player2Keys = MultiGamePad.ReadKeyBinds("Content/Resources/Player2Binds.ini");

        protected GameTest()
        {
            // Window and world are static and shared by all tests, so every test sets them again.
            // Tests run one at a time for the same reason.
            XNACS1Base.SetAppWindowPixelDimension(false, 1635, 920);
            XNACS1Base.World.SetWorldCoordinate(Vector2.Zero, 128);
        }

        /// <summary>One frame of input with these keys held.</summary>
        protected static void Hold(MultiGamePad pad, params Keys[] keys)
        {
            // Always with player one's binds; tests needing player two's binds call Update
            // directly.
            pad.Update(GamePadState.Default, new KeyboardState(keys), Player1Keys);
        }

        /// <summary>Frames of input, each followed by the screen's update; gives the last update's state.</summary>
        protected static MenuState Hold(MultiGamePad pad, Func<MenuState> update, int frames, params Keys[] keys)
        {
            MenuState state = MenuState.gotoNone;
            for (int i = 0; i < frames; i++)
            {
                Hold(pad, keys);
                state = update();
            }
            return state;
        }

        /// <summary>Releases every key, then presses one: its button is clicked on this frame.</summary>
        protected static void Click(MultiGamePad pad, Keys key)
        {
            // A frame with no keys first, so the key counts as newly pressed even if it was held
            // on the frame before.
            Hold(pad);
            Hold(pad, key);
        }

        protected static T Field<T>(object owner, string name)
        {
            // Finds only private instance fields declared on the object's own runtime type, not on
            // its base classes.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        protected static void SetNumPlayers(int players)
        {
            typeof(Labyrinth).GetField("numPlayers", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, players);
        }
    }
}
