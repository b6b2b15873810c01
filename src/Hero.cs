using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;

namespace CalreRel
{
    /// <summary>
    /// Base for playable characters. Update runs once per frame and applies gravity, the current
    /// state effect, speed limiting, facing and sprite frames, then moves the centre by Velocity.
    /// Subclasses supply UseAbility.
    /// </summary>
    public abstract class Hero : CircleWithMass
    {
        #region Enums
        public enum HeroDirection { walkRight, walkLeft, idleLeft, idleRight };
        public enum HeroState { normal, slowed, oiled, stunned };
        #endregion
        #region Constants
        // Being Idle adds one column each.
        private static int sheetRows = 2;
        private static int sheetCols = 5;
        private static int sheetPadding = 0;
        /// <summary>
        /// slowed, oiled and stunned revert to normal after 60 Update calls in that state.
        /// </summary>
        private static int effectTimer = 60; // Frames duration of an effect (0.5 second)
        // not constant, since this gets overriden
        private int tickRate = 8;
        #endregion
        #region Fields
        // Primary state of this hero
        private HeroState state;
        // What direction she's facing
        private HeroDirection direction; // changes in update
        // Name of images for her left and right facing directions
        private string left, right;
        // Starting center
        private Vector2 startingCenter;
        // In pixels per second
        private float jumpMagnitude, longJumpMagnitude;
        // Pixels per second based speed.
        private float topSpeed, acceleration;
        // Tracks if she's on the ground able to jump - change in CollisionResponse
        private bool jumpStatus;
        // Keeps track of what the hero did last as far as jumping.
        private bool normalJump = false;
        // Updated through CollisionResponse
        private int score;
        private int effectCounter; // for duration of the current game mechanic effect.
        public WorldParams.PlayerID player;
        private bool newEvent = true; // used for sound purposes.
        protected int cooldownTimer;
        protected bool offCooldown = true;
        // TimerBar
        protected TimerBar cooldownBar;
        /// <summary>
        /// Abilities become available again on the 41st Update after StartCooldown, when
        /// cooldownTimer first exceeds 40.
        /// </summary>
        protected int cooldown = 40; // 40 frame lockout from using ability after using 
        #region Score
        private XNACS1Rectangle scoreBox;
        private int scoreTimer;
        private bool showScore;
        /// <summary>
        /// The score label stays visible for 31 Updates after the last AlterScore.
        /// </summary>
        private int scoreThreshold = 30;
        #endregion
        #endregion
        #region Constructors
        /// <summary>
        /// rad is in cell heights, so Maze2's static cell size must already be set. Example: rad
        /// 0.3 with CellHeight 50 gives radius 15.
        /// </summary>
        public Hero(Vector2 center, float rad, float fric, float elas, float mass, float speed, float accel,
            float jump, float longJump, WorldParams.PlayerID playerID) :
            base(center, rad * Maze2.CellHeight, fric, elas, mass)
        {
            // Per-player attributes:
            this.Color = WorldParams.indexedColors[(int)playerID];
            direction = HeroDirection.idleRight;
            state = HeroState.normal;
            this.Velocity = Vector2.Zero;
            this.startingCenter = center;
            player = playerID;
            score = 0;
            // Scaling factors: movement & ability
            jumpMagnitude = 1.15f * Maze2.CellHeight * 0.2f * jump; // Speed modifies jump
            longJumpMagnitude = 1.15f * Maze2.CellWidth * 0.2f * longJump;
            // This uses Radius after the base constructor has scaled it, so bigger heroes get a
            // higher top speed.
            topSpeed = speed * this.Radius;
            acceleration = accel * (WorldParams.Governor * Maze2.CellWidth);
            // Collectible Objects
            this.RemoveFromAutoDrawSet();
            // The box has zero size so that only its label shows, 1.5 radii above the centre.
            scoreBox = new XNACS1Rectangle(new Vector2(center.X, center.Y + 1.5f * Radius), 0f, 0f);
            scoreBox.LabelColor = Color.Black;
            scoreBox.RemoveFromAutoDrawSet();
            // Assign timer bar
            cooldownBar = new TimerBar(
                new Vector2(center.X, center.Y - 1.2f * (Maze2.CellHeight * 0.2f)),
                Radius * 2f, 0.4f * (Maze2.CellHeight * 0.2f), cooldown);
        }

