using System.Collections.Generic;
using System;
namespace CalreRel
{
	public class Maze2
	{
		private int rows,cols;
		/// <summary>
		/// These are shared by every instance and by Hero, so the last GenerateMaze or Rows
		/// assignment sets the size everywhere. They must be set before any Hero is constructed.
		/// </summary>
		private static float cellWidth=1, cellHeight=1; // must be static for abstract functions to work
		private float wallThickness;
		
		private XNACS1Lib.XNACS1Rectangle bounds;
		private List<Wall> usedWalls, freeWalls;
		/// <summary>
		/// Example: with 16 columns plus the 2 border columns, floor(18 * 0.25) = 4 holes are tried
		/// per row.
		/// </summary>
		private float floorRemoval = .25f; //This determins what percentage of the floor above each row is filled with holes at maze generation (NOT the amount of the floor that is destroyed by worm attacks

		private List<List<MazeCell2>> cells;
		
		private int clock;
		private int timer;
		private int timerBase=400, timerRange= 240;
		
		public Maze2(XNACS1Lib.XNACS1Rectangle bounds)
		{
			this.bounds = bounds;
			usedWalls = new List<Wall>();
			freeWalls = new List<Wall>();
			cells = new List<List<MazeCell2>>();
			timer = timerBase+timerRange;
		}
		
		public int Rows 
		{
			get {
				return rows-2; //This -2 is to counter the +2 (need this since walls are PLACED on the border--not enclosed by it)
			}
			// Example: bounds 100 x 75 and value 12 give cellHeight 6.25, cols floor(100/75*12) =
			// 16, cellWidth 6.25, and stored rows 14 and cols 18. The getters report 12 and 16.
			set {
				rows = value;
				cellHeight = bounds.Height/ rows;
				cols = (int) Math.Floor(bounds.Width/bounds.Height * value);
				cellWidth = bounds.Width / cols;
				cols += 2; // This is such that there are additional cells created to add walls to the left middle and right bounds
				rows+=2;
				wallThickness = cellHeight/12;
			}
		}
		
		public int Cols
		{
			get {
				return cols - 2;
			}
		}
		public static float CellWidth //this is the distance between cell starting points-- NOT the width of the actual cell!
		{
			get {
				return cellWidth;
			}
		}
		public static float CellHeight //this is the distance between cell starting points-- NOT the height of the actual cell!
		{
			get {
				return cellHeight;
			}
		}

