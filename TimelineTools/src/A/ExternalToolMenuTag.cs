using Sony.Vegas;

namespace A
{
    /// <summary>
    /// The Tag of a tool menu item: the tool and the event it was offered for.
    /// </summary>
    public sealed class ExternalToolMenuTag
    {
        public TrackEvent Event;
        public ExternalTool Tool;
        public bool IsContextMenu;
    }
}
