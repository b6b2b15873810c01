/*
 * Holds the pressed or released state of each of the four directional pad buttons.
 */
using Microsoft.Xna.Framework.Input;
namespace CalreRel
{
    public struct DPadOnGamePad
    {
        public ButtonState Down;
        public ButtonState Left;
        public ButtonState Right;
        public ButtonState Up;
    }
}
