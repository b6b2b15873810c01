/*
 * Holds both trigger readings as floats, one per trigger.
 */
namespace CalreRel
{
    public struct TriggersOnGamePad
    {
        public float Left;
        public float Right;
    }
}