		/// <summary>
		/// Columns follow only from numRows and the fixed bounds, so an unchanged row count means
		/// the existing cell grid can be reused.
		/// </summary>
		public void GenerateMaze(int numRows)
		{
			rows = numRows + 2;
			cellHeight = bounds.Height / numRows; // A row is even height
			cols = (int)Math.Floor(bounds.Width/bounds.Height * numRows); // we want cols to match the width per the aspect ratio (should be 4:3, or 1.333, which is close to the math of 16:9, or 1.7778)
			cellWidth = bounds.Width / cols; //verifying that cell width matches height, which it should in this conditional statement-- should be square
			cols += 2; // This is such that there are additional cells created to add walls to the left middle and right bounds
			wallThickness = cellHeight / 12;


			if(cells.Count == 0 )
			{ //we now have the appropriate rows and columns count to create our crrent level
				CreateCells();
			}
			else if(cells.Count != rows)
			{
				RemoveMaze(); // This is called because we are coming down from a higher row level, and we will destroy everything that currently exists
				CreateCells(); //Once those cells are destroyed, we can now create more
			}
			PopulateCells(); // This populates cells and reuses walls that were unused (from previous level)

			int[] selected = new int[(int)Math.Floor(cols * floorRemoval)]; //This creates the number of cells all in a given row to have the floor above them removed
			List<Pair<int, int>> floors = new List<Pair<int,int>>(); // This holds the begin and end points of pedestals that need floors built between them
			for(int i = 0; i< rows-2; i++) //We do rows -2 because we will handle the top floor seperately
			{
				// Zero is the "no hole" marker in selected. Candidates start at column 2, so zero
				// is never a real choice.
				Array.Clear(selected, 0, selected.Length); // Holes from the row below must not be checked against this row's
				for(int j = 0; j < selected.Length; j++) // Populates all floor holes for the floor above the current row
				{
					List<int> potCells = new List<int>(); // Contains all possible cell indicies to select from + any already selected for this instance 
					int index;
					for (index = 2; index < cols-2; index++)
					{
						if(cells[i][index].South != null)
						{ // All floor to ceiling walls are placed along the left indent of the cell-- hence we only want to check the index here; we also want to make sure the floor remains at both ends, so we do not add floor holes for the first bit right after the outer boundary.
							// On the last row this loop handles, a hole is only allowed where the
							// top row still has its North wall.
							if(i!= rows -3 || cells[i+1][index].North != null)
							{// This condition prevents a tile at the top of a level from being floorless in order to prevent a gynormous hole
								potCells.Add (index);
							}
						}
					}
					int rand = potCells[ XNACS1Lib.XNACS1Base.RandomInt(0, potCells.Count)]; //selects a random index from the available cells
					potCells.Remove(rand);
					bool isGood = ValidateFloorChoice(rand, ref selected);
					while (!isGood && potCells.Count > 0)
					{ //This continues to randomly choose until a valid random is found;
						rand = potCells[ XNACS1Lib.XNACS1Base.RandomInt(0, potCells.Count)]; //selects a random index from the available cells
						potCells.Remove(rand);
						isGood = ValidateFloorChoice(rand, ref selected);
						// When every candidate is rejected, zero is stored so this hole slot is
						// skipped.
						if(potCells.Count == 0 && !isGood)
						{ // This handles the edge case that we are out of cells to choose from;
							rand = 0;
							isGood = true;
							// we simply want to know to skip this row here since it is full
						}
					}
					selected[j] = isGood ? rand : 0;
				}
				// Sorting puts the zeros first. Each nonzero entry is then followed by the next
				// hole to its right, which the pairing loop below relies on.
				Sort (ref selected); //sorts in ascending order
				for(int j = 0; j < selected.Length; j++) // Populates all floor holes for the floor above the current row
				{
					if(selected[j] != 0) {
						FreeUpWall(cells[i][selected[j]].North);
						cells[i][selected[j]].North = null;
						FreeUpWall(cells[i+1][selected[j]].South);
						cells[i+1][selected[j]].South = null;
						// Holes in the bottom boundary are mirrored into the top boundary at the
						// same column. A hero that drops out the bottom is moved to the top by
						// WrapBounds, and this gives it a matching gap to come through.
						if(i == 0)
						{
							FreeUpWall(cells[rows-2][selected[j]].North);
							cells[rows-2][selected[j]].North = null;
							FreeUpWall(cells[rows-1][selected[j]].South);
							cells[rows-1][selected[j]].South = null;
						}
						// The vertical wall left in this cell by the previous row's pedestal is
						// raised by one wall thickness and lengthened by two. It is rotated 90
						// degrees, so Width is its vertical length. This closes the space where
						// the removed floor walls used to be.
						if(cells[i][selected[j]].East != null  && cells[i][selected[j]].North == null)
						{
							cells[i][selected[j]].East.CenterY += wallThickness;
							cells[i][selected[j]].East.Width += 2*wallThickness;
						}
						else if(cells[i][selected[j]].West != null  && cells[i][selected[j]].North == null)
						{
							cells[i][selected[j]].West.CenterY += wallThickness;
							cells[i][selected[j]].West.Width += 2*wallThickness;
						}
					}
				}
				for(int j = 0; j < selected.Length-1; j++)
				{ //This selects a pair of floor cut outs
					if(selected[j] != 0)
					{
						floors.Add(new Pair<int, int>(selected[j], selected[j+1])); //In retrospect this becomes moot as the next iteration is always larger than the current iteration.  I'll leave it in as I believe it is easier for future developers to look at this and understand the intent
					}
				}
				for(int j = 0; j < floors.Count; j++)
				{ // This is the real placement of the floors in each row
					// The pedestal column lies strictly between two neighbouring holes. For
					// example, holes at 3 and 7 give an indent from 4 upward, bounded by 7.
					int floorIndent = XNACS1Lib.XNACS1Base.RandomInt(floors[j].First+1, floors[j].Second);
					// Zero moves the pedestal to the cell's east edge; any other value keeps it on
					// the west edge.
					int floorWidth = XNACS1Lib.XNACS1Base.RandomInt(0,2);
					Wall floor = GetWall();
					// The wall sits at the left edge of cell column floorIndent, centred
					// vertically in row i+1. The minus one cell offset places row 0 and column 0
					// outside bounds.
					floor.Center = new Microsoft.Xna.Framework.Vector2(floorIndent*cellWidth + 1.005f*wallThickness, (i+1.5f)*cellHeight) + (bounds.LowerLeft-new Microsoft.Xna.Framework.Vector2(cellWidth, cellHeight));
					floor.Width = cellHeight - 2*wallThickness; // This makes it cover the full bounds of the cell minus the height of two walls (the width is 2 wall heights plus twe width of a vertical wall segment)
					floor.Height = 2*wallThickness;
					floor.RotateAngle = 90;
					if(floorWidth == 0)
					{
						floor.CenterX += cellWidth - 1.995f*wallThickness;
						cells[i+1][floorIndent].East = floor;//We do not need to see what is in this cell currently as we have already trailed this code earlier
					}
					else
					{
						cells[i+1][floorIndent].West = floor;
					}
				}
				floors.Clear(); // Always use this if you use it in a iterative function
			}
			// This pass handles the top row, whose holes were cut in the i == 0 iteration. It
			// stretches the vertical walls there the same way.
			for(int i = 0; i< cells[rows-2].Count; i++)
			{ // This is the placement of the floor for the top row
				if(cells[rows-2][i].East != null  && cells[rows-2][i].North == null)
				{
					cells[rows-2][i].East.CenterY += wallThickness;
					cells[rows-2][i].East.Width += 2*wallThickness;
				}
				else if(cells[rows-2][i].West != null  && cells[rows-2][i].North == null)
				{
					cells[rows-2][i].West.CenterY += wallThickness;
					cells[rows-2][i].West.Width += 2*wallThickness;
				}
			}
			// Setting clock to timer makes the next Update recolour walls straight away for the
			// new maze.
			clock = timer;
		}
		