        // single texture v
        public Hero(Vector2 center, float radius, float fric, float elas, float mass, float speed, float accel,
            float jump, float longJump, WorldParams.PlayerID playerID, string texLeft, string texRight) :
            this(center, radius, fric, elas, mass, speed, accel, jump, longJump, playerID)
        {
            left = texLeft;
            right = texRight;
            this.Texture = texRight;
            this.UseSpriteSheet = false; // Don't use spritesheet if normal
        }

        // sprite sheet
        public Hero(Vector2 center, float radius, float fric, float elas, float mass, float speed, float accel, float jump,
            float longJump, WorldParams.PlayerID playerID, string spriteSheet, int spriteTickRate) :
            this(center, radius, fric, elas, mass, speed, accel, jump, longJump, playerID)
        {
            // From the frame ranges chosen in Update: column 0 is the idle frame and columns 1-4
            // the walk cycle. Row 0 faces right and row 1 faces left.
            this.UseSpriteSheet = true;
            this.UseSpriteSheetAnimation = true;
            this.SetTextureSpriteSheet(spriteSheet, sheetCols, sheetRows, sheetPadding);
            this.tickRate = spriteTickRate;
        }
        #endregion
        #region Properties
        public bool JumpAbility
        {
            get { return jumpStatus; }
            set { jumpStatus = value; }
        }
        public bool JumpType
        {
            get { return normalJump; }
            set { normalJump = value; }
        }
        public int Score
        {
            get { return score; }
        }
        public HeroDirection GetFacing
        {
            get { return direction; }
        }
        public HeroState State
        {
            get { return state; }
            set { state = value; }
        }
        /// <summary>
        /// effectCounter returns to zero when an effect expires or on ResetEventCounter.
        /// </summary>
        public bool HasEffect
        {
            get { return effectCounter != 0; }
        }
        // Used for sound purposes.
        public bool NewEffect
        {
            get { return newEvent; }
        }
        // Speed factor
        public float Acceleration
        {
            get { return acceleration; }
        }
        public virtual WorldParams.CharacterID CharID
        {
            get { return WorldParams.CharacterID.Random; }
        }

        #endregion
        #region Methods

