/*
 * Builds an oil trap one cell wide and 0.3 cell high. It is set up like the banana peel, but uses
 * the oil texture and a lifespan of 240.
 */
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CalreRel
{
    class OilSlick : Slick
    {
        public static float TrapWidth
        {get {return (Maze2.CellWidth*1f);}}
        
        public static float TrapHeight
        {get{return (Maze2.CellHeight * .3f);}}


        public OilSlick(Vector2 center, WorldParams.PlayerID player)
        {
            Center = center;
            Width = TrapWidth;
            Height = TrapHeight;
            Friction = -5f;
            Elasticity = 0.0f;
            Texture = "MazeObjects\\Oil";
            Velocity = Vector2.Zero;
            RemoveFromAutoDrawSet();
            this.soundPath ="heroOil";
            this.lifespan = 240;
            playersAllowed = player;
        }
    }
}