		private void Sort(ref int[] numbers)
		{
			for(int p=0; p<numbers.Length; p++)
			{
				for(int o=(p+1); o<numbers.Length; o++)
				{
					if (numbers[p]>numbers[o])            
					{  
						int x = numbers[o];  
						numbers[o] = numbers[p];  
						numbers[p] = x;  
					}       
				}
			}
		}
		
		private bool ValidateFloorChoice(int rand, ref int[] selected)
		{
			for(int i = 0; i< selected.Length; i++)
			{
				// Holes may not share or neighbour a column, so at least one floor cell separates
				// any two holes. That gap is what gives RandomInt at the floor-placement step a
				// non-empty range between two consecutive holes.
				if(rand == selected[i] || rand-1 == selected[i] || rand+1 == selected[i])
				{ // This check ensures that there is not a chance that the floor could be completely blocked by two adjacent tiles
					return false;
				}
				if (rand == 1) 
				{ // This makes sure that the left bound does not get blocked by a floor
					return false;
				}
				if ( rand > cols-3)
				{ // This makes sure that the right bound does not get blocked off
					return false;
				}
			}
			return true; //This indicates that our random is acceptable
		}
		
		/// <summary>
		/// Every used wall is hidden and returned to the pool. Cells are cleared so that
		/// CreateCells builds a grid of the new size.
		/// </summary>
		public void RemoveMaze()
		{ // We need to remove all walls in used walls and put them back in the free walls pool (availble for reposition)
			for(int i=usedWalls.Count-1; i>=0; i--)
			{ // Since we are taking away the elements in the list we are iteratin over, we need to start from the end
				usedWalls[i].RemoveFromAutoDrawSet();
				freeWalls.Add(usedWalls[i]);
			}
			usedWalls.Clear();
			cells.Clear(); // This list contained a list of walls within each cell-- since we are removing them all, this is no longer needed.  Also, the new rows and cols will require a new set of cells to be created
		}
		private void CreateCells()
		{
			for(int r=0; r < rows; r++)
			{ //creates each row 
				cells.Add(new List<MazeCell2>());
				for (int c=0; c < cols; c++)
				{ // creates each cell in a row
					cells[r].Add(new MazeCell2());
				}
			}
		}
		/// <summary>
		/// After this pass every cell owns its own North and South wall and has no East or West
		/// wall. The boundary between row r and row r+1 is therefore a double wall: row r's North
		/// sits half a thickness below the line and row r+1's South half a thickness above it. A
		/// floor hole must remove both.
		/// </summary>
		private void PopulateCells()
		{
			Wall wall;
			for(int r=0; r < rows; r++)
			{ // for loop for the rows
				for (int c=0; c < cols; c++)
				{ // for loop for the cells of each row
					if(cells[r][c].North == null)
					{ // create a wall on north part and adjust appearances accordingly
						wall = GetWall();
						// Horizontal walls are centred in column c. The shift by one cell puts
						// border row 0 and column 0 just outside bounds.
						wall.Center = new Microsoft.Xna.Framework.Vector2((c+.5f) * cellWidth, ((r+1f) * cellHeight - 0.5f * wallThickness)) + (bounds.LowerLeft - new Microsoft.Xna.Framework.Vector2(cellWidth, cellHeight));
						wall.Width = cellWidth;
						wall.Height = wallThickness;
						wall.RotateAngle = 0;
						cells[r][c].North = wall;
					}
					if(cells[r][c].South == null)
					{ // create a wall on south part and adjust appearances accordingly
						wall = GetWall();
						wall.Center = new Microsoft.Xna.Framework.Vector2((c+.5f) * cellWidth, r * cellHeight + 0.5f*wallThickness)  + (bounds.LowerLeft - new Microsoft.Xna.Framework.Vector2(cellWidth, cellHeight));
						wall.Width = cellWidth;
						wall.Height = wallThickness;
						wall.RotateAngle = 0;
						cells[r][c].South = wall;
					}
					if(cells[r][c].East != null)
					{//Destroy the east wall
						wall = cells[r][c].East;
						cells[r][c].East = null;
						FreeUpWall(wall);
					}
					if(cells[r][c].West != null)
					{//Destroy the west wall
						wall = cells[r][c].West;
						cells[r][c].West = null;
						FreeUpWall(wall);
					}
				}
			}
		}
		
