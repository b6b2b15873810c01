using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using XNACS1Lib;

namespace CalreRel
{
    public class Stun : Wall, Ability
    {
        protected float soundTimer;
        protected int lifespan = 320;
        protected string soundPath;
        protected float soundThreshold = 20f;
        protected Vector2 oldCenter;
        protected List<XNACS1Primitive> childArt;

        /// <summary>
        /// Default constructor
        /// </summary>
        public Stun()
        {
            childArt = new List<XNACS1Primitive>();
        }

        /// <summary>
        /// Update that makes the caveIn move in line with the world
        /// </summary>
        public bool Update()
        {
            // Center was moved from outside since the last update, so the child art is shifted by
            // the same amount to stay attached.
            if(Center != oldCenter)
            {
                Vector2 changeInCenter = Center - oldCenter;
                for(int x = 0; x < childArt.Count; x++)
                {
                    childArt[x].Center += changeInCenter; 
                }

            }
            // Starting at 320, Update returns false on its 321st call.
            lifespan--;
            if(lifespan < 0)
            {
                this.RemoveFromAutoDrawSet();
                return false;
            }
            Vector2 tempVelocity = this.Velocity;
            tempVelocity.Y -= WorldParams.Gravity * Maze2.CellHeight;
            // Downward speed is capped at the terminal velocity, scaled to cell height.
            if(tempVelocity.Y < -1f * WorldParams.TermVelocity * Maze2.CellHeight)
                tempVelocity.Y = -1f * WorldParams.TermVelocity * Maze2.CellHeight;
            this.Velocity = tempVelocity;
            this.Center += this.Velocity;
            for(int x = 0; x < childArt.Count; x++)
            {
                childArt[x].Center += this.Velocity;
            }
            soundTimer += 1;
            
            // Recorded after this frame's own movement, so next frame's difference in Center
            // catches only moves made from outside, which the child art must copy.
            oldCenter = Center;
            return true;
        }

        /// <summary>
        /// Draw function for ability
        /// </summary>
        public void AbDraw()
        {
            this.Draw();
            for(int x = 0; x < childArt.Count; x++)
            {
                childArt[x].Draw();
            }
        }

        /// <summary>
        /// Ability collision detector
        /// </summary>
        /// <returns>True if there is a collision</returns>
        bool Ability.Collided(Hero other)
        {
            if(this.playersAllowed == other.player)
            {
                return false;
            }
            if (other.Collided(this))
            {
                other.JumpAbility = false;
                other.ResetEventCounter();
                if (other.NewEffect)
                {
                    XNACS1Base.PlayACue(this.soundPath);
                    this.soundTimer = 0;
                }
                else
                {
                    // Without a new effect, the cue repeats only after more than soundThreshold
                    // updates and only while the hero moves sideways.
                    if (soundTimer > soundThreshold && Math.Abs(other.VelocityX) > WorldParams.Error)
                    {
                        XNACS1Base.PlayACue(this.soundPath);
                        this.soundTimer = 0;
                    }
                }
                other.State = Hero.HeroState.stunned;
                // Setting lifespan to zero consumes the stun, so the next Update decrements it to
                // -1, returns false and removes it from drawing.
                lifespan = 0;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Collision check against a wall
        /// </summary>
        /// <returns>True if there is a collision</returns>
        bool Ability.Collided(Wall other)
        {
            return other.Collided(this);
        }

        /// <summary>
        /// Collision check against another ability
        /// </summary>
        /// <returns>True if there is a collision</returns>
        bool Ability.Collided(Ability other)
        {
            // Every Ability passed here must be an XNACS1Primitive, or the cast throws.
            return ((XNACS1Primitive)other).Collided(this);
        }

        /// <summary>
        /// Getter for the Type of ability
        /// </summary>
        /// <returns>AbilityTypes.stun</returns>
        public AbilityTypes Type
        {
            get { return AbilityTypes.stun; }
        }

        /// <summary>
        /// Getter for the center of the art
        /// </summary>
        /// <returns>this.Center</returns>
        public Vector2 ArtCenter
        {
            get { return this.Center; }
        }
    }
}
