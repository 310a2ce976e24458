namespace A
{
    public sealed class RD
    {
    }
}