		/// <summary>
		/// A wall always comes back hidden from auto draw and registered in usedWalls. The caller
		/// sets its geometry, and Draw or Show makes it visible.
		/// </summary>
		private Wall GetWall()
		{
			Wall toReturn;
			if(freeWalls.Count != 0)
			{
				toReturn = freeWalls[0];
				freeWalls.RemoveAt(0);
				toReturn.RemoveFromAutoDrawSet();
				usedWalls.Add(toReturn);
				return toReturn;
			}
			//else we must create a new wall
			toReturn = new Wall();
			toReturn.RemoveFromAutoDrawSet();
			usedWalls.Add(toReturn);
			return toReturn;
		}
		/// <summary>
		/// List.Remove drops only the first match and does nothing if the wall is absent.
		/// </summary>
		private void FreeUpWall(Wall wall)
		{
			wall.RemoveFromAutoDrawSet();
			usedWalls.Remove(wall);
			freeWalls.Add(wall);
		}

		// Get the walls in the cell at the given position and in the cells directly above, below, left and right of it.  This makes and returns a list that contains all of them.
		public List<Wall> GetNearbyWalls(Microsoft.Xna.Framework.Vector2 position)
		{
			Pair<int, int> index = GetCell(position);
			List<Wall> nearbyWalls = new List<Wall>();
			if(index == null)
			{
				return nearbyWalls;
			}
			// All checks below are to grab all values only if they exist
			nearbyWalls.AddRange(cells[index.First][index.Second].GetAllWalls());
			if(index.First+1 < cells.Count)
			{
				nearbyWalls.AddRange(cells[index.First+1][index.Second].GetAllWalls());
			}
			if(index.First-1 >= 0)
			{
				nearbyWalls.AddRange(cells[index.First-1][index.Second].GetAllWalls());
			}
			if(index.Second+1 < cells[index.First].Count)
			{
				nearbyWalls.AddRange(cells[index.First][index.Second+1].GetAllWalls());
			}
			if(index.Second-1 >= 0)
			{
				nearbyWalls.AddRange(cells[index.First][index.Second-1].GetAllWalls());
			}
				
			return nearbyWalls;
		}
		public List<Wall> GetNearbyVertWalls(Microsoft.Xna.Framework.Vector2 position)
		{
			Pair<int, int> index = GetCell(position);
			List<Wall> nearbyWalls = new List<Wall>();
			if(index == null)
			{
				return nearbyWalls;
			}
			
			// The 3x3 block is walked downward from row+1 and col+1. An index one past the end is
			// pulled back onto the last row or column.
			for(int r=index.First+1; r >= index.First-1 && r >= 0; r--)
			{
				if(r >= cells.Count)
				{
					r--;
				}
				for(int c=index.Second+1; c >= index.Second-1 && c >=0; c--)
				{
					if(c >= cells[r].Count)
					{
						c--;
					}
					Wall wallcheck = cells[r][c].GetVertWall();
					if(wallcheck != null)
					{
						nearbyWalls.Add(wallcheck);
					}
				}
			}
			
			return nearbyWalls;
		}
		
