using Sony.Vegas;

namespace A
{
    /// <summary>
    /// A plug-in chosen to be applied to events: an FX or a transition, with its preset, time and
    /// fade side.
    /// </summary>
    public sealed class PlugInOption
    {
        public enum PlugInOptionType
        {
            otNotSupported, otFX, otTransition
        }

        /// <summary>
        /// An entry with no plug-in yet, of an unsupported option type.
        /// </summary>
        public PlugInOption()
        {
        }

        public PlugInOption(ref PlugInNode plugInNode, PlugInOptionType optionType)
        {
            A = plugInNode;
            OptionType = optionType;
            Name = plugInNode.Name;
        }

        /// <summary>
        /// The host plug-in.
        /// </summary>
        public PlugInNode A { get; private set; }

        public PlugInOptionType OptionType { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The tooltip text.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The preset name, or null for none.
        /// </summary>
        public string Preset { get; set; }

        /// <summary>
        /// The FX keyframe time, or the transition length.
        /// </summary>
        public Timecode Time { get; set; } = Timecode.FromMilliseconds(0);

        public bool FadeIn { get; set; }

        public bool FadeOut { get; set; }
    }
}
