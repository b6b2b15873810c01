/*
 * Holds up to four optional walls of one maze cell and hands back whichever are set, in different
 * groupings, or recolors them for a player. Every query and the recolor skip unset sides, so a
 * cell with no walls gives empty lists, a null vertical wall and no color change.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CalreRel {
    class MazeCell2 {

        /// <summary>
        /// Each side stays null until assigned through its property, and null means that side has
        /// no wall.
        /// </summary>
        Wall north;
        Wall south;
        Wall east;
        Wall west;
        public Wall North {
            get { return north; }
            set { north = value; }
        }
        public Wall South {
            get { return south; }
            set { south = value; }
        }
        public Wall East {
            get { return east; }
            set { east = value; }
        }
        public Wall West {
            get { return west; }
            set { west = value; }
        }

        public MazeCell2() {

        }

        /// <summary>
        /// Builds a new list on each call in north, south, east, west order.
        /// </summary>
        public List<Wall> GetAllWalls() {
            List<Wall> allOurWalls = new List<Wall>();
            if (north != null) { allOurWalls.Add(north); }
            if (south != null) { allOurWalls.Add(south); }
            if (east != null) { allOurWalls.Add(east); }
            if (west != null) { allOurWalls.Add(west); }
            return allOurWalls;
        }

        /// <summary>
        /// Returns only the north and south walls, in that order.
        /// </summary>
        public List<Wall> GetFloorAndCeiling() {
            List<Wall> allOurWalls = new List<Wall>();
            if (north != null) { allOurWalls.Add(north); }
            if (south != null) { allOurWalls.Add(south); }
            return allOurWalls;
        }

        /// <summary>
        /// West is returned when both side walls exist, and east only when west is null.
        /// </summary>
        public Wall GetVertWall() {
            if (west != null) { return west; }
            if (east != null) { return east; }
            return null;
        }

        //changes all the walls in your cell to the right color
        public void ChangeAllWalls(WorldParams.PlayerID player) {
            if (north != null) { north.ChangeColor(player); }
            if (south != null) { south.ChangeColor(player); }
            if (east != null) { east.ChangeColor(player); }
            if (west != null) { west.ChangeColor(player); }
        }

    }
}