		/// <summary>
		/// Returns (row, column) with one added to each, because index 0 is the border cell outside
		/// bounds. Example with WorldMin at the origin and cellWidth = cellHeight = 6.25: an offset
		/// of (10, 3) from LowerLeft gives row 1, column 2. Out-of-bounds positions return null.
		/// </summary>
		public Pair<int, int> GetCell(Microsoft.Xna.Framework.Vector2 position)
		{
			// First see if we are actually in bounds; return null if not
			if(position.X < bounds.LowerLeft.X || position.Y < bounds.LowerLeft.Y || position.X > bounds.LowerLeft.X+bounds.Width || position.Y > bounds.LowerLeft.Y+bounds.Height)
			{
				return null;
			}
			position -= bounds.LowerLeft;
			position -= XNACS1Lib.XNACS1Base.World.WorldMin; // This is because WorldMin is not at (0,0) -- it is a percentage fo the full screen,and is fixed at some aspect ratio. 
			position.X /= cellWidth;
			position.X +=1;
			position.Y /= cellHeight;
			position.Y +=1;
			return new Pair<int, int>((int)position.Y, (int)position.X);
		}
		
		public void Hide()
		{
			for(int i=0; i < usedWalls.Count; i++)
			{
				usedWalls[i].RemoveFromAutoDrawSet();
			}
		}
		public void Show()
		{
			for(int i=0; i < usedWalls.Count; i++)
			{
				usedWalls[i].AddToAutoDrawSet();
			}
		}
		/// <summary>
		/// Only one axis is corrected per call, because the checks are chained with else-if. The
		/// hero lands one unit inside the opposite edge.
		/// </summary>
		public void WrapBounds(Hero hero)
		{ //This should be used after any movement has been computed
			//We check the hero here to make sure that it remains within the bounds and correct it if necessary
			if(hero.CenterX < bounds.LowerLeft.X)
			{// If the default is to the left side of the boundary
				hero.CenterX =bounds.LowerLeft.X + bounds.Width - 1;
			}
			else if(hero.CenterX > bounds.LowerLeft.X + bounds.Width)
			{//if the default is to the right side of the boundary
				hero.CenterX = bounds.LowerLeft.X +1;
			}
			else if(hero.CenterY < bounds.LowerLeft.Y)
			{//If the default is below the boundary
				hero.CenterY = bounds.LowerLeft.Y + bounds.Height - 1;
			}
			else if(hero.CenterY > bounds.LowerLeft.Y + bounds.Height)
			{//If the default is above the boundary
				hero.CenterY = bounds.LowerLeft.Y + 1;
			}
		}
		public void WrapBounds(XNACS1Lib.XNACS1Rectangle box)
		{ //This should be used after any movement has been computed with a rectangle based object (such as the box) There is an extra check for width as the center must take into account larger or smaller objects
			// Horizontal wraps place the rectangle a full width plus one unit inside the opposite
			// edge.
			if(box.CenterX < bounds.LowerLeft.X)
			{// If the default is to the left side of the boundary
				box.CenterX =bounds.LowerLeft.X + bounds.Width - box.Width - 1;
			}
			else if(box.CenterX > bounds.LowerLeft.X + bounds.Width)
			{//if the default is to the right side of the boundary
				box.CenterX = bounds.LowerLeft.X + box.Width + 1;
			}
			else if(box.CenterY < bounds.LowerLeft.Y)
			{//If the default is below the boundary
				box.CenterY = bounds.LowerLeft.Y + bounds.Height - 1;
			}
			else if(box.CenterY > bounds.LowerLeft.Y + bounds.Height)
			{//If the default is above the boundary
				box.CenterY = bounds.LowerLeft.Y + 1;
			}
		}
		public void WrapBounds(XNACS1Lib.XNACS1Circle circle)
		{ //This should be used after any movement has been computed with a circlular based object. There is an extra check for width as the center must take into account larger or smaller objects
			if(circle.CenterX < bounds.LowerLeft.X)
			{// If the default is to the left side of the boundary
				circle.CenterX =bounds.LowerLeft.X + bounds.Width - 2*circle.Radius - 1;
			}
			else if(circle.CenterX > bounds.LowerLeft.X + bounds.Width)
			{//if the default is to the right side of the boundary
				circle.CenterX = bounds.LowerLeft.X + 1 + 2* circle.Radius;
			}
			else if(circle.CenterY < bounds.LowerLeft.Y)
			{//If the default is below the boundary
				circle.CenterY = bounds.LowerLeft.Y + bounds.Height - 1;
			}
			else if(circle.CenterY > bounds.LowerLeft.Y + bounds.Height)
			{//If the default is above the boundary
				circle.CenterY = bounds.LowerLeft.Y + 1;
			}
		}

