using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Schema;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XNACS1Lib;

namespace CalreRel
{
    public abstract class Screen
    {
        protected List<XNACS1Primitive> drawSet;
        protected int transition = WorldParams.Transition;
        protected bool hidden;

        /// <summary>
        /// Default constructor for screen
        /// </summary>
        protected Screen()
        { }

        /// <summary>
        /// This method is overridden to check for button presses on the game pads.
        /// </summary>
        /// <param name="gamePads">A list of multi gamepads that are connected.</param>
        /// <param name="activePlayer">If the screen allows a player to choose something, they can set this equal to the number of the screen to add to the players option list, 9 if they did not choose something</param>
        /// <returns>The new state of the system.</returns>
        public virtual MenuState Update(List<MultiGamePad> gamePads, ref int activePlayer)
        {
            activePlayer = 9;
            return MenuState.gotoNone;
        }

        /// <summary>
        /// This method is overridden to check for button presses on the game pads.
        /// </summary>
        /// <param name="gamePads">A list of multi gamepads that are connected.</param>
        /// <returns>The new state of the system.</returns>
        public virtual MenuState Update(List<MultiGamePad> gamePads)
        {
            return MenuState.gotoNone;
        }

        /// <summary>
        /// This method is overridden to check for button presses on the game pad when a player needs to make a choice.
        /// </summary>
        /// <param name="gamePad">All connected gamepads.</param>
        /// <param name="activePlayer">The player who made the choice.</param>
        /// <returns>The new state of the system.</returns>
        public virtual MenuState Update(MultiGamePad gamePad, ref int activePlayer)
        {
            return MenuState.gotoNone;
        }

        /// <summary>
        /// This method is overridden to check for button presses on the game pad.
        /// </summary>
        /// <param name="gamePad">A multi gamepad that is connected.</param>
        /// <returns>The new state of the system.</returns>
        public virtual MenuState Update(MultiGamePad gamePad)
        {
            return MenuState.gotoNone;
        }

        /// <summary>
        /// This method is overridden to perform a generic update on the given screen.
        /// </summary>
        /// <returns>The new state of the system.</returns>
        public virtual MenuState Update()
        {
            return MenuState.gotoNone;
        }

        /// <summary>
        /// Member that draws everything in the screen
        /// </summary>
        public virtual void Draw()
        {
            for (int x = 0; x < drawSet.Count; x++)
            {
                drawSet[x].Draw();
            }
        }

        /// <summary>
        /// This method will be used to see if the screen should be shown.
        /// </summary>
        /// <returns>A boolean value determining the visibility of the screen.</returns>
        public virtual bool IsHidden()
        {
            return hidden;
        }
    }
}
