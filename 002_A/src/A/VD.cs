namespace A
{
    public sealed class VD
    {
    }
}