		/// <summary>
		/// Every timer frames all walls are reset to uncoloured and redistributed among players.
		/// Otherwise the frame counter just advances.
		/// </summary>
		public void Update()
		{
			if(clock >= timer)
			{
				int index;
				for(index =0; index < usedWalls.Count; index++)
				{ 
					usedWalls[index].ChangeColor(WorldParams.PlayerID.noPlayers);
				}
				// The extra last slot holds the total across all players.
				int[] wallCounts = new int[Labyrinth.getNumPlayers() + 1];
				List <Pair<Pair<int, int>, int>> cellPlayerPairs = new List<Pair<Pair<int, int>, int>>();

				for (int r = 1; r < rows - 1; r++)
				{
					for (int c = 2; c < cols-2; c++)
					{
						for(int p = 0; p < Labyrinth.getNumPlayers(); p++)
						{ // Just like there exist NumPlayers -1 indicies in powers, i just know that the max value for PlayerID is NumPlayers - 1;
							cellPlayerPairs.Add (new Pair<Pair<int, int>, int>(new Pair<int, int>(r,c), p));
						}
					}
				}
				// Example with Rows 12, Cols 16 and 4 players: 192/8 = 24 in integer division,
				// each player may hold 24 * (2/4) = 12 walls, and the total cap is 48. The loop
				// also stops once no (cell, player) pairs remain.
				while(wallCounts[Labyrinth.getNumPlayers()] < Labyrinth.getNumPlayers() * ((Rows*Cols/8)*(2/(float)Labyrinth.getNumPlayers())) 
				      && cellPlayerPairs.Count > 0)
				{ // we choose a player first so that no one player can take up all the walls, we make sure that none of the possible selections can have more than 1/4 of all walls currently on the screen also accounting for the number of players. (4 players means each gets 1/2 of 1/4 of walls on screen)
					    int rand = XNACS1Lib.XNACS1Base.RandomInt(0, cellPlayerPairs.Count);
					    Pair<Pair<int, int>, int> currentPair = cellPlayerPairs[rand];
						if(!AttemptChangeWall(currentPair.First.First, currentPair.First.Second, currentPair.Second, wallCounts))
					    { //If this returns false, the player is not allowed to place a wall/floor blocker in that location, we remove it from our check and continue
						cellPlayerPairs.Remove(currentPair);
					    }
				}
				clock = 0;
				timer = timerBase + XNACS1Lib.XNACS1Base.RandomInt(0, timerRange);
			}
			else
			{
				clock++;
			}
		}
		
