/*
 * Picks how VD.A writes a position; A falls through to the host's own text.
 */
namespace A
{
    public enum TimeTextFormat
    {
        A, B, C, D, E
    }
}
