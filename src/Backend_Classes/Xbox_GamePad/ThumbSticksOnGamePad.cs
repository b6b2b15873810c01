/*
 * Holds both thumbstick positions as two-dimensional vectors, one per stick.
 */
using Microsoft.Xna.Framework;
namespace CalreRel
{
    public struct ThumbSticksOnGamePad
    {
        public Vector2 Left;
        public Vector2 Right;
    }
}
