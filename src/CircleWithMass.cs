using System;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CalreRel
{
    /// <summary>
    /// A circle that carries friction, elasticity and mass for collision response, and eases its
    /// facing toward normFront a little on each update.
    /// </summary>
    public class CircleWithMass : XNACS1Circle
    {
        #region Fields.
        // Values for restitution, to be used when we react to a collision
        protected float friction;
        protected float elasticity = 0.95f;
        // Old Direction this inherited chacter started facing.
        protected Vector2 normFront = new Vector2(1f, 0f);
        // How fast this character turns (should be between 0-1.
        protected float turnRate = 0.1f;
        // Mass value: not used for immovable objects
        protected float mass = 1f;
        #endregion
        #region Constructors
        public CircleWithMass(Vector2 center, float radius) : base(center, radius) { }
        /// <summary>
        /// These constructors assign the fields directly, so the clamps in the Elasticity and
        /// Friction setters do not apply to the values passed here.
        /// </summary>
        public CircleWithMass(Vector2 center, float radius, float fric, float elas, float mass)
            : base(center, radius)
        {
            friction = fric;
            elasticity = elas;
            this.mass = mass;
        }
        public CircleWithMass() : base(Vector2.Zero, 0f) { } // Used in conjunction with override for singularity.
        /// <summary>
        /// Mass keeps its default of 1 here.
        /// </summary>
        public CircleWithMass(Vector2 center, float radius, string texture, float fric, float elas)
            : base(center, radius, texture)
        {
            friction = fric;
            elasticity = elas;
        }
        public CircleWithMass(Vector2 center, float radius, string texture, Vector2 front, float turn, float fric, float elas)
            : base(center, radius, texture)
        {
            elasticity = elas;
            friction = fric;
            normFront = front;
            this.FrontDirection = front;
            turnRate = turn;
        }
        #endregion
        #region Properties
        public float Mass
        {
            get { return mass; }
            set { mass = value; }
        }
        public float Elasticity
        {
            get { return elasticity; }
            // Elasticity is kept in [0.05, 0.95], so a bounce always keeps some energy and always
            // loses some.
            set { elasticity = MathHelper.Clamp(value, 0.05f, 0.95f); }
        }
        // Decided to use MathHelper functions instead, since it looks nicer.
        public float Friction
        {
            get { return friction; }
            set { friction = MathHelper.Clamp(value, 0f, 1f); }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Updates this physics doobey by keeping it within display boundaries
        /// </summary>
        /// <returns>True if successful</returns>
        public virtual bool Update()
        {
            // Check if the object succeeded in leaving the world
            BoundCollideStatus status = XNACS1Base.World.ClampAtWorldBound(this);
            // Only the four single-wall statuses move the center; any other status leaves the
            // center where ClampAtWorldBound put it.
            switch (status)
            {
                case BoundCollideStatus.CollideTop: // Top Wall
                    // This puts the edge of the circle on the wall. For example, with a top of 72
                    // and a radius of 2, CenterY becomes 70.
                    this.CenterY = XNACS1Base.World.WorldMax.Y - this.Radius;
                    break;
                case BoundCollideStatus.CollideBottom: // Bottom wall
                    this.CenterY = XNACS1Base.World.WorldMin.Y + this.Radius;
                    break;
                case BoundCollideStatus.CollideLeft: // Left wall: the object might be short and out of view
                    this.CenterX = XNACS1Base.World.WorldMin.X + this.Radius;
                    break;
                case BoundCollideStatus.CollideRight: // Right wall: the object might be short and out of view
                    this.CenterX = XNACS1Base.World.WorldMax.X - this.Radius;
                    break;
            }
            // Alter the angle to account for direction change.
            RotateToNormal();
            return true;
        }
        /// <summary>
        /// Rotates object to its facing direction in small adjustments to accommodate for direction change.
        /// </summary>
        protected void RotateToNormal()
        {
            // This is the angle in degrees between the two directions. Both are expected to be
            // unit length: if the dot product goes past ±1, Acos gives NaN, the test below is then
            // false, and nothing turns.
            float angleBetween = (float)((180.0 / Math.PI) * Math.Acos(Vector2.Dot(this.FrontDirection, normFront)));
            // The small threshold stops rotation once the facing is already aligned.
            if (angleBetween > 0.001f)
            {
                Vector3 firstDir = new Vector3(this.FrontDirection, 0f);
                Vector3 secondDir = new Vector3(normFront, 0f);
                // The sign of Z gives the turn direction. A positive value means normFront lies
                // counter-clockwise of FrontDirection.
                Vector3 vecProd = Vector3.Cross(firstDir, secondDir);
                // Each call closes turnRate of the remaining gap. With a 90° gap and a rate of
                // 0.1, the first call turns 9°, the next 8.1°, and so on.
                RotateAngle += Math.Sign(vecProd.Z) * angleBetween * turnRate;
            }
        }
        #endregion
    }
}
