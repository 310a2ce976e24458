/*
 * Declares an enumeration of four values, numbered 0 to 3.
 */
namespace A
{
    public enum NameSearchMode
    {
        A, B, C, D
    }
}
