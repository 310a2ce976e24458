namespace RicherTextBox
{
  /// <summary>
  /// pick and choose which groups of the toolstrip you would like visible.
  /// </summary>
  public enum RicherTextBoxToolStripGroups
  {
    /// <summary>
    /// Each value is a separate bit, so several groups can be combined with bitwise OR.
    /// </summary>
    SaveAndLoad = 1,
    FontNameAndSize = 2,
    BoldUnderlineItalic = 4,
    Alignment = 8,
    FontColor = 16,
    IndentationAndBullets = 32,
    Insert = 64,
    Zoom = 128,
    VegasNotepadButtons = 256,
    /// <summary>
    /// The next bit after 256, which gives 512.
    /// </summary>
    LaunchWordpad = 256 * 2,
  }
}
