/*
 * Builds a heavy, fairly bouncy movable box for the maze, sized from the maze cell and kept out of
 * automatic drawing.
 */
using Microsoft.Xna.Framework;

namespace CalreRel {
    public class Box : MoveableWall {

        public static float TrapWidth {
            get {
                // A box covers 40% of a cell each way, so a 10-wide cell gives a 4-wide box.
                return Maze2.CellWidth * 0.4f;
            }
        }
        public static float TrapHeight {
            get {
                return Maze2.CellHeight * 0.4f;
            }
        }

        public Box(Vector2 center) {
            this.Center = center;
            this.Texture = "MazeObjects\\Box";
            Width = TrapWidth;
            Height = TrapHeight;
            Elasticity = 0.6f;
            Friction = 0.1f;
            this.Velocity = Vector2.Zero;

            this.RemoveFromAutoDrawSet();

            Mass = 5f;
        }
    }
}
