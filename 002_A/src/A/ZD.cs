namespace A
{
    public sealed class ZD
    {
        public enum PlugInOptionType
        {
            otNotSupported, otFX, otTransition
        }
    }
}
