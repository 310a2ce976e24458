using System.Collections.Generic;

namespace A
{
    /// <summary>
    /// The list of chosen plug-ins, in the order they are applied. Entries are found by name.
    /// </summary>
    public sealed class PlugInSelection : List<PlugInOption>
    {
        public PlugInSelection()
        {
        }

        /// <summary>
        /// The entries of source of one option type.
        /// </summary>
        public PlugInSelection(PlugInSelection source, PlugInOption.PlugInOptionType optionType)
        {
            foreach (PlugInOption zd in source)
            {
                if (zd.OptionType == optionType)
                {
                    Add(zd);
                }
            }
        }

        /// <summary>
        /// True when an entry of the same plug-in, option type and preset is in the list.
        /// </summary>
        public bool A(PlugInOption zd)
        {
            foreach (PlugInOption item in this)
            {
                if (item.Name == zd.Name && item.OptionType == zd.OptionType && item.Preset == zd.Preset)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes the entry of that name.
        /// </summary>
        public void A(string name)
        {
            int index = FindIndex(zd => zd.Name == name);
            if (index >= 0)
            {
                RemoveAt(index);
            }
        }

        public void A()
        {
            Clear();
        }

        /// <summary>
        /// Moves the entry of that name one place up.
        /// </summary>
        public void B(string name)
        {
            if (axl(name))
            {
                int index = FindIndex(zd => zd.Name == name);
                Reverse(index - 1, 2);
            }
        }

        /// <summary>
        /// Moves the entry of that name one place down.
        /// </summary>
        public void C(string name)
        {
            if (axm(name))
            {
                int index = FindIndex(zd => zd.Name == name);
                Reverse(index, 2);
            }
        }

        /// <summary>
        /// True when the entry of that name can move up.
        /// </summary>
        public bool axl(string name)
        {
            return FindIndex(zd => zd.Name == name) > 0;
        }

        /// <summary>
        /// True when the entry of that name can move down.
        /// </summary>
        public bool axm(string name)
        {
            int index = FindIndex(zd => zd.Name == name);
            return index >= 0 && index < Count - 1;
        }
    }
}
