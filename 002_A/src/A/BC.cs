namespace A
{
    public sealed class BC
    {
    }
}
