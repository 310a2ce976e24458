namespace A
{
    public sealed class UIThemes
    {
    }
}
