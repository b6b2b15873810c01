/*
 * Merges one Xbox pad and the keyboard keys named in a bind file into a single input state,
 * refreshed once per frame. UpdateGamePad gathers the pad state, the keyboard state and the cached
 * binds, then hands them to Update. Update first moves the current buttons into oldButtons. It
 * then treats each button as pressed if the pad button or its bound key is down, and lets the
 * direction keys override the left stick. The Clicked queries compare current and old buttons, so
 * they depend on Update running exactly once each frame.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace CalreRel
{
    /// <summary>
    /// One player's input: the XBox pad and the keyboard keys bound in that player's key bind file.
    /// </summary>
    public class MultiGamePad
    {
        /// <summary>
        /// Bind tables are cached by file name and shared by every instance, so each file is read
        /// from disk at most once while the program runs.
        /// </summary>
        private static Dictionary<string, Dictionary<string, Keys>> keyBinds = new Dictionary<string, Dictionary<string, Keys>>();

        public ThumbSticksOnGamePad ThumbSticks;
        private AllButtonsOnGamePad buttons;
        private AllButtonsOnGamePad oldButtons;

        public MultiGamePad(int player)
        {
        }

        /// <summary>
        /// Reads pad number player and the keyboard through the key binds in keyBindFile. Called once a frame.
        /// </summary>
        public static void UpdateGamePad(MultiGamePad pad, int player, string keyBindFile)
        {
            pad.Update(GamePad.GetState((PlayerIndex)player), Keyboard.GetState(), ReadKeyBinds(keyBindFile));
        }

        /// <summary>
        /// The "Button=Key" lines of a key bind file, read once, relative to the program's folder.
        /// </summary>
        internal static Dictionary<string, Keys> ReadKeyBinds(string keyBindFile)
        {
            if (!keyBinds.ContainsKey(keyBindFile))
            {
                Dictionary<string, Keys> binds = new Dictionary<string, Keys>();
                // Lines without exactly one '=' are skipped, and a later line for the same button
                // replaces an earlier one. A key name that is not a Keys member makes Enum.Parse
                // throw. For example, "A = Space" maps A to Keys.Space.
                foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, keyBindFile)))
                {
                    string[] bind = line.Split('=');
                    if (bind.Length == 2)
                        binds[bind[0].Trim()] = (Keys)Enum.Parse(typeof(Keys), bind[1].Trim());
                }
                keyBinds[keyBindFile] = binds;
            }
            return keyBinds[keyBindFile];
        }

        internal void Update(GamePadState pad, KeyboardState keyboard, Dictionary<string, Keys> binds)
        {
            // This happens before the new presses are written, so the Clicked methods can tell a
            // press that starts this frame from one held since the last.
            oldButtons = buttons;
            buttons.A = Press(pad.Buttons.A, keyboard, binds, "A");
            buttons.B = Press(pad.Buttons.B, keyboard, binds, "B");
            buttons.X = Press(pad.Buttons.X, keyboard, binds, "X");
            buttons.Start = Press(pad.Buttons.Start, keyboard, binds, "Start");

            ThumbSticks.Left = pad.ThumbSticks.Left;
            ThumbSticks.Right = pad.ThumbSticks.Right;
            float x = Axis(keyboard, binds, "Left", "Right");
            float y = Axis(keyboard, binds, "Down", "Up");
            // A bound key overrides the pad's stick on that axis. With both or neither keys of a
            // pair held, Axis returns 0 and the stick value stays.
            if (x != 0)
                ThumbSticks.Left.X = x;
            if (y != 0)
                ThumbSticks.Left.Y = y;
        }

        private static ButtonState Press(ButtonState button, KeyboardState keyboard, Dictionary<string, Keys> binds, string name)
        {
            return button == ButtonState.Pressed || Down(keyboard, binds, name) ? ButtonState.Pressed : ButtonState.Released;
        }

        private static bool Down(KeyboardState keyboard, Dictionary<string, Keys> binds, string name)
        {
            return binds.ContainsKey(name) && keyboard.IsKeyDown(binds[name]);
        }

        private static float Axis(KeyboardState keyboard, Dictionary<string, Keys> binds, string negative, string positive)
        {
            return (Down(keyboard, binds, positive) ? 1 : 0) - (Down(keyboard, binds, negative) ? 1 : 0);
        }

        private static bool Clicked(ButtonState now, ButtonState before)
        {
            return now == ButtonState.Pressed && before == ButtonState.Released;
        }

        public bool ButtonAClicked() { return Clicked(buttons.A, oldButtons.A); }
        public bool ButtonBClicked() { return Clicked(buttons.B, oldButtons.B); }
        public bool ButtonXClicked() { return Clicked(buttons.X, oldButtons.X); }
        public bool ButtonStartClicked() { return Clicked(buttons.Start, oldButtons.Start); }
    }
}
