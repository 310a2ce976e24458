namespace A
{
    /// <summary>
    /// Holds the panel, so helpers and dialogs can reach it.
    /// </summary>
    public static class PanelHolder
    {
        public static Q avu;
    }
}
