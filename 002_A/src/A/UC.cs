namespace A
{
    public sealed class UC
    {
        public enum PC
        {
            A, B, C
        }
    }
}
