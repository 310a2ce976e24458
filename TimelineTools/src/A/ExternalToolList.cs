using System.Collections.Generic;

namespace A
{
    /// <summary>
    /// The external tools, in menu order.
    /// </summary>
    public sealed class ExternalToolList : List<ExternalTool>
    {
        /// <summary>
        /// Removes the tool and returns the index it had, or -1 when it is not in the list.
        /// </summary>
        public int A(ExternalTool tool)
        {
            int index = IndexOf(tool);
            if (index >= 0)
            {
                RemoveAt(index);
            }
            return index;
        }

        /// <summary>
        /// The keystroke-editor tool for video or for audio, or null when there is none.
        /// </summary>
        public ExternalTool A(bool isVideo)
        {
            return Find(tool => tool.KeystrokeEditor && tool.VideoTool == isVideo);
        }
    }
}
