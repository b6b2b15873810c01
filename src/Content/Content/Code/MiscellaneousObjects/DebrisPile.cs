/*
 * A movable debris obstacle sized from the maze cell dimensions, starting at rest and kept out of
 * the automatic draw set.
 */
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CalreRel {
    public class DebrisPile : MoveableWall {

        /// <summary>
        /// Three quarters of a cell wide and 0.45 of a cell tall, read again on every access.
        /// </summary>
        public static float TrapWidth{
            get {
                return Maze2.CellWidth * 0.75f;
            }
        }
        public static float TrapHeight{
            get {
                return Maze2.CellHeight * 0.45f;
            }
        }

        public DebrisPile(Vector2 center) {
            this.Center = center;
            this.Texture = "MazeObjects\\DebrisPile";
            Width = TrapWidth;
            Height = TrapHeight;
            Elasticity = 0.9f;
            Friction = 0.05f;
            this.Velocity = Vector2.Zero;

            this.RemoveFromAutoDrawSet();

            Mass = 15f;
        }
    }
}