        #region Physics stuff
        /// <summary>
        /// Y grows upward, so gravity lowers Y velocity each frame. Fall speed is clamped at
        /// TermVelocity cell heights per frame.
        /// </summary>
        private void ApplyGrav(ref Vector2 newVelocity)
        {
            newVelocity.Y -= (WorldParams.Gravity * Maze2.CellHeight);
            if (newVelocity.Y < -1 * WorldParams.TermVelocity * Maze2.CellHeight)
            {
                newVelocity.Y = -1 * WorldParams.TermVelocity * Maze2.CellHeight;
            }
        }
        /// <summary>
        /// Updates the hero object based on her current velocity and the clock
        /// </summary>
        public virtual void Update(float delta)
        {
            base.Update();
            Vector2 newVelocity = this.Velocity;
            ApplyGrav(ref newVelocity);
            Vector2 move = FrontDirection;
            // Modify velocity based on state.
            switch (state)
            {
                case HeroState.normal:
                    move *= acceleration * delta;
                    // Acceleration is only added below topSpeed, so input cannot push the hero
                    // past it.
                    if (Math.Abs(newVelocity.X) < topSpeed)
                    {
                        newVelocity += move;
                    }
                    break;
                case HeroState.slowed:
                    move *= acceleration * delta * 0.5f;
                    if (Math.Abs(newVelocity.X) < topSpeed)
                    {
                        newVelocity += move;
                    }
                    effectCounter++;
                    if (effectCounter >= effectTimer)
                    {
                        effectCounter = 0;
                        state = HeroState.normal;
                    }
                    // NewEffect stays true on every Update spent in an effect state.
                    // ResetEventCounter only clears it until the next such Update.
                    newEvent = true;
                    break;
                case HeroState.oiled:
                    effectCounter++;
                    // While oiled, the push scales with the current horizontal velocity, not with
                    // acceleration or delta, so the hero keeps sliding on its own momentum.
                    move *= (this.VelocityX * 1.001f);
                    if (Math.Abs(newVelocity.X) < topSpeed)
                    {
                        newVelocity += move;
                    }
                    if (effectCounter >= effectTimer)
                    {
                        effectCounter = 0;
                        state = HeroState.normal;
                    }
                    newEvent = true;
                    break;
                case HeroState.stunned:
                    // Zeroing every frame also cancels the gravity applied above, so a stunned
                    // hero stays where it is for the whole effect.
                    newVelocity = Vector2.Zero; // can't hold onto any walls.
                    effectCounter++;
                    if (effectCounter >= effectTimer)
                    {
                        effectCounter = 0;
                        state = HeroState.normal;
                    }
                    newEvent = true;
                    break;
            }
            // Limit speed!
            if (Math.Abs(newVelocity.X) > topSpeed)
            {
                // This is a soft cap: above topSpeed, horizontal speed loses 5% per frame. Example
                // with topSpeed 10: 12, 11.4, 10.83, 10.29, 9.77.
                newVelocity.X = newVelocity.X * 0.95f;
            }
            this.Velocity = newVelocity; // assign to the rectangle.
            // Update state counters
            // Set this player's texture if they're not symmetric.
            if (UseSpriteSheet)
            {
                // Idle frames apply when speed is within Error + acceleration. Exactly zero speed,
                // unless facing walkLeft, keeps the current frames.
                if (Math.Abs(this.Velocity.X) < (WorldParams.Error) + acceleration)
                {
                    if (direction == HeroDirection.walkLeft || this.Velocity.X < 0f)
                    {
                        this.SetTextureSpriteAnimationFrames(0, 1, 0, 1, tickRate);
                        direction = HeroDirection.idleLeft;
                    }
                    else if (this.Velocity.X > 0f)
                    {
                        this.SetTextureSpriteAnimationFrames(0, 0, 0, 0, tickRate);
                        direction = HeroDirection.idleRight;
                    }
                }
                else if (this.Velocity.X < 0f && Math.Abs(this.Velocity.X) > WorldParams.Error + WorldParams.Governor * 0.5f * Maze2.CellWidth &&
                    direction != HeroDirection.walkLeft)
                {
                    direction = HeroDirection.walkLeft;
                    this.SetTextureSpriteAnimationFrames(1, 1, 4, 1, tickRate);
                }
                else if (this.Velocity.X > 0f && Math.Abs(this.Velocity.X) > WorldParams.Error + WorldParams.Governor * 0.5f * Maze2.CellWidth &&
                    direction != HeroDirection.walkRight)
                {
                    direction = HeroDirection.walkRight;
                    this.SetTextureSpriteAnimationFrames(1, 0, 4, 0, tickRate);
                }
            }
            else if (left != null)
            {
                if (this.Velocity.X < 0f)
                {
                    this.Texture = left;
                    direction = HeroDirection.walkLeft;
                }
                else if (this.Velocity.X > 0f)
                {
                    this.Texture = right;
                    direction = HeroDirection.walkRight;
                }
            }
            // Velocity is a per-frame displacement and is not multiplied by delta here.
            this.Center += Velocity;
            UpdateChildObjects(Center);
            // Update the cooldown timer.
            IncrementCooldown();
            // Update other timers.
            scoreTimer++;
            if (scoreTimer > scoreThreshold)
            {
                showScore = false;
            }
        }
        public void Reset()
        {
            Velocity = Vector2.Zero;
            score = 0;
            this.Center = startingCenter;
            this.FrontDirection = normFront;
            // Reset timers
            cooldownBar.Reset();
            offCooldown = true;
        }
        #endregion
        #region Ability methods
        //
        // Summary:
        //     Allows the player to jump if she has an ability.
        public virtual void Jump()
        {
            // (-y, x) is FrontDirection rotated 90 degrees counter-clockwise, which is straight up
            // when FrontDirection is (1, 0). Oiled heroes cannot jump.
            if (jumpStatus && state != HeroState.oiled)
            {
                Vector2 vertical = new Vector2(-FrontDirection.Y, FrontDirection.X);
                vertical.Normalize();
                this.Velocity += vertical * jumpMagnitude;
                jumpStatus = false; // cannot perform normal jump in the air.
                normalJump = true;
            }
        }
        //
        // Summary:
        //     Long jump in the given direction.
        public virtual void LongJump(float direction)
        {
            if (JumpAbility && state != HeroState.oiled)
            { // cannot jump midair, can use state flag as double jump if necessary
                Vector2 vertical = new Vector2(-FrontDirection.Y, FrontDirection.X);
                vertical.Normalize();
                // A long jump uses 60% of the normal lift plus a push along FrontDirection by the
                // sign of direction. A direction of 0 gives no horizontal push.
                this.Velocity += vertical * jumpMagnitude * 0.6f;
                this.Velocity += Math.Sign(direction) * FrontDirection * longJumpMagnitude;
                // With normalJump false, ApplyWindResistance leaves horizontal speed alone during
                // a long jump.
                normalJump = false;
            }
        }
        #endregion
        public void ChangeColor(WorldParams.PlayerID newID, Color newColor)
        {
            this.player = newID;
            this.Color = newColor;
        }
        /// <summary>
        /// Alters current hero's score by the given amount
        /// </summary>
        /// <param name="add">Amount to increment or decrement current score by</param>
        public void AlterScore(int add)
        {
            score += add;
            scoreBox.Label = "" + score;
            // Extend time for showing score.
            showScore = true;
            scoreTimer = 0;
        }
        /// <summary>
        /// Updates all child objects to new center.
        /// </summary>
        /// <param name="center"></param>
        protected void UpdateChildObjects(Vector2 center)
        {
            scoreBox.CenterX = center.X;
            scoreBox.CenterY = center.Y + 1.5f * Radius;
            cooldownBar.CenterX = center.X;
            cooldownBar.CenterY = center.Y - 1.2f * Radius;
        }
        /// <summary>
        /// Draw order is the score label, then the cooldown bar (only while locked out), then the
        /// hero.
        /// </summary>
        public override void Draw()
        {
            if (showScore)
            {
                scoreBox.Draw();
            }
            if (!offCooldown) { cooldownBar.Draw(); }
            base.Draw();
        }
        /// <summary>
        /// Resets the event counter and state.
        /// </summary>
        public void ResetEventCounter()
        {
            effectCounter = 0;
            // Mark the effect as ongoing if not in normal state.
            if (state != HeroState.normal)
            {
                newEvent = false;
            }
        }
        // Abilities
        /// <summary>
        /// Called by every child class: check for cooldown, then use their ability as needed.
        /// </summary>
        public abstract Ability UseAbility(List<Wall> walls);
        protected virtual void StartCooldown()
        {
            offCooldown = false;
            cooldownTimer = 0;
        }
        /// <summary>
        /// This runs every frame. Once past the cooldown, the bar is reset on every later call.
        /// </summary>
        protected virtual void IncrementCooldown()
        {
            cooldownTimer++;
            cooldownBar.Update();
            if (cooldownTimer > cooldown)
            {
                offCooldown = true;
                cooldownBar.Reset();
            }
        }
        /// <summary>
        /// Example: Friction 0.1 keeps 90% of horizontal speed per call, but only after a normal
        /// jump.
        /// </summary>
        public void ApplyWindResistance()
        {
            if (normalJump)
            {
                this.VelocityX *= (1f - Friction);
            }
        }
        #endregion
    }
}
