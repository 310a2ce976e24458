namespace A
{
    public sealed class NB
    {
    }
}