		// Called if the timer for wall changing is called..this is where they attempt to place a wall or floor and accepts or rejects relative to nearbyness to another player wall
		private bool AttemptChangeWall(int row, int col, int player, int[] WallCounts)
		{ 
			// We start by making sure that we do not have too many walls ourselve which may cause the target to run out of space/time
			if( WallCounts[player] >= (Rows*Cols/8)*(2/ (float)Labyrinth.getNumPlayers()))
				{ // This is a bit confusing.  Rows and Cols are the actual dimensions of the maze (plus 2 for the boundary walls excess)
				       // we are finding 1/4th of the number of walls on screen and then multiplying this by an amount proportional to the number of players
				        // 1/8 of all cells * (2/numplayers) == 8 players would mean it is (1/8)*1/4 of all cells since div 2* (2/8 = 1/4)
				return false;
				}
			// Now attempt a wall
			float rand = XNACS1Lib.XNACS1Base.RandomFloat();
			// About one attempt in ten tries a vertical floor blocker. East is used when present
			// and West only when East is null.
			if(rand < 0.1f)
			{  //Determines if we will attempt a floor blocker
				if(cells[row][col].East != null)
				{ // There is a wall here, means no floor, no need to move up, just adjust the bottom of indentation
					if(cells[row][col].East.playersAllowed == WorldParams.PlayerID.noPlayers)
					{ //This is a wall that has not already been manipulated this round
						cells[row][col].East.ChangeColor((WorldParams.PlayerID)player);
						WallCounts[player]++;
						WallCounts[WallCounts.Length-1]++; //The last index contains the total number of walls across all players;
						return true;	
					}
				}
				else if(cells[row][col].West != null)
				{
					if(cells[row][col].West.playersAllowed == WorldParams.PlayerID.noPlayers)
					{ //This is a wall that has not already been manipulated this round
						cells[row][col].West.ChangeColor((WorldParams.PlayerID)player);
						WallCounts[player]++;
						WallCounts[WallCounts.Length-1]++; //The last index contains the total number of walls across all players;
						return true;	
					}
				}
			} //Here we are not checking for respective players.  Design Decision: Let them block each other if they feel the affect is necessary!
			else if(cells[row][col].South != null && row != 1 && cells[row][col].North != null && cells[row][col].North.playersAllowed != (WorldParams.PlayerID)player && cells[row-1][col].South != null && cells[row-1][col].South.playersAllowed != (WorldParams.PlayerID)player
			        && (cells[row][col-1].South == null || cells[row][col-1].South.playersAllowed != (WorldParams.PlayerID)player)
			        && (cells[row][col+1].South == null || cells[row][col+1].South.playersAllowed != (WorldParams.PlayerID)player))
			{ // Indicates no floor hitches and no other player has a wall in that spot
				if(cells[row][col].South.playersAllowed == WorldParams.PlayerID.noPlayers)
				{ //This is a wall that has not already been manipulated this round
					cells[row][col].South.ChangeColor((WorldParams.PlayerID)player);
					cells[row-1][col].North.ChangeColor((WorldParams.PlayerID)player);
					WallCounts[player]++;
					WallCounts[WallCounts.Length-1]++; //The last index contains the total number of walls across all players;
					return true;	
				}
			}
			return false; //if we get here, we could not place a wall							
		}
		
		private bool ValidatePlayerChoice(ref int player, int[] wallCounts, int row, int col)
		{
			if(wallCounts[player] > usedWalls.Count/8) 
			{
				return false; //The specific player has too many walls on screen at the moment
			}
			if(cells[row][col].South != null )	
			{
				if((int)cells[row][col].South.playersAllowed == player)
				{
					return false; //Already contains their own wall
				}
			}
			else 
			{
				if((int)cells[row-1][col].South.playersAllowed == player)
				{ //We are trying to add a floor, so instead we need to compare to the bottom wall of the row above
					return false; //Already contais their own wall
				}
			}
			wallCounts[player]++;
			return true;
		}
		/// <summary>
		/// Walls are kept out of the auto-draw set by GetWall, so they are only drawn here or after
		/// Show.
		/// </summary>
		public void Draw()
		{
			for(int i=0; i< usedWalls.Count; i++)
			{
				usedWalls[i].Draw();
			}
		}
		
	}
}
