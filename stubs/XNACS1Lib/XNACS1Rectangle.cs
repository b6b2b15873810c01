// Stand-in for the XNACS1Lib teaching library, which no registry serves; written from this game's calls.
using System;
using Microsoft.Xna.Framework;

namespace XNACS1Lib
{
    public class XNACS1Rectangle : XNACS1Primitive
    {
        public XNACS1Rectangle(Vector2 center, float width, float height) : this(center, width, height, null) { }

        public XNACS1Rectangle(Vector2 center, float width, float height, string texture) : base(center, texture)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; set; }
        public float Height { get; set; }
        public Vector2 LowerLeft { get { return Center - new Vector2(Width, Height) / 2; } }

        internal override Vector2 HalfExtent { get { return new Vector2(Width, Height) / 2; } }

        // Half the rectangle's extent along the axis, after rotation.
        internal float Reach(Vector2 axis)
        {
            Vector2 up = new Vector2(-FrontDirection.Y, FrontDirection.X);
            return Math.Abs(Vector2.Dot(FrontDirection, axis)) * Width / 2 + Math.Abs(Vector2.Dot(up, axis)) * Height / 2;
        }

        internal override void DrawShape(bool placeholder)
        {
            if (!placeholder)
            {
                XNACS1Base.FillRectangle(Center, Width, Height, RotateAngle, Color);
                return;
            }
            Vector2 across = FrontDirection * Width / 2, up = new Vector2(-FrontDirection.Y, FrontDirection.X) * Height / 2;
            XNACS1Base.DrawOutline(new[] { Center - across - up, Center + across - up, Center + across + up, Center - across + up }, Color);
        }
    }
}
