/*
 * Base for slippery traps: a wall-shaped ability that falls under gravity, carries extra art
 * pieces with it, and expires after lifespan Update calls. Any touching hero of another player is
 * put into the oiled state. Update returns false once the trap has expired, and AbDraw draws the
 * trap and then its art in list order.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CalreRel
{
    public abstract class Slick : Wall, Ability
    {
        #region Protected
        protected float soundTimer;
        protected string soundPath;
        protected Vector2 oldCenter;
        protected List<XNACS1Primitive> childArt;
        protected int lifespan = 320; // 320 Frames
        protected float soundThreshold = 20f;
        #endregion
        #region Constructor
        public Slick()
        {
            childArt = new List<XNACS1Primitive>();
        }
        #endregion
        #region Methods
        public bool Update()
        {
            // Compensate for camera if it exists.
            if (this.Center != oldCenter)
            {
                // If something outside Update moved the trap since the last frame, every art piece
                // is shifted by the same offset so it stays attached.
                Vector2 toDelta = this.Center - oldCenter;
                for (int i = 0; i < childArt.Count; i++)
                {
                    childArt[i].Center += toDelta;
                }
            }
            // Decrement lifespan if not permanent.
            lifespan--;
            // Lifespan drops before the test, so the default 320 yields 320 true returns and the
            // 321st call returns false.
            if (lifespan < 0)
            {
                this.RemoveFromAutoDrawSet();
                return false;
            }
            // Update velocity.
            Vector2 newVelocity = Velocity;
            newVelocity.Y -= (WorldParams.Gravity * Maze2.CellHeight);
            if (newVelocity.Y < -1 * WorldParams.TermVelocity * Maze2.CellHeight)
            {
                newVelocity.Y = -1 * WorldParams.TermVelocity * Maze2.CellHeight;
            }
            Velocity = newVelocity;
            this.Center += Velocity;
            for (int i = 0; i < childArt.Count; i++)
            {
                childArt[i].Center += Velocity;
            }
            // Increment Sound
            soundTimer++;
            // Storing the post-move center means only moves made outside Update trigger the shift
            // at the top of the next call.
            oldCenter = this.Center;
            return true;
        }
        public void AbDraw()
        {
            this.Draw();
            for (int i = 0; i < childArt.Count; i++)
            {
                childArt[i].Draw();
            }
        }
        bool Ability.Collided(Hero other)
        {
            // For Players
            // Cannot collide with same player.
            if (playersAllowed == other.player)
            { // matching players
                return false;
            }
            // On contact the hero loses JumpAbility and her effect count restarts. Oiled also
            // blocks Jump and LongJump, so the effect lasts while she touches the slick and about
            // 60 frames after.
            if (other.Collided(this))
            { // Trapped
                // The frictionless nature of the hero causes her to slide past this.
                other.JumpAbility = false;
                // Reset her slow timer if not already slowed.
                other.ResetEventCounter();
                // Play sound if slowed by getting trapped.
                if (other.NewEffect)
                {
                    // NewEffect marks a fresh hit, so the cue plays at once. Otherwise it repeats
                    // only after soundThreshold frames, and only while the hero moves horizontally
                    // faster than WorldParams.Error.
                    XNACS1Base.PlayACue(soundPath);
                    soundTimer = 0f;
                }
                else if (soundTimer > soundThreshold && Math.Abs(other.VelocityX) > WorldParams.Error)
                {
                    XNACS1Base.PlayACue(soundPath);
                    soundTimer = 0f;
                }
                // Lower her speed.
                other.State = Hero.HeroState.oiled;
                return true;
            }
            return false;
        }
        bool Ability.Collided(Wall other)
        {
            return other.Collided(this);
        }
        bool Ability.Collided(Ability other)
        {
            // The cast requires every Ability implementor to also be an XNACS1Primitive; any other
            // type throws InvalidCastException.
            return ((XNACS1Primitive)other).Collided(this);
        }
        #endregion
        #region Properties
        public AbilityTypes Type { get { return AbilityTypes.slick; } }
        public Vector2 ArtCenter { get { return this.Center; } }
        #endregion
    }
}
