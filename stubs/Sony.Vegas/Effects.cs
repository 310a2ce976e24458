// Stand-in for the host's API, written from the project's callers: effect chains, effects, presets and the plug-in tree.
// Vegas.PlugIns holds a small fixed tree (video FX, audio FX, transitions, media generators), each plug-in with presets.
using System;
using System.Linq;

namespace Sony.Vegas
{
    public class Effects : BaseList<Effect>
    {
        public void Insert(int index, Effect effect) => Put(index, effect);

        public Effect AddEffect(PlugInNode plugIn)
        {
            var effect = new Effect(plugIn);
            Add(effect);
            return effect;
        }
    }

    public class Effect : IListItem
    {
        IOwnerList list;
        IOwnerList IListItem.List { get => list; set => list = value; }

        public Effect(PlugInNode plugIn)
        {
            if (plugIn == null || plugIn.IsContainer) throw new ArgumentException("A plug-in (not a folder) is required.", nameof(plugIn));
            PlugIn = plugIn;
            Preset = plugIn.Presets.Count > 0 ? plugIn.Presets[0].Name : null;
            Keyframes.Add(new Keyframe(new Timecode()));
        }

        public PlugInNode PlugIn { get; }
        public string Description => PlugIn.Name;
        public int Index => list is Effects l ? l.items.IndexOf(this) : -1;
        /// <summary>
        /// Setting Preset here only stores the name, and no parameter changes with it. In Vegas,
        /// setting a preset loads that preset's parameter values into the effect.
        /// </summary>
        public string Preset { get; set; }
        public EffectPresets Presets => PlugIn.Presets;
        public Keyframes Keyframes { get; } = new Keyframes();
    }

    public class Keyframes : BaseList<Keyframe>
    {
        internal override int PlaceOf(Keyframe item) => After(k => k.Position, item);
    }

    public class Keyframe
    {
        public Keyframe(Timecode position) { Position = position ?? new Timecode(); }
        public Timecode Position { get; }
        public string Preset { get; set; }
    }

    public class EffectPresets : BaseList<EffectPreset> { }

    public class EffectPreset
    {
        internal EffectPreset(string name) { Name = name; }
        public string Name { get; }
    }

    // A plug-in or a folder of plug-ins; the node is also the list of its children.
    public class PlugInNode : BaseList<PlugInNode>
    {
        internal PlugInNode(string name, bool isAudio, bool isVideo, params string[] presets)
        {
            Name = name;
            IsAudio = isAudio;
            IsVideo = isVideo;
            foreach (string p in presets) Presets.Add(new EffectPreset(p));
        }

        PlugInNode(string name, bool isAudio, bool isVideo, params PlugInNode[] children) : this(name, isAudio, isVideo, new string[0])
        {
            foreach (PlugInNode c in children) Add(c);
        }

        public string Name { get; }
        public bool IsAudio { get; }
        public bool IsVideo { get; }
        public bool IsContainer => Count > 0;
        public EffectPresets Presets { get; } = new EffectPresets();

        // Looks at the direct children first, then searches deeper.
        public PlugInNode GetChildByName(string name) =>
            items.Find(c => c.Name == name) ?? items.Select(c => c.GetChildByName(name)).FirstOrDefault(c => c != null);

        internal static PlugInNode CreateTree() => new PlugInNode("Plug-Ins", true, true,
            new PlugInNode("Video FX", false, true,
                new PlugInNode("Color Corrector", false, true,
                    new PlugInNode("Brightness and Contrast", false, true, "Default", "Brighter", "Darker"),
                    new PlugInNode("Color Balance", false, true, "Default", "Warm", "Cool")),
                new PlugInNode("Gaussian Blur", false, true, "Default", "Light", "Strong")),
            new PlugInNode("Audio FX", true, false,
                new PlugInNode("EQ", true, false,
                    new PlugInNode("Graphic EQ", true, false, "Default", "Bass Boost")),
                new PlugInNode("Reverb", true, false, "Default", "Small Room", "Large Hall"),
                new PlugInNode("Compressor", true, false, "Default", "Gentle")),
            new PlugInNode("Transitions", false, true,
                new PlugInNode("Crossfade", false, true, "Default", "Slow"),
                new PlugInNode("Wipe", false, true, "Left to Right", "Top to Bottom"),
                new PlugInNode("Dissolve", false, true, "Default", "Additive"),
                new PlugInNode("Straighten", false, true,
                    new PlugInNode("Slide", false, true, "Default", "Soft", "Hard"))),
            new PlugInNode("Media Generators", false, true,
                new PlugInNode("Solid Color", false, true, "Black", "White"),
                new PlugInNode("Text", false, true, "Default", "Title")));
    }
}
