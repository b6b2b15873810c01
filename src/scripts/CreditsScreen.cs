/*
 * Shows the credits text over a black panel and returns to the previous menu when B is clicked.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CalreRel
{
    class CreditsScreen : Screen
    {
        public CreditsScreen()
        {
            drawSet = new List<XNACS1Primitive>();
            XNACS1Rectangle temp = new XNACS1Rectangle(new Vector2(64, 36), 64, 36);
            temp.Color = Color.Black;
            temp.RemoveFromAutoDrawSet();
            drawSet.Add(temp);
            // Zero-sized rectangles serve only to carry a centered label. Each piece is removed
            // from automatic drawing and kept in drawSet instead.
            temp = new XNACS1Rectangle(new Vector2(64, 40), 0, 0);
            temp.Label = " Labyrinth \n Made with XNA and XNACS1Lib ";
            temp.LabelColor = Color.White;
            temp.RemoveFromAutoDrawSet();
            drawSet.Add(temp);
            temp = new XNACS1Rectangle(new Vector2(64, 28), 0, 0);
            temp.Label = "Press B to return to the Main Menu";
            temp.LabelColor = Color.White;
            temp.RemoveFromAutoDrawSet();
            drawSet.Add(temp);
        }

        public override MenuState Update(MultiGamePad gamePad)
        {
            // ButtonBClicked is true only on the frame B goes down, so holding B leaves this
            // screen just once. Otherwise gotoNone keeps the screen open.
            if (gamePad.ButtonBClicked())
            {
                XNACS1Base.PlayACue("menuBack");
                return MenuState.gotoBack;
            }
            return MenuState.gotoNone;
        }
    }
}
