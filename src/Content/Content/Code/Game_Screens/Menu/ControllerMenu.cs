/*
 * A menu for choosing the number of players: four labelled options sit in a row on a translucent
 * dark panel, and Update recolours, moves and confirms the selection on each call. The constructor
 * builds every primitive and takes it out of the automatic draw set, keeping it in drawSet
 * instead. Only the four choices go into options, in index order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;

namespace CalreRel{
    public class ControllerMenu:Screen {

        List<XNACS1Rectangle> options;

        int activeIndex;
        /// <summary>
        /// Frames to wait before the stick is read again; starting at 20 means the stick is ignored
        /// for the first 20 updates after construction.
        /// </summary>
        int throttle = 20;

        public ControllerMenu() {

            drawSet = new List<XNACS1Primitive>();
            options = new List<XNACS1Rectangle>();
            activeIndex = 0;
            
            // Backdrop of 128 by 72 centred at (64, 36); it is drawn but kept out of options, so
            // it can never be selected.
            XNACS1Rectangle rectangle = new XNACS1Rectangle(new Vector2(64, 36), 128, 72);
            rectangle.Color = new Color(0f, 0f, 0f, 0.3f);
            rectangle.RemoveFromAutoDrawSet();
            drawSet.Add(rectangle);

            rectangle = new XNACS1Rectangle(new Vector2(32, 50), 0, 0);
            rectangle.Label = "1 Player";
            rectangle.LabelColor = Color.Yellow;
            rectangle.RemoveFromAutoDrawSet();
            options.Add(rectangle);
            drawSet.Add(rectangle);

            rectangle = new XNACS1Rectangle(new Vector2(56, 50), 0, 0);
            rectangle.Label = "2 Players";
            rectangle.LabelColor = Color.White;
            rectangle.RemoveFromAutoDrawSet();
            options.Add(rectangle);
            drawSet.Add(rectangle);

            rectangle = new XNACS1Rectangle(new Vector2(72, 50), 0, 0);
            rectangle.Label = "3 Players";
            rectangle.LabelColor = Color.White;
            rectangle.RemoveFromAutoDrawSet();
            options.Add(rectangle);
            drawSet.Add(rectangle);

            rectangle = new XNACS1Rectangle(new Vector2(96, 50), 0, 0);
            rectangle.Label = "4 Players";
            rectangle.LabelColor = Color.White;
            rectangle.RemoveFromAutoDrawSet();
            options.Add(rectangle);
            drawSet.Add(rectangle);

        }

        public override MenuState Update(MultiGamePad gamePad, ref int activePlayer) {
            int num = 0;
            for (int i = 0; i < 4; i++) {
                if (Microsoft.Xna.Framework.Input.GamePad.GetCapabilities((PlayerIndex)i).IsConnected) {
                    num++;
                }
            }
            // The number of enabled options is the connected gamepads plus two. With one pad
            // connected num is 3, so indices 0 to 2 can be chosen and "4 Players" turns gray.
            num += 2;

            for (int i = 0; i < options.Count; i++) {
                if (i >= num) {
                    options[i].LabelColor = Color.Gray;
                } else if (activeIndex == i) {
                    options[i].LabelColor = Color.Yellow;
                } else {
                    options[i].LabelColor = Color.White;
                }
            }


            // Confirming writes the chosen player count, activeIndex plus one, into activePlayer;
            // index 2 gives 3.
            if (gamePad.ButtonAClicked() && activeIndex < num) {
                activePlayer = activeIndex+1;
                XNACS1Base.PlayACue("menuAdvance");
                return MenuState.gotoPlayerSelect;
            } else if (gamePad.ButtonBClicked()) {
                XNACS1Base.PlayACue("menuBack");
                return MenuState.gotoBack;
            }

             

            // The counter is only reset when the stick actually moves, so it stays at zero while
            // the stick is idle and the next push acts at once.
            if (throttle == 0) {
                float x = gamePad.ThumbSticks.Left.X;

                if (x < 0) {
                    activeIndex--;
                    if (activeIndex < 0) {
                        activeIndex = 0;
                    }
                    throttle = WorldParams.Throttle;
                    XNACS1Base.PlayACue("menuNav");
                } else if (x > 0) {
                    activeIndex++;
                    if (activeIndex > options.Count() - 1) {
                        activeIndex = options.Count() - 1;
                    }
                    throttle = WorldParams.Throttle;
                    XNACS1Base.PlayACue("menuNav");
                }
            } else {
                throttle--;
            }


            // Pulls the selection back when it points past the enabled options, for instance after
            // a controller disconnects; the colours were set above, so they match this only on the
            // next update.
            if(activeIndex >= num){
                activeIndex = num - 1;
            }
            return MenuState.gotoNone;
        }
    }
}
