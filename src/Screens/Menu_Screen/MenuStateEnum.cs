/*
 * Names the screen transitions a menu can request, including none, back and quit.
 */
namespace CalreRel
{
    public enum MenuState
    {
        gotoNone,
        gotoOptions,
        gotoNewGame,
        gotoGame,
        gotoControllerSelectScreen,
        gotoPlayerSelect,
        gotoPause,
        gotoQuit,
        gotoBack,
        gotoRoundOver,
        gotoCredits
    }
}
