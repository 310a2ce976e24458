namespace A
{
    public sealed class ThemeSettings
    {
    }
}
