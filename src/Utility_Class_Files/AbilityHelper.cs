/*
 * Decides whether a hero has space to spawn an item beside it, either on the side it faces or
 * behind it, by scanning the given walls. Both methods use the same test with the sides swapped: a
 * wall blocks when it lies on that side, the hero's CenterY falls strictly inside the wall's
 * vertical span, and the gap between the wall's near face and the hero's edge is smaller than the
 * item's width. They return true as soon as no wall blocks, including when the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalreRel {
    public abstract class AbilityHelper {
        public static bool EnoughRoomBack(List<Wall> walls, Hero hero, float itemWidth) {
            Hero.HeroDirection direction = hero.GetFacing;
            switch (direction) {
                case Hero.HeroDirection.walkRight:
                case Hero.HeroDirection.idleRight:
                    //Check if any of the walls are behind the character, at the right height and not far from the item being spawned
                    for (int i = 0; i < walls.Count; i++) {
                        // Here the wall's Width serves as its vertical span and its Height as its
                        // horizontal one; the gap runs from the wall's right face to the hero's
                        // left edge, and the first matching wall ends the scan.
                        if (walls[i].LeftOf(hero) && hero.CenterY < walls[i].CenterY + (walls[i].Width / 2) && hero.CenterY > walls[i].CenterY - (walls[i].Width / 2) && Math.Abs(hero.CenterX - walls[i].CenterX - (walls[i].Height / 2 + hero.Radius)) < itemWidth) {
                            return false;
                        }
                    }
                    break;
                default: //Facing left
                    for (int i = 0; i < walls.Count; i++) {
                        if (walls[i].RightOf(hero) && hero.CenterY < walls[i].CenterY + (walls[i].Width / 2) && hero.CenterY > walls[i].CenterY - (walls[i].Width / 2) && Math.Abs(walls[i].CenterX - hero.CenterX - (walls[i].Height / 2 + hero.Radius)) < itemWidth) {
                            return false;
                        }
                    }
                    break;
            }
            return true;
        }

        public static bool EnoughRoomFront(List<Wall> walls, Hero hero, float itemWidth) {
            Hero.HeroDirection direction = hero.GetFacing;
            switch (direction)
            {
                case Hero.HeroDirection.walkRight:
                case Hero.HeroDirection.idleRight:
                    //Check if any of the walls are in front of the character, at the right height and not far from the force field being spawned
                    for (int i = 0; i < walls.Count; i++)
                    {
                        // Example: a wall with CenterX 60 and Height 4 against a hero with CenterX
                        // 50 and Radius 3 gives a gap of 60 - 50 - (2 + 3) = 5, so an item 4 wide
                        // fits but one 6 wide is refused.
                        if (walls[i].RightOf(hero) && hero.CenterY < walls[i].CenterY + walls[i].Width / 2 && hero.CenterY > walls[i].CenterY - walls[i].Width / 2 && Math.Abs(walls[i].CenterX - hero.CenterX - (walls[i].Height / 2 + hero.Radius)) < itemWidth)
                        {
                            return false;
                        }
                    }
                    break;
                default: //Facing left
                    for (int i = 0; i < walls.Count; i++)
                    {
                        if (walls[i].LeftOf(hero) && hero.CenterY < walls[i].CenterY + (walls[i].Width / 2) && hero.CenterY > walls[i].CenterY - (walls[i].Width / 2) && Math.Abs(hero.CenterX - walls[i].CenterX - (walls[i].Height / 2 + hero.Radius)) < itemWidth)
                        {
                            return false;
                        }
                    }
                    break;
            }

            return true;
        }
    }
}
