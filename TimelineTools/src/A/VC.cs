namespace A
{
    public enum VC
    {
        A, B, C, D
    }
}
