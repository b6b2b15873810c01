// Stand-in for the XNACS1Lib teaching library, which no registry serves; written from this game's calls.
using System;
using Microsoft.Xna.Framework;

namespace XNACS1Lib
{
    public class XNACS1Circle : XNACS1Primitive
    {
        private const int Segments = 24;

        public XNACS1Circle(Vector2 center, float radius) : this(center, radius, null) { }

        public XNACS1Circle(Vector2 center, float radius, string texture) : base(center, texture)
        {
            Radius = radius;
        }

        public float Radius { get; set; }

        internal override Vector2 HalfExtent { get { return new Vector2(Radius); } }

        internal override void DrawShape(bool placeholder)
        {
            if (!placeholder)
            {
                for (int i = 0; i < Segments; i++)
                {
                    float y = Radius * (2 * (i + 0.5f) / Segments - 1);
                    float halfWidth = (float)Math.Sqrt(Radius * Radius - y * y);
                    XNACS1Base.FillRectangle(Center + new Vector2(0, y), 2 * halfWidth, 2 * Radius / Segments, 0, Color);
                }
                return;
            }
            Vector2[] rim = new Vector2[Segments];
            for (int i = 0; i < Segments; i++)
            {
                double angle = 2 * Math.PI * i / Segments;
                rim[i] = Center + Radius * new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
            }
            XNACS1Base.DrawOutline(rim, Color);
        }
    }
}
