using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using XNACS1Lib;
using CalreRel;

namespace CalreRel
{
	/// <summary>
	/// An abstraction of a moveable wall that can be thrown about by players and explode 
	/// while lobbing.
	/// </summary>
	public abstract class MoveableWall : Wall, Ability
	{
		protected int lifeSpan = 320;
		
		protected float mass = 1; // Unused at the moment
		public float Mass 
		{ 
			get 
			{ 
				return mass; 
			} 
			set 
			{ 
				mass = value; 
			} 
		}
		protected Vector2 oldCenter;
		protected List<XNACS1Primitive> childArt; //This is used to bind art that is NOT WALLS to this item, that way, it is moved along with the base wall as a part of this ability (ie, using it in its intended way)
		#region virtual methods
		public MoveableWall()
		{
			this.RemoveFromAutoDrawSet();
			childArt = new List<XNACS1Primitive>();
		}
		
		/// <summary>
		/// Perform motion calculation for 'translations'.
		/// </summary>
		public virtual bool Update()
		{
			if(this.Center != oldCenter)
			{ // If the Centers do not match last update, we must update tye center of any child art segments appropriately
				Vector2 changeDelta = this.Center - oldCenter;
				for(int i=0; i<childArt.Count; i++)
				{
					childArt[i].Center += changeDelta;
				}
			}
			lifeSpan--;
			if(lifeSpan < 0)
			{
				return false;
			}
			Vector2 velocity = this.Velocity; //This is because XNACS1 engine is a bit clunky and does not have a setter for velocity from Hero itself.  Not sure how those classes manipulate the velocity accordingly...must have some trick

			velocity.Y -= WorldParams.Gravity*Maze2.CellHeight;

			// This may or may not be unnecessary because of the Term Velocity in WorldParams
			// I feel it is more of a 'safety net' in case you really mess up with the term velocity...if you set it to an incredibly small number, this will stop that from happening...not sure how intuitive it is though...
			
			if (velocity.Y < -1*WorldParams.TermVelocity*Maze2.CellHeight) 
			{ 
				velocity.Y = -1f * WorldParams.TermVelocity* Maze2.CellHeight;
			}
			
			this.Velocity = velocity;

			
			//Move our actual pieces first
			this.Center += this.Velocity;
			
			for(int i=0; i<childArt.Count; i++)
			{
				childArt[i].Center += this.Velocity;
			}
			oldCenter = this.Center;
			return true;
		}

		/// <summary>
		/// This draws everything in the object, used to draw 'self' and 'everything else seated to it) 
		/// </summary>
		public void AbDraw()
		{
			this.Draw();
			for(int i=0; i<childArt.Count; i++)
			{
				childArt[i].Draw();
			}
		}
		#endregion
		
		#region Ability Implementation
		bool Ability.Collided(Hero other)
		{
			return other.Collided(this);
		}

		bool Ability.Collided(Wall other)
		{
			return other.Collided(this);
		}
		bool Ability.Collided(Ability other)
		{
			return ((XNACS1Primitive) other).Collided(this);
		}

		public AbilityTypes Type
		{
			get
			{
				return AbilityTypes.moveable;
			}
		}

		public Vector2 ArtCenter
		{
			get
			{
				return this.Center;
			}
		}
		#endregion
	}
}
