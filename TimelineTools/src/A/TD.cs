namespace A
{
    public enum TD
    {
        A, B, C, D, E
    }
}
