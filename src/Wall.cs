/*
 * Defines the rectangular wall used for maze geometry and as the base of the trap abilities,
 * holding elasticity, friction and a player ID. Constructors without a texture take one from
 * indexedWallTextures by that ID and leave the wall out of the auto-draw set. ChangeColor sets ID,
 * color and texture together.
 */
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CalreRel
{
    public class Wall : XNACS1Rectangle
    {
        // Currently unused variables.
        protected float elasticity = 0.5f, friction = 0.005f;

        // Which players are allowed to move through this wall.
        public WorldParams.PlayerID playersAllowed = WorldParams.PlayerID.noPlayers;

        #region Constructors
        public Wall() : base(Vector2.Zero, 0, 0)
        {
            // playersAllowed is still noPlayers here, so the texture for that index is used.
            // Overloads taking a player ID replace it afterwards through ChangeColor.
            this.Texture = WorldParams.indexedWallTextures[(int)playersAllowed];
            this.RemoveFromAutoDrawSet();
        }
        public Wall(Vector2 center, float width, float height)
            : base(center, width, height)
        {
            this.Texture = WorldParams.indexedWallTextures[(int)playersAllowed];
            this.RemoveFromAutoDrawSet();
        }
        public Wall(Vector2 center, float width, float height, float rot)
            : this(center, width, height)
        {
            RotateAngle = rot;
        }
        public Wall(Vector2 center, float width, float height, float elas, float fric)
            : this(center, width, height)
        {
            elasticity = elas;
            friction = fric;
        }
        public Wall(Vector2 center, float width, float height, float elas, float fric, WorldParams.PlayerID playerID)
            : this(center, width, height, elas, fric)
        {
            playersAllowed = playerID;
            // This runs after the chained constructors, so color and texture follow the given
            // player ID rather than the noPlayers default.
            ChangeColor(playerID);
        }
        public Wall(Vector2 center, float width, float height, float rot, float elas, float fric)
            : this(center, width, height)
        {
            RotateAngle = rot;
            elasticity = elas;
            friction = fric;
        }
        public Wall(Vector2 center, float width, float height, float rot, float elas, float fric, WorldParams.PlayerID playerID)
            : this(center, width, height, rot, elas, fric)
        {
            playersAllowed = playerID;
            ChangeColor(playerID);
        }
        /// <summary>
        /// Textured constructors use tex as given. They skip the table lookup and the auto-draw
        /// removal, and keep playersAllowed at noPlayers unless the last overload sets it.
        /// </summary>
        public Wall(Vector2 center, float width, float height, string tex)
            : base(center, width, height, tex)
        {
        }
        public Wall(Vector2 center, float width, float height, string tex, float rot)
            : base(center, width, height, tex)
        {
            RotateAngle = rot;
        }
        public Wall(Vector2 center, float width, float height, string tex, float elas, float fric)
            : base(center, width, height, tex)
        {
            elasticity = elas;
            friction = fric;
        }
        public Wall(Vector2 center, float width, float height, float rot, string tex, float elas, float fric)
            : base(center, width, height, tex)
        {
            RotateAngle = rot;
            elasticity = elas;
            friction = fric;
        }
        public Wall(Vector2 center, float width, float height, float rot, string tex, float elas, float fric, WorldParams.PlayerID playerID)
            : base(center, width, height, tex)
        {
            RotateAngle = rot;
            elasticity = elas;
            friction = fric;
            // Only the ID is stored here; color and texture stay as tex set them, unlike the
            // untextured player overloads.
            playersAllowed = playerID;
        }
        #endregion
        #region Properties
        public float Elasticity
        {
            get { return elasticity; }
            // Values are clamped, e.g. 0 becomes 0.05 and 1.2 becomes 0.95. Constructors write the
            // field directly and do not go through this setter.
            set { elasticity = MathHelper.Clamp(value, 0.05f, 0.95f); }
        }
        public float Friction
        {
            get { return friction; }
            set { friction = MathHelper.Clamp(value, 0, 1f); }
        }
        #endregion
        #region Methods
        public void ChangeColor(WorldParams.PlayerID newID)
        {
            // newID indexes both indexedColors and indexedWallTextures, so it must be in range for
            // each.
            this.playersAllowed = newID;
            this.Color = WorldParams.indexedColors[(int)newID];
            this.Texture = WorldParams.indexedWallTextures[(int)newID];
        }
        public bool blocksPlayer(int playerNumber)
        {
            // True only when playerNumber equals playersAllowed's integer value.
            return (playerNumber == (int)playersAllowed);
        }
        #endregion
    }
}
