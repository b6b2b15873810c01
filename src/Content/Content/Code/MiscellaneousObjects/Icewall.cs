/*
 * Builds a thin, tall, almost frictionless movable wall, twice a box's mass, sized from the maze
 * cell.
 */
using Microsoft.Xna.Framework;

namespace CalreRel {
    public class Icewall : MoveableWall {

        public static float TrapWidth {
            get {
                // Width is 20% and height 60% of a cell, so a 10 by 10 cell gives a 2 by 6 wall.
                return Maze2.CellWidth * 0.2f;
            }
        }
        public static float TrapHeight {
            get {
                return Maze2.CellHeight * 0.6f;
            }
        }

        public Icewall(Vector2 center) {
            this.Center = center;
            this.Texture = "MazeObjects\\Icewall";
            Width = TrapWidth;
            Height = TrapHeight;
            Elasticity = 0.5f;
            Friction = 0.01f;
            this.Velocity = Vector2.Zero;

            this.RemoveFromAutoDrawSet();

            Mass = 10f;
        }
    }
}
