/*
 * Checks Maze2's generated layout and its position queries. The maze rectangle is centred at (64,
 * 36) and is 118 by 66, so it spans x from 5 to 123 and y from 3 to 69. The tests read the private
 * cells, floorRemoval and usedWalls fields by reflection. A hole is a column whose cell has no
 * North wall. The tests check where holes fall and how far apart they are, that a pedestal stands
 * between neighbouring holes, and the cap on holes in each row. They also check cell lookup,
 * nearby walls, wrapping across the edges, and which players walls are given to.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using XNACS1Lib;
using Xunit;

namespace CalreRel.Tests
{
    public class MazeTests : GameTest
    {
        /// <summary>
        /// xUnit builds a new test object for each test, so every test starts from a new maze.
        /// </summary>
        private readonly Maze2 maze = new Maze2(new XNACS1Rectangle(new Vector2(64, 36), 118, 66));

        private List<int> Holes(List<MazeCell2> row)
        {
            return Enumerable.Range(0, row.Count).Where(col => row[col].North == null).ToList();
        }

        [Fact]
        public void FloorsHaveSpacedHolesAndPedestalsBetweenThem()
        {
            maze.GenerateMaze(8);
            List<List<MazeCell2>> cells = Field<List<List<MazeCell2>>>(maze, "cells");
            // Eight requested rows give 10 rows of cells, and there are two more columns of cells
            // than maze.Cols.
            Assert.Equal(10, cells.Count);
            int cols = cells[0].Count;
            Assert.Equal(maze.Cols + 2, cols);

            for (int row = 0; row < cells.Count - 2; row++)
            {
                List<int> holes = Holes(cells[row]);
                // Holes stay out of the two outer columns on each side, and the cell above a hole
                // has no South wall either.
                Assert.All(holes, col => Assert.InRange(col, 2, cols - 3));
                Assert.All(holes, col => Assert.Null(cells[row + 1][col].South));
                for (int i = 0; i + 1 < holes.Count; i++)
                {
                    Assert.True(holes[i + 1] - holes[i] > 1);
                    // Between two neighbouring holes, the row above must hold at least one wall
                    // turned 90 degrees.
                    IEnumerable<Wall> pedestals = Enumerable.Range(holes[i] + 1, holes[i + 1] - holes[i] - 1)
                        .SelectMany(col => new[] { cells[row + 1][col].East, cells[row + 1][col].West })
                        .Where(wall => wall != null);
                    Assert.Contains(pedestals, wall => wall.RotateAngle == 90);
                }
            }
            Assert.NotEmpty(Holes(cells[0]));
            // The holes in the bottom row of cells match those in the second row from the top.
            Assert.Equal(Holes(cells[0]), Holes(cells[cells.Count - 2]));
        }

        [Fact]
        public void EachRowTakesAsManyHolesAsItHasRoomFor()
        {
            for (int run = 0; run < 100; run++)
            {
                maze.GenerateMaze(6);
                List<List<MazeCell2>> cells = Field<List<List<MazeCell2>>>(maze, "cells");
                int cols = cells[0].Count;
                // This is the number of holes each row should get, cols times floorRemoval,
                // truncated.
                int perRow = (int)(cols * Field<float>(maze, "floorRemoval"));
                for (int row = 0; row < cells.Count - 2; row++)
                {
                    List<int> holes = Holes(cells[row]);
                    // These are columns 2 to cols - 3 that still have a floor and lie more than
                    // one column from every hole. In the third row from the top, the cell above
                    // must also have its North wall. A row with fewer holes than perRow must have
                    // none of these columns left.
                    IEnumerable<int> spacedFree = Enumerable.Range(2, cols - 4)
                        .Where(col => cells[row][col].South != null && (row != cells.Count - 3 || cells[row + 1][col].North != null))
                        .Where(col => holes.All(hole => System.Math.Abs(hole - col) > 1));
                    Assert.True(holes.Count == perRow || !spacedFree.Any());
                }
            }

            // A wide maze of three rows: a row whose only candidate is already taken gets no further hole
            Maze2 wide = new Maze2(new XNACS1Rectangle(new Vector2(64, 36), 75, 30));
            // This loop asserts nothing: it passes as long as generating a wide, three-row maze
            // never throws.
            for (int run = 0; run < 20; run++)
                wide.GenerateMaze(3);
        }

        [Fact]
        public void CellsAreFoundFromPositionsInsideTheMazeOnly()
        {
            maze.GenerateMaze(8);
            // The first point lies left of x = 5 and the second above y = 69, so both give null.
            Assert.Null(maze.GetCell(new Vector2(4, 10)));
            Assert.Null(maze.GetCell(new Vector2(20, 70)));
            // Pair compares by value, so a new pair can be the expected result. The point is two
            // and a half cells right of and half a cell up from the lower left, and it gives (1,
            // 3).
            Assert.Equal(new Pair<int, int>(1, 3), maze.GetCell(new Vector2(5 + 2.5f * Maze2.CellWidth, 3 + 0.5f * Maze2.CellHeight)));
            Assert.NotEmpty(maze.GetNearbyWalls(new Vector2(20, 20)));
            Assert.Empty(maze.GetNearbyWalls(new Vector2(1, 1)));
        }

        [Fact]
        public void LeavingOneSideEntersTheOther()
        {
            maze.GenerateMaze(8);
            Hero hero = new Worm(new Vector2(4, 20), WorldParams.PlayerID.redPlayer);
            maze.WrapBounds(hero);
            // A hero one unit past the left edge, at x 4, comes back one unit inside the right
            // edge, at 122. One unit below the bottom, at y 2, it comes back at 68, one unit
            // inside the top.
            Assert.Equal(new Vector2(122, 20), hero.Center);
            hero.Center = new Vector2(30, 2);
            maze.WrapBounds(hero);
            Assert.Equal(new Vector2(30, 68), hero.Center);

            Wall box = new Box(new Vector2(124, 20));
            maze.WrapBounds(box);
            // A box past the right edge comes back with its centre at the left edge plus its width
            // plus one.
            Assert.Equal(5 + box.Width + 1, box.CenterX);
        }

        [Fact]
        public void WallsChangeOwnerAmongThePlayersOnly()
        {
            // The player count is a private static field of Labyrinth, so it is set through
            // reflection before the walls are assigned.
            SetNumPlayers(2);
            maze.GenerateMaze(8);
            maze.Update();
            List<WorldParams.PlayerID> owners = Field<List<Wall>>(maze, "usedWalls").Select(wall => wall.playersAllowed).ToList();
            Assert.Contains(WorldParams.PlayerID.redPlayer, owners);
            Assert.Contains(WorldParams.PlayerID.greenPlayer, owners);
            Assert.All(owners, owner => Assert.True(owner <= WorldParams.PlayerID.greenPlayer || owner == WorldParams.PlayerID.noPlayers));
            // The cap uses integer division: two walls for every eight cells of Rows times Cols,
            // rounded down.
            Assert.True(owners.Count(owner => owner == WorldParams.PlayerID.redPlayer) <= 2 * (maze.Rows * maze.Cols / 8));
        }
    }
}
