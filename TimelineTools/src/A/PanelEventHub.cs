/*
 * Each public method passes its arguments to one event and raises it only when a handler is
 * attached, so with no listener a call does nothing and the bool-returning ones give false. Ref
 * parameters let handlers write back a value the caller then reads, such as the previous status
 * text, the edit state and the selected-events list. When several handlers are attached to an
 * event that returns bool, the caller sees only the last handler's result.
 */
using System.Windows.Forms;
using Sony.Vegas;
using TimelineTools;

namespace A
{
    /// <summary>
    /// The shared hub (BF.ans) through which helpers reach the panel and the tag window: status
    /// text, progress, refresh requests and tag-window navigation. Each method raises its event.
    /// </summary>
    public sealed class PanelEventHub
    {
        /// <summary>
        /// A three-value state, 0 to 2, that EditStateQueried receives by ref so a handler can
        /// overwrite the caller's value.
        /// </summary>
        public enum TagEditState
        {
            A, B, C
        }

        /// <summary>
        /// Through ref, the handler may replace or fill the caller's list, and its bool result
        /// reaches the caller of the matching A overload.
        /// </summary>
        public delegate bool DC(ref SelectedEventTakeList events);
        public delegate void EC(int minimum, int maximum, int step);
        public delegate void FC(int? value);
        public delegate void GC(Take take);
        public delegate bool HC(MediaTag mediaTag);
        public delegate void IC(MediaTag mediaTag);
        public delegate bool JC(Take take);
        public delegate void KC();
        /// <summary>
        /// previousText is passed by ref, so a handler can read the prior status text and also hand
        /// a new one back to the caller.
        /// </summary>
        public delegate void LC(string text, ref string previousText);
        public delegate void MC();
        public delegate void NC();
        public delegate void OC();
        public delegate void QC(bool enabled);
        public delegate void RC(ref TagEditState mode);
        public delegate void SC();
        public delegate void TC(KeyEventArgs e, Control control);

        public event DC SelectedEventsRequested;
        public event EC ProgressStarted;
        public event FC ProgressStepped;
        public event GC TakeShown;
        public event HC IsMediaTagShown;
        public event IC MediaTagShown;
        public event JC IsTakeShown;
        public event KC RefreshRequested;
        public event LC StatusTextChanged;
        public event MC RepaintRequested;
        public event NC ProgressEnded;
        public event OC MediaPoolChangeIgnored;
        public event QC PreviewStateChanged;
        public event RC EditStateQueried;
        public event SC TagTextFocusRequested;
        public event TC KeyForwarded;

        /// <summary>
        /// True while the tag window is open, that is while it listens for takes to show.
        /// </summary>
        public bool TagWindowOpen
        {
            // Attaching a TakeShown handler makes this true, and detaching the last one makes it
            // false again.
            get { return TakeShown != null; }
        }

        public void A(int minimum, int maximum, int step)
        {
            if (ProgressStarted != null) ProgressStarted(minimum, maximum, step);
        }

        public void A(int? value)
        {
            if (ProgressStepped != null) ProgressStepped(value);
        }

        public void MxWSTS(string text, ref string previousText)
        {
            if (StatusTextChanged != null) StatusTextChanged(text, ref previousText);
        }

        public void A(bool enabled)
        {
            if (PreviewStateChanged != null) PreviewStateChanged(enabled);
        }

        public void A()
        {
            if (MediaPoolChangeIgnored != null) MediaPoolChangeIgnored();
        }

        public void B()
        {
            if (ProgressEnded != null) ProgressEnded();
        }

        public void C()
        {
            if (RepaintRequested != null) RepaintRequested();
        }

        public void D()
        {
            if (TagTextFocusRequested != null) TagTextFocusRequested();
        }

        public void E()
        {
            if (RefreshRequested != null) RefreshRequested();
        }

        /// <summary>
        /// With no handler attached, mode keeps the caller's value, so callers set a default before
        /// asking.
        /// </summary>
        public void A(ref TagEditState mode)
        {
            if (EditStateQueried != null) EditStateQueried(ref mode);
        }

        public bool A(ref SelectedEventTakeList events)
        {
            // The && short-circuits: with no subscriber, events stays as passed in and the result
            // is false.
            return SelectedEventsRequested != null && SelectedEventsRequested(ref events);
        }

        public void A(KeyEventArgs e, Control control)
        {
            if (KeyForwarded != null) KeyForwarded(e, control);
        }

        /// <summary>
        /// Returns false when no handler is attached, the same result as a handler saying the take
        /// is not shown.
        /// </summary>
        public bool axj(Take take)
        {
            return IsTakeShown != null && IsTakeShown(take);
        }

        public void A(Take take)
        {
            if (TakeShown != null) TakeShown(take);
        }

        public bool axi(MediaTag mediaTag)
        {
            return IsMediaTagShown != null && IsMediaTagShown(mediaTag);
        }

        public void A(MediaTag mediaTag)
        {
            if (MediaTagShown != null) MediaTagShown(mediaTag);
        }
    }
}
