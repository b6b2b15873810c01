// Stand-in for the XNACS1Lib teaching library, which no registry serves; written from this game's calls.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace XNACS1Lib
{
    public enum SpriteSheetAnimationMode { AnimateForward }

    public abstract class XNACS1Primitive
    {
        internal static readonly List<XNACS1Primitive> AutoDrawSet = new List<XNACS1Primitive>();
        private bool inAutoDrawSet;
        private float rotateAngle;
        private Vector2 frontDirection = new Vector2(1, 0);
        private int sheetColumns, sheetRows, sheetPadding;
        private int firstFrameColumn, firstFrameRow, lastFrameColumn, lastFrameRow, ticksPerFrame;

        protected XNACS1Primitive(Vector2 center, string texture)
        {
            Center = center;
            Texture = texture;
            AddToAutoDrawSet();
        }

        public Vector2 Center { get; set; }
        public float CenterX { get { return Center.X; } set { Center = new Vector2(value, Center.Y); } }
        public float CenterY { get { return Center.Y; } set { Center = new Vector2(Center.X, value); } }
        public Vector2 Velocity { get; set; }
        public float VelocityX { get { return Velocity.X; } set { Velocity = new Vector2(value, Velocity.Y); } }
        public float VelocityY { get { return Velocity.Y; } set { Velocity = new Vector2(Velocity.X, value); } }

        // Degrees, anticlockwise; FrontDirection is kept in step with it.
        public float RotateAngle
        {
            get { return rotateAngle; }
            set
            {
                rotateAngle = value;
                double radians = MathHelper.ToRadians(value);
                frontDirection = new Vector2((float)Math.Cos(radians), (float)Math.Sin(radians));
            }
        }
        public Vector2 FrontDirection
        {
            get { return frontDirection; }
            set
            {
                frontDirection = Vector2.Normalize(value);
                rotateAngle = MathHelper.ToDegrees((float)Math.Atan2(value.Y, value.X));
            }
        }

        public Color Color { get; set; } = Color.White;
        public string Texture { get; set; }
        public string Label { get; set; }
        public Color LabelColor { get; set; } = Color.Black;
        public bool Visible { get; set; } = true;
        public bool UseSpriteSheet { get; set; }
        public bool UseSpriteSheetAnimation { get; set; }

        public void SetTextureSpriteSheet(string texture, int columns, int rows, int padding)
        {
            Texture = texture;
            sheetColumns = columns;
            sheetRows = rows;
            sheetPadding = padding;
        }

        /// <summary>
        /// The sheet layout and frame range are only stored in this stub, which draws a textured
        /// primitive as an outline and never selects or steps frames; the library draws and
        /// animates the chosen frames.
        /// </summary>
        public void SetTextureSpriteAnimationFrames(int beginColumn, int beginRow, int endColumn, int endRow, int ticks)
        {
            firstFrameColumn = beginColumn;
            firstFrameRow = beginRow;
            lastFrameColumn = endColumn;
            lastFrameRow = endRow;
            ticksPerFrame = ticks;
        }

        /// <summary>
        /// The mode argument is ignored in this stub.
        /// </summary>
        public void SetTextureSpriteAnimationFrames(int beginColumn, int beginRow, int endColumn, int endRow, int ticks,
            SpriteSheetAnimationMode mode)
        {
            SetTextureSpriteAnimationFrames(beginColumn, beginRow, endColumn, endRow, ticks);
        }

        public void AddToAutoDrawSet()
        {
            if (!inAutoDrawSet) AutoDrawSet.Add(this);
            inAutoDrawSet = true;
        }

        public void RemoveFromAutoDrawSet()
        {
            if (inAutoDrawSet) AutoDrawSet.Remove(this);
            inAutoDrawSet = false;
        }

        public bool LeftOf(XNACS1Primitive other) { return CenterX < other.CenterX; }
        public bool RightOf(XNACS1Primitive other) { return CenterX > other.CenterX; }

        internal abstract Vector2 HalfExtent { get; }

        // The outline of a textured primitive (no art exists), else its filled shape; then its label.
        public virtual void Draw()
        {
            if (!Visible || !XNACS1Base.Drawing) return;
            DrawShape(Texture != null);
            if (!string.IsNullOrEmpty(Label))
                XNACS1Base.DrawLabel(Center, Label, LabelColor);
        }

        internal abstract void DrawShape(bool placeholder);

        // True when the shapes overlap: circles by distance, rectangles by their rotated extents,
        // a circle against a rectangle by the rectangle's point nearest to it.
        public bool Collided(XNACS1Primitive other)
        {
            XNACS1Circle circle = this as XNACS1Circle, otherCircle = other as XNACS1Circle;
            if (circle != null && otherCircle != null)
                return Vector2.Distance(Center, other.Center) < circle.Radius + otherCircle.Radius;
            if (circle != null)
                return CircleHitsRectangle(circle, (XNACS1Rectangle)other);
            if (otherCircle != null)
                return CircleHitsRectangle(otherCircle, (XNACS1Rectangle)this);
            return RectanglesOverlap((XNACS1Rectangle)this, (XNACS1Rectangle)other);
        }

        private static bool CircleHitsRectangle(XNACS1Circle circle, XNACS1Rectangle rectangle)
        {
            Vector2 offset = circle.Center - rectangle.Center;
            Vector2 across = rectangle.FrontDirection, up = new Vector2(-across.Y, across.X);
            float x = Vector2.Dot(offset, across), y = Vector2.Dot(offset, up);
            float nearX = MathHelper.Clamp(x, -rectangle.Width / 2, rectangle.Width / 2);
            float nearY = MathHelper.Clamp(y, -rectangle.Height / 2, rectangle.Height / 2);
            return (x - nearX) * (x - nearX) + (y - nearY) * (y - nearY) < circle.Radius * circle.Radius;
        }

        private static bool RectanglesOverlap(XNACS1Rectangle a, XNACS1Rectangle b)
        {
            Vector2 offset = b.Center - a.Center;
            Vector2[] axes = { a.FrontDirection, new Vector2(-a.FrontDirection.Y, a.FrontDirection.X),
                b.FrontDirection, new Vector2(-b.FrontDirection.Y, b.FrontDirection.X) };
            foreach (Vector2 axis in axes)
            {
                if (Math.Abs(Vector2.Dot(offset, axis)) >= a.Reach(axis) + b.Reach(axis))
                    return false;
            }
            return true;
        }
    }
}
