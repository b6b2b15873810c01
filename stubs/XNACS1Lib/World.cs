// Stand-in for the XNACS1Lib teaching library, which no registry serves; written from this game's calls.
using Microsoft.Xna.Framework;

namespace XNACS1Lib
{
    public enum BoundCollideStatus { CollideTop, CollideBottom, CollideLeft, CollideRight, InsideBound }

    public class World
    {
        private Vector2 min = Vector2.Zero;
        private Vector2 dimension = new Vector2(100, 60);

        public Vector2 WorldMin { get { return min; } }
        public Vector2 WorldMax { get { return min + dimension; } }
        public Vector2 WorldDimension { get { return dimension; } }

        // The height follows the window's aspect.
        public void SetWorldCoordinate(Vector2 lowerLeft, float width)
        {
            min = lowerLeft;
            dimension = new Vector2(width, width * XNACS1Base.WindowAspect);
        }

        // Keeps the primitive inside the world; says which bound it ran into.
        public BoundCollideStatus ClampAtWorldBound(XNACS1Primitive primitive)
        {
            Vector2 half = primitive.HalfExtent;
            BoundCollideStatus status = BoundCollideStatus.InsideBound;
            if (primitive.CenterY + half.Y > WorldMax.Y)
            {
                primitive.CenterY = WorldMax.Y - half.Y;
                status = BoundCollideStatus.CollideTop;
            }
            else if (primitive.CenterY - half.Y < WorldMin.Y)
            {
                primitive.CenterY = WorldMin.Y + half.Y;
                status = BoundCollideStatus.CollideBottom;
            }
            if (primitive.CenterX - half.X < WorldMin.X)
            {
                primitive.CenterX = WorldMin.X + half.X;
                if (status == BoundCollideStatus.InsideBound) status = BoundCollideStatus.CollideLeft;
            }
            else if (primitive.CenterX + half.X > WorldMax.X)
            {
                primitive.CenterX = WorldMax.X - half.X;
                if (status == BoundCollideStatus.InsideBound) status = BoundCollideStatus.CollideRight;
            }
            return status;
        }
    }
}
