/*
 * Builds a thin slime trap on the Slick base, sized from maze cells and recording one player as
 * allowed.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace CalreRel {
    class Slime : Slick {

        /// <summary>
        /// Cell width times 1.5: a 40-wide cell gives a 60-wide trap.
        /// </summary>
        public static float TrapWidth {
            get{
                return Maze2.CellWidth * 1.5f;
            }
        }
        /// <summary>
        /// A tenth of cell height, so a 40-high cell gives a 4-high strip.
        /// </summary>
        public static float TrapHeight {
            get {
                return Maze2.CellHeight * 0.1f;
            }
        }

        public Slime(Vector2 center, WorldParams.PlayerID player) {
            this.Center = center;
            this.Width = Slime.TrapWidth;
            this.Height = Slime.TrapHeight;
            this.Friction = -5.0f;
            this.Elasticity = 0.0f;
            this.Texture = "MazeObjects\\Slime";
            this.Velocity = Vector2.Zero;
            this.RemoveFromAutoDrawSet();
            this.soundPath = "heroOil";
            this.lifespan = 240;
            this.playersAllowed = player;
        }
    }
}
