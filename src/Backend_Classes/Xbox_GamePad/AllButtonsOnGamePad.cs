/*
 * Groups the state of ten gamepad buttons (face, shoulder, stick clicks, Start and Back) into one
 * value type so they travel together.
 */
using Microsoft.Xna.Framework.Input;
namespace CalreRel
{
    public struct AllButtonsOnGamePad
    {
        public ButtonState A;
        public ButtonState B;
        public ButtonState Back;
        public ButtonState LeftShoulder;
        public ButtonState LeftStick;
        public ButtonState RightShoulder;
        public ButtonState RightStick;
        public ButtonState Start;
        public ButtonState X;
        public ButtonState Y;
    }
}
