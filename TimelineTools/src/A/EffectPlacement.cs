/*
 * Declares four placement values, A through D, with default ordinal numbering.
 */
namespace A
{
    public enum EffectPlacement
    {
        A, B, C, D
    }
}
