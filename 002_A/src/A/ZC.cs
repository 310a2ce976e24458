namespace A
{
    public sealed class ZC
    {
    }
}
