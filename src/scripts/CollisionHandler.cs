using System;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CalreRel
{
    /// <summary>
    /// Static collision responses. Each overload moves its arguments and sets their velocities
    /// directly.
    /// </summary>
    public class CollisionHandler
    {
        public static bool Collide(CircleWithMass c1, Ability ab)
        {
            // Only the moveable case returns its result. Slick and sticky are resolved but always
            // give false, and other types do nothing.
            switch (ab.Type)
            {
                case AbilityTypes.moveable:
                    // Throws InvalidCastException if c1 is not a Hero.
                    return Collide((Hero)c1, (MoveableWall)ab);
                case AbilityTypes.slick:
                    Collide(c1, (Slick)ab);
                    break;
                case AbilityTypes.sticky:
                    Collide(c1, (Sticky)ab);
                    break;
            }
            return false;
        }
        public static void Collide(Ability a1, Wall w)
        {
            // Every listed type is resolved as a wall-on-wall push, so each must derive from Wall.
            // Only a1 is moved.
            switch (a1.Type)
            {
                case AbilityTypes.moveable:
                    Collide((Wall)a1, (Wall)w);
                    break;
                case AbilityTypes.slick:
                    Collide((Wall)a1, (Wall)w);
                    break;
                case AbilityTypes.sticky:
                    Collide((Wall)a1, (Wall)w);
                    break;
                case AbilityTypes.stun:
                    Collide((Wall)a1, (Wall)w);
                    break;
            }
        }

        public static void Collide(Ability a1, Ability a2)
        {
            // Only moveable-against-moveable pairs interact; any other combination returns
            // unchanged.
            switch (a1.Type)
            {
                case AbilityTypes.moveable:
                    switch (a2.Type) //for abilities, default is that abilities ignore each other.
                    {
                        case AbilityTypes.moveable:
                            Collide((MoveableWall)a1, (MoveableWall)a2);
                            break;
                    }
                    break;
            }

        }

        //CircleWithMass meets CircleWithMass (SPHERE MEETS SPHERE)
        public static bool Collide(CircleWithMass c1, CircleWithMass c2)
        {
            // Centers must differ: at zero distance the direction cannot be normalized.
            Vector2 direction = c2.Center - c1.Center;
            float len = direction.Length();

            float overlap = c2.Radius + c1.Radius - len;

            direction.Normalize();

            // Each circle takes half the overlap regardless of mass. Radii 1 and 1 at distance 1.5
            // give an overlap of 0.5, so each moves 0.25.
            if (overlap > 0) //Revised collision response.
            {
                c1.Center -= overlap * .5f * direction;
                c2.Center += overlap * .5f * direction;
            }


            // about to resolve the collision
            // need normal & tangent relative to collision
            Vector2 tangent = new Vector2(direction.Y, -direction.X);
            tangent.Normalize();

            float OT1 = Vector2.Dot(c1.Velocity, tangent);
            float OT2 = Vector2.Dot(c2.Velocity, tangent);
            float ON1 = Vector2.Dot(c1.Velocity, direction);
            float ON2 = Vector2.Dot(c2.Velocity, direction);


            //but first return bool.
            bool massive = false;
            // Uses the incoming normal speeds, so the flag reflects the impact. The threshold is
            // CellHeight/32 (2 x 1/64).
            if (Math.Abs(ON1) > WorldParams.Governor * Maze2.CellHeight * 2 || Math.Abs(ON2) > WorldParams.Governor * Maze2.CellHeight * 2)
            {
                massive = true;
            }

            //Calculate velocity in the normal direction of the collision.
            float v1 = Formulas.V1R(c1.Mass, ON1, c2.Mass, ON2);
            // Both results use the same pre-collision ON1 and ON2, so neither velocity may be
            // written before both are computed.
            float v2 = Formulas.V2R(c1.Mass, ON1, c2.Mass, ON2);


            //"Vi" is the component of velocity normal to the collision,
            //calculated above as ON1 and ON2
            //"fri" is the coefficient of friction for material "i", based on reality ;)
            //"Oti" is the tangential component of velocity...
            c1.Velocity =
                v1 * direction * (c1.Elasticity * c2.Elasticity)
                + OT1 * tangent * MathHelper.Clamp((1 - (c1.Friction + c2.Friction)), 0, 1);
            // The normal part is scaled by the product of elasticities, and the tangential part by
            // 1 minus the summed frictions clamped to [0,1]. Frictions 0.2 and 0.3 keep 50%; a sum
            // of 1 or more removes it.
            c2.Velocity =
                v2 * direction * (c1.Elasticity * c2.Elasticity)
                + OT2 * tangent * MathHelper.Clamp((1 - (c1.Friction + c2.Friction)), 0, 1);

            return massive;
        }

        /// <summary>
        /// Treats each moveable wall as a circle of diameter Width, so Height plays no part.
        /// </summary>
        public static void Collide(MoveableWall t, MoveableWall w)
        {
            Vector2 direction = w.Center - t.Center;
            float len = direction.Length();

            float overlap = w.Width/2 + t.Width/2 - len;

            direction.Normalize();

            if (overlap > 0) //Revised collision response.
            {
                t.Center -= overlap * .5f * direction;
                w.Center += overlap * .5f * direction;
            }


            Vector2 tangent = new Vector2(direction.Y, -direction.X);

            float OT1 = Vector2.Dot(t.Velocity, tangent);
            float OT2 = Vector2.Dot(w.Velocity, tangent);
            float ON1 = Vector2.Dot(t.Velocity, direction);
            float ON2 = Vector2.Dot(w.Velocity, direction);

            float v1 = Formulas.V1R(t.Mass, ON1, w.Mass, ON2);
            float v2 = Formulas.V2R(t.Mass, ON1, w.Mass, ON2);

            t.Velocity =
                v1 * direction * (t.Elasticity * w.Elasticity)
                +OT1 * tangent * MathHelper.Clamp((1-(t.Friction+w.Friction)), 0, 1);

            w.Velocity =
                v2 * direction * (t.Elasticity * w.Elasticity)
                +OT2 * tangent * MathHelper.Clamp((1-(t.Friction+w.Friction)), 0, 1);
        }

        /// <summary>
        /// Pushes t out of w; w is never moved. Only a RotateAngle of exactly 90 counts as
        /// vertical.
        /// </summary>
        public static void Collide(Wall t, Wall w)
        {
            bool vertical = false;
            
            if (w.RotateAngle == 90)
            {
                vertical = true;
            }

            if (vertical)
            {

            // A vertical w lies rotated, so w.Height is its horizontal extent. Below its top plus
            // a third of t's height, t is pushed sideways; otherwise t is pushed vertically.
            if (t.CenterY < w.CenterY + (w.Width / 2 + t.Height / 3))
            {
                float len = t.CenterX - w.CenterX;

                if (Math.Abs(len) < (t.Width/2 + w.Height/2))
                {
                    t.CenterX = Math.Sign(len) * (t.Width/2 + w.Height/2) + w.CenterX;
                    // Returns right after the push, so vertical walls leave t's velocity
                    // untouched.
                    return;
                }
            }
            else
            {
                float len = t.CenterY - w.CenterY;
                if (Math.Abs(len) < (t.Height/2 + w.Width/2))
                {
                    t.CenterY = Math.Sign(len) * (t.Height/2+w.Width/2) + w.CenterY;
                    return;
                }
            }
            }
            else
            {
                float len = t.CenterY - w.CenterY;
                if (Math.Abs(len) < (t.Height/2 + w.Height/2))
                {
                    t.CenterY = Math.Sign(len) * (t.Height/2 + w.Height/2) + w.CenterY;
                }

                // acceleration (in this case: gravity) code
                if (Math.Abs(t.VelocityY) <= (WorldParams.Gravity*Maze2.CellHeight + WorldParams.Error))
                {
                    // Vertical speed within one gravity step is zeroed so a resting t does not
                    // keep bouncing from gravity alone.
                    t.VelocityY = 0;
                }

                if (Math.Abs(t.VelocityX) < float.Epsilon)
                {
                    t.VelocityX = 0;
                }

                //This is a little counter-intuitive but friction is added BEFORE bouncing for reasons of physics.
                t.VelocityX = t.VelocityX * (1 - (t.Friction+w.Friction));
                // Friction reduces horizontal speed and elasticity scales vertical speed; the
                // vertical direction itself is not reversed.
                t.VelocityY = t.VelocityY * (t.Elasticity * w.Elasticity);

                

            }


        }


        // MOVEABLE WALL COLLISION CODE

        public static bool Collide(Hero c, MoveableWall w)
        {
            // Returns true and plays "thunk" unless the contact is judged to be sliding or
            // resting.
            bool stop = true;
            bool horizontal = false;


            //In order to discern whether we are collidng along the narrow or wide face of the wall, we need
            // a frontDirection that pertains to the orientation of hero, and a perpendicular line running
            // through the center of the wall.
            Vector2 wallFrontDirection = w.FrontDirection;
            Vector2 wallSideDirection = c.Center - w.Center;


            // Signed distance of the hero from the wall center along the wall's axis.
            float wallHoriLength = Vector2.Dot(wallSideDirection, wallFrontDirection);


            //where wallHoriLength is the distance from the center of the wall to the nearest
            // point of perpedicular collision:
            Vector2 collisionPointPerp = w.Center + wallHoriLength * wallFrontDirection;

            //This is the direction from the perpendiclular point to the hero.
            Vector2 directionToHero = c.Center - collisionPointPerp;
            // Unit normal from the wall axis toward the hero.
            directionToHero.Normalize();

            //Each object's velocity along the direction of a perpendicular collision and along 
            // the direction of a transverse collision.
            float collisionAngleHeroTrans = Vector2.Dot(wallSideDirection, directionToHero);


            float dirAngleHeroPerp = Vector2.Dot(c.Velocity, wallFrontDirection);
            float dirAngleHeroTrans = Vector2.Dot(c.Velocity, directionToHero);

            float dirAngleWallPerp = Vector2.Dot(w.Velocity, wallFrontDirection);
            float dirAngleWallTrans = Vector2.Dot(w.Velocity, directionToHero);

            // A hero past the end of the face, or below the wall center, counts as an end hit.
            if (Math.Abs(wallHoriLength) > w.Width / 2 || c.CenterY < w.CenterY) //if hero is not "in line" with wall face.
            {
                horizontal = true; //"not facing" case.

                float effectiveWidth = c.Radius + w.Width / 2;

                // Snaps the hero to touch the end, radius plus half width along the axis, keeping
                // its offset from the axis.
                if (Math.Abs(wallHoriLength) < effectiveWidth)
                {
                    //this check is crucial, it upsets the "magnetic" knocking of hero object around 
                    // due to the wall width.
                    c.Center = w.Center + collisionAngleHeroTrans * directionToHero
                        + Math.Sign(wallHoriLength) * (effectiveWidth * wallFrontDirection); //Is this CORRECT SIGN?!
                }

            }
            else //if hero *is in line* with the wall face, i.e. if it shouldnt come out the side!
            {
                float effectiveHeight = c.Radius + w.Height / 2;

                //this is a small hack to avoid the hero from being trapped in the wall!
                if (Math.Abs(collisionAngleHeroTrans) < effectiveHeight)
                {
                    c.Center = collisionPointPerp + Math.Sign(collisionAngleHeroTrans) * (effectiveHeight * directionToHero);

                    //with this m.math, hero appears to always knock walls around!
                    dirAngleHeroTrans = dirAngleHeroTrans * -1;
                }

            }


            if (horizontal) //if we are colliding with the flat side of the wall.
            {
                // Axial speed within twice the hero's acceleration is treated as sliding, not
                // impact.
                if (Math.Abs(dirAngleHeroPerp) <= 2 * (c.Acceleration + WorldParams.Error)) //odd little check to make sure gravity still works.
                {
                    stop = false;
                }

                float heroTransMag_f = Formulas.V1R(c.Mass, dirAngleHeroPerp,
                                             w.Mass, dirAngleWallPerp);
                float wallTransMag_f = Formulas.V2R(c.Mass, dirAngleHeroPerp,
                                             w.Mass, dirAngleWallPerp);


                // The wall receives the exchanged axial speed; the normal parts of both are scaled
                // by 1 minus the summed frictions.
                c.Velocity = dirAngleHeroTrans * directionToHero * (1 - (w.Friction + c.Friction)) +
                                           heroTransMag_f * wallFrontDirection * (w.Elasticity * c.Elasticity);

                w.Velocity = dirAngleWallTrans * directionToHero * (1 - (w.Friction + c.Friction)) +
                                           wallTransMag_f * wallFrontDirection * (w.Elasticity * c.Elasticity);
            }
            else //if collided with the wall from the top! 
            //(NOTE: since walls are centered in, a collision can only occur from the top.)
            {
                // Normal speed within one gravity step means the hero rests on top: the speed is
                // stopped, the contact is not an impact, and jumping is allowed again.
                if (Math.Abs(dirAngleHeroTrans) <= (WorldParams.Gravity * Maze2.CellHeight +  WorldParams.Error))
                {
                    dirAngleHeroTrans = 0;
                    stop = false;

                    c.JumpAbility = true;
                }
                if (Math.Abs(dirAngleHeroPerp) < float.Epsilon)
                {
                    dirAngleHeroPerp = 0;
                    stop = false;
                }

                c.Velocity = dirAngleHeroPerp * wallFrontDirection * (1 - (w.Friction + c.Friction)) + 
                                           dirAngleHeroTrans * directionToHero * (w.Elasticity * c.Elasticity);
            }

            if(stop){
                XNACS1Base.PlayACue("thunk");
            }
            return stop;
        }


        //CircleWithMass and Wall (vertical, horizontal, or square?)
        public static bool Collide(CircleWithMass c, Wall w)
        {
            // Circle against a fixed wall, in three cases: taller than wide, rotated 90, and
            // everything else. The wall never moves.
            bool stop = true;
            bool horizontal = false;
            bool square = false;
            bool vert = false;
            bool edge = false;


            // Height greater than Width takes precedence over the rotation check.
            if (w.Height > w.Width)
            {
                vert = true;
            }
            else if (w.RotateAngle == 90) //our vertical wall case.
            {
                square = true;
            }

            //In order to discern whether we are collidng along the narrow or wide face of the wall, we need
            // a frontDirection that pertains to the orientation of hero, and a perpendicular line running
            // through the center of the wall.
            Vector2 wallFrontDirection;
            if (vert)
            {
                // Rotated 90 degrees so the axis runs along the wall's long side.
                wallFrontDirection = new Vector2(-1f * w.FrontDirection.Y, w.FrontDirection.X);
            }
            else { wallFrontDirection = w.FrontDirection; }
            
            
            Vector2 wallSideDirection = c.Center - w.Center;


            float wallHoriLength = Vector2.Dot(wallSideDirection, wallFrontDirection);


            //where wallHoriLength is the distance from the center of the wall to the nearest
            // point of perpedicular collision:
            Vector2 collisionPointPerp = w.Center + wallHoriLength * wallFrontDirection;

            //This is the direction from the perpendiclular point to the hero.
            Vector2 directionToHero = c.Center - collisionPointPerp;
            directionToHero.Normalize();

            //Each object's velocity along the direction of a perpendicular collision and along 
            // the direction of a transverse collision.
            float collisionAngleHeroTrans = Vector2.Dot(wallSideDirection, directionToHero);


            float dirAngleHeroPerp = Vector2.Dot(c.Velocity, wallFrontDirection);
            float dirAngleHeroTrans = Vector2.Dot(c.Velocity, directionToHero);


            if (vert) //if we're going up or down vertical walls
            {
                // A face hit needs the hero within half the wall width across the axis and within
                // CriticalMass of its radius along it; radius 1 gives 0.75.
                if (Math.Abs(collisionAngleHeroTrans) < w.Width / 2 && Math.Abs(wallHoriLength) < c.Radius * WorldParams.CriticalMass) //if hero is in line with wall face.
                {
                    // collided w/ "front of wall"
                    horizontal = true;
                    float effectiveHeight = c.Radius + w.Height / 2;

                    if (Math.Abs(wallHoriLength) < effectiveHeight)
                    {
                        c.Center = w.Center + collisionAngleHeroTrans * directionToHero
                            + Math.Sign(wallHoriLength) * (effectiveHeight * wallFrontDirection); //Is this CORRECT SIGN?!
                        dirAngleHeroPerp = dirAngleHeroPerp * -1;
                    }
                }
                else //collided w/ "side of wall"
                {
                    float effectiveHeight = c.Radius + w.Width / 2;
                if (Math.Abs(collisionAngleHeroTrans) < effectiveHeight)
                {
                    c.Center = collisionPointPerp + Math.Sign(collisionAngleHeroTrans) * (effectiveHeight * directionToHero);
                    dirAngleHeroTrans = dirAngleHeroTrans * -1;
                }
                }
            }
            else if (square) //vertical wall is "square", need same ol' collision code for it.
            {
                if (Math.Abs(wallHoriLength) > w.Width / 2) //if hero is not "in line" with wall face.
                {
                    horizontal = true; //"not facing" case.

                    float effectiveWidth = c.Radius + w.Width / 2;

                    if (Math.Abs(wallHoriLength) < effectiveWidth)
                    {
                        //this check is crucial, it upsets the "magnetic" knocking of hero object around 
                        // due to the wall width.
                        c.Center = w.Center + collisionAngleHeroTrans * directionToHero
                            + Math.Sign(wallHoriLength) * (effectiveWidth * wallFrontDirection); //Is this CORRECT SIGN?!
                        dirAngleHeroPerp = dirAngleHeroPerp * -1;
                    }

                }
                else // if hero is "in the line" of the wall face
                {
                    // The 1.05 factor leaves the hero 5% of its radius clear after the snap.
                    float effectiveHeight = 1.05f*c.Radius + w.Height / 2;
                
                    if (Math.Abs(collisionAngleHeroTrans) < effectiveHeight)
                    {
                        c.Center = collisionPointPerp + Math.Sign(collisionAngleHeroTrans) * (effectiveHeight * directionToHero);
                        dirAngleHeroTrans = dirAngleHeroTrans * -1;
                    }
                }
            }
            else{ //all other walls (general, horizontal, etc.)
                if (Math.Abs(wallHoriLength) > w.Width / 2) // if hero is near the end of the wall face
                {
                    //effectively, if we have hit the END of the wall...
                    if (Math.Abs(collisionAngleHeroTrans) < .9f*w.Height/2)
                    {
                        horizontal = true; //"not facing" case.

                        float effectiveWidth = 1.05f*c.Radius + w.Width / 2;

                        if (Math.Abs(wallHoriLength) < effectiveWidth)
                        {
                            //this check is crucial, it upsets the "magnetic" knocking of hero object around 
                            // due to the wall width.
                            c.Center = w.Center + collisionAngleHeroTrans * directionToHero
                                + Math.Sign(wallHoriLength) * (effectiveWidth * wallFrontDirection); //Is this CORRECT SIGN?!

                            //HACK!  This is used for grid-snapping only, to prevent the ball from flying off
                            // into the end of the wall when traveling along it (since they both have nearly
                            // the same center point, the check below is always "true" for some velocity).
                            if (c.CenterX > w.CenterX + .5f * w.Width)
                            {if (Math.Sign(dirAngleHeroPerp) == -1) { dirAngleHeroPerp *= -1; }}
                            else if (c.CenterX < w.CenterX - .5f * w.Width && Math.Sign(dirAngleHeroPerp) == 1)
                            { dirAngleHeroPerp *= -1; }
                        }
                    }
                    else //this is the special case where we have collided with the wall endpoints,
                        //not the peg but the termination of our wall.
                    {
                        // Corner hits skip the resting checks below, so they always return true.
                        edge = true;
                    }

                }
                else // if hero is "in the line" of the wall face
                {
                    float effectiveHeight = c.Radius + w.Height / 2;
                
                    if (Math.Abs(collisionAngleHeroTrans) < effectiveHeight)
                    {
                        c.Center = collisionPointPerp + Math.Sign(collisionAngleHeroTrans) * (effectiveHeight * directionToHero);
                        dirAngleHeroTrans = dirAngleHeroTrans * -1;
                    }
                }
            }

            if (horizontal) //if we are colliding with the flat side of the wall.
            {
                if (square) //if vertical wall is "square", need same ol' collision code for it.
                {
                    if (Math.Abs(dirAngleHeroPerp) <= (WorldParams.Gravity * Maze2.CellHeight + WorldParams.Error))
                    {
                        dirAngleHeroPerp = 0;
                        stop = false;
                    }
                    if (Math.Abs(dirAngleHeroTrans) < float.Epsilon)
                    {
                        dirAngleHeroTrans = 0;
                        stop = false;
                    }

                    c.Velocity = dirAngleHeroTrans * directionToHero * (1 - w.Friction - c.Friction)
                        + dirAngleHeroPerp * wallFrontDirection * (w.Elasticity * c.Elasticity);
                }
                else{ //all normal wall collisions!
                    // Axial speed within 2 x Governor x CellWidth is dropped and counts as
                    // sliding. Tangential speed is kept with no friction here.
                    if (Math.Abs(dirAngleHeroPerp) <= 2 * WorldParams.Governor * Maze2.CellWidth + WorldParams.Error) //odd little check to make sure governor runs.
                    {
                        dirAngleHeroPerp = 0;
                        stop = false;
                    }
                    if (Math.Abs(dirAngleHeroTrans) < float.Epsilon)
                    {
                        stop = false;
                    }
                    c.Velocity = dirAngleHeroTrans * directionToHero
                        + dirAngleHeroPerp * wallFrontDirection * (w.Elasticity * c.Elasticity);
                }
            }

            else //if collided with the wall from the top! 
            //(NOTE: since walls are centered in, a collision can only occur from the top.)
            {
                if (square) //square wall code (only happens for "square wall"!
                {
                    if (Math.Abs(dirAngleHeroTrans) <= (WorldParams.Governor * Maze2.CellWidth + WorldParams.Error))
                    {
                        dirAngleHeroTrans = 0;
                        stop = false;
                    }
                    if (Math.Abs(dirAngleHeroPerp) < float.Epsilon)
                    {
                        dirAngleHeroPerp = 0;
                        stop = false;
                    }

                    c.Velocity = dirAngleHeroPerp * wallFrontDirection
                        + dirAngleHeroTrans * directionToHero * (w.Elasticity * c.Elasticity);
                }
                else //normal wall code
                {
                    // Normal speed within one gravity step counts as resting but is not zeroed
                    // here.
                    if (Math.Abs(dirAngleHeroTrans) <= (WorldParams.Gravity * Maze2.CellHeight) 
                        && !edge)//odd little check to make sure gravity still works.
                    {
                        stop = false;
                    }
                    if (Math.Abs(dirAngleHeroPerp) < float.Epsilon && !edge)
                    {
                        dirAngleHeroPerp = 0;
                        stop = false;
                    }

                    c.Velocity = dirAngleHeroPerp * wallFrontDirection * (1 - (w.Friction + c.Friction)) 
                    + dirAngleHeroTrans * directionToHero * (w.Elasticity * c.Elasticity);
                }
                
            }
            // True means the contact counts as an impact rather than sliding or resting.
            return stop;
        }



        //CircleMeetsSlick
        public static void Collide(CircleWithMass c, Slick w)
        {
            // Hero over a slick. Axial speed keeps its full value with no friction, and no result
            // is returned.
            Vector2 wallFrontDirection = w.FrontDirection;
            Vector2 wallSideDirection = c.Center - w.Center;

            float wallHoriLength = Vector2.Dot(wallSideDirection, wallFrontDirection);

            //where wallHoriLength is the distance from the center of the wall to the nearest
            // point of perpedicular collision:
            Vector2 collisionPointPerp = w.Center + wallHoriLength * wallFrontDirection;

            //This is the direction from the perpendiclular point to the hero.
            Vector2 directionToHero = c.Center - collisionPointPerp;
            directionToHero.Normalize();

            //Each object's velocity along the direction of a perpendicular collision and along 
            // the direction of a transverse collision.
            float collisionAngleAbilityTrans = Vector2.Dot(wallSideDirection, directionToHero);

            float dirAngleHeroPerp = Vector2.Dot(c.Velocity, wallFrontDirection);
            float dirAngleHeroTrans = Vector2.Dot(c.Velocity, directionToHero);

            float effectiveHeight = c.Radius + w.Height / 2;

            if (Math.Abs(collisionAngleAbilityTrans) < effectiveHeight)
            {
                // collisionAngleAbilityTrans is a distance from the axis and never negative, so
                // the hero is always pushed to its own side without a sign term.
                c.Center = collisionPointPerp + (effectiveHeight * directionToHero);
                dirAngleHeroTrans = dirAngleHeroTrans * -1;
            }

            // Normal speed within one gravity step is zeroed so the hero rests on the slick.
            if (Math.Abs(dirAngleHeroTrans) <= (WorldParams.Gravity * Maze2.CellHeight + WorldParams.Error))
            {
                dirAngleHeroTrans = 0;
            }

            if (Math.Abs(dirAngleHeroPerp) < float.Epsilon)
            {
                dirAngleHeroPerp = 0;
            }

            c.Velocity = dirAngleHeroPerp * wallFrontDirection 
                + dirAngleHeroTrans * directionToHero * (w.Elasticity * c.Elasticity);

        }

        //A "sticky" wall.
        public static void Collide(CircleWithMass c, Sticky w)
        {
            // Same as the slick case, except axial speed is reduced by the summed frictions.
            Vector2 wallFrontDirection = w.FrontDirection;
            Vector2 wallSideDirection = c.Center - w.Center;


            float wallHoriLength = Vector2.Dot(wallSideDirection, wallFrontDirection);


            //where wallHoriLength is the distance from the center of the wall to the nearest
            // point of perpedicular collision:
            Vector2 collisionPointPerp = w.Center + wallHoriLength * wallFrontDirection;


            //This is the direction from the perpendiclular point to the hero.
            Vector2 directionToHero = c.Center - collisionPointPerp;
            directionToHero.Normalize();

            //Each object's velocity along the direction of a perpendicular collision and along 
            // the direction of a transverse collision.
            float collisionAngleAbilityTrans = Vector2.Dot(wallSideDirection, directionToHero);


            float dirAngleHeroPerp = Vector2.Dot(c.Velocity, wallFrontDirection);
            float dirAngleHeroTrans = Vector2.Dot(c.Velocity, directionToHero);


            float effectiveHeight = c.Radius + w.Height / 2;

            if (Math.Abs(collisionAngleAbilityTrans) < effectiveHeight)
            {
                c.Center = collisionPointPerp + (effectiveHeight * directionToHero);
                dirAngleHeroTrans = dirAngleHeroTrans * -1;
            }

            if (Math.Abs(dirAngleHeroTrans) <= (WorldParams.Gravity * Maze2.CellHeight + WorldParams.Error))
            {
                dirAngleHeroTrans = 0;
            }

            if (Math.Abs(dirAngleHeroPerp) < float.Epsilon)
            {
                dirAngleHeroPerp = 0;
            }

            c.Velocity = dirAngleHeroPerp * wallFrontDirection * (1 - (w.Friction + c.Friction)) 
                + dirAngleHeroTrans * directionToHero * (w.Elasticity * c.Elasticity);

            
            
        }
    }
}
