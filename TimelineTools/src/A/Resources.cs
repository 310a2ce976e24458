namespace A
{
    /// <summary>
    /// The texts of the envelope level dialog (EnvelopeLevelDialog).
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The level the dialog offers when the caller gives none.
        /// </summary>
        internal static string V { get { return "0"; } }

        internal static string V_ { get { return "No track or bus has an envelope."; } }

        internal static string V__ { get { return "Envelope Level"; } }

        internal static string _ { get { return "Envelope Level"; } }

        internal static string __ { get { return "Setting envelope levels..."; } }

        internal static string ___ { get { return "Envelope Level"; } }

        internal static string Path__Help__Timeline_Tools_Manual_pdf { get { return @"Help\Timeline Tools Manual.pdf"; } }
    }
}
