namespace A
{
    public enum XC
    {
        A, B, C, D
    }
}
