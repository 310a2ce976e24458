/*
 * Drives the notes page of the panel through a TestHost project, reaching the private editor and
 * notes path by field name through the Pages helpers. Page switches the notes option on and types
 * text. Each test then saves, reopens, closes or clicks the editor and checks what reached the RTF
 * file beside the project. It also checks what came back into the editor, or how the transport
 * cursor moved. Most tests end with Close so that the panel's closing save runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sony.Vegas;
using Xunit;
using static TimelineTools.Tests.Pages;

namespace TimelineTools.Tests
{
    /// <summary>The notes page (ld): the project's notes in the RicherTextBox editor le.</summary>
    public class NotesTests
    {
        // The panel takes a project as open once it has a path and a track.
        static Vegas Project() => TestHost.NewProject(p => TestHost.AddTrack(p, false, 0, 2));
        static RicherTextBox.RicherTextBox Editor(A.Q q) => F<RicherTextBox.RicherTextBox>(q, "le");
        /// <summary>
        /// The RichTextBox inside the editor, which holds the actual text and formatting.
        /// </summary>
        static RichTextBox Document(A.Q q) => TestHost.Get<RichTextBox>(Editor(q), "rtbDocument");
        static string Notes(A.Q q) => F<string>(q, "ew");
        // Where SaveNotes keeps the previous save (its own formula).
        static string Backup(A.Q q) => Path.GetDirectoryName(Notes(q)) + H(738) + Path.GetFileNameWithoutExtension(Notes(q)) + H(7269);
        /// <summary>
        /// LoadFile with only a path expects RTF, so this read also checks the file format. TrimEnd
        /// drops the trailing newline the box adds.
        /// </summary>
        static string Saved(string path) { var box = new RichTextBox(); box.LoadFile(path); return box.Text.TrimEnd(); }
        static ToolStripButton Button(A.Q q, string text) => TestHost.Get<ToolStrip>(Editor(q), "tsMain").Items.OfType<ToolStripButton>().Single(b => b.Text == text);

        // The notes option on, the editor holding text as typed.
        static A.Q Page(Vegas vegas, string text)
        {
            var q = Open(vegas, "ld");
            Option(q, 6487, true);
            Document(q).Clear();
            // Inserted through the selection, as typing would, rather than by setting Text.
            Document(q).SelectedText = text;
            return q;
        }

        [Fact]
        public void NotesAreSavedAsRtfBesideTheProjectWhenItIsSavedOrThePanelCloses_AndLoadedWhenItOpens()
        {
            var vegas = Project();
            var q = Page(vegas, "Mix the intro louder");
            vegas.SaveProject();
            Assert.Equal(Path.ChangeExtension(vegas.Project.FilePath, H(7613)), Notes(q));
            Assert.Equal("Mix the intro louder", Saved(Notes(q)));
            // Cleared so the assertion after reopening can only pass if the notes were loaded from
            // the file.
            Document(q).Clear();
            vegas.OpenProject(vegas.Project.FilePath, p => TestHost.AddTrack(p, false, 0, 2));
            TestHost.Pump(300);
            Assert.Equal("Mix the intro louder", Document(q).Text.TrimEnd());
            Document(q).Text = "closing";
            Close(q);
            // Close alone, with no project save, wrote the edited text.
            Assert.Equal("closing", Saved(Path.ChangeExtension(vegas.Project.FilePath, H(7613))));
        }

        // Loaded as the panel opens, before the editor's window exists, the notes keep their formatting.
        [Fact]
        public void BoldNotesComeBackBoldAfterARestart()
        {
            var vegas = Project();
            var q = Page(vegas, "plain bold");
            // Characters 6 to 9 are "bold" in "plain bold".
            Document(q).Select(6, 4);
            Button(q, "B").PerformClick();
            Close(q);
            q = Open(vegas, "ld");
            Assert.Equal("plain bold", Document(q).Text.TrimEnd());
            Document(q).Select(6, 4);
            Assert.True(Document(q).SelectionFont.Bold);
            Close(q);
        }

        [Fact]
        public void NotesAreSavedAtTheTimedBackup()
        {
            var vegas = Project();
            var q = Page(vegas, "saved");
            vegas.SaveProject();
            Document(q).SelectedText = " then timed";
            vegas.Project.Markers.Add(new Marker(Timecode.FromSeconds(1)));   // a change to back up
            // Raises the timer's Tick through its protected OnTick, without waiting for the
            // interval.
            TestHost.Call(F<Timer>(q, "ki"), "OnTick", EventArgs.Empty);
            Assert.Equal("saved then timed", Saved(Notes(q)));
            Close(q);
        }

        // The first save writes the backup too; a later one moves the previous save there; with the
        // notes file gone, the backup stays.
        [Theory]
        [InlineData(false, false, "second")]
        [InlineData(true, false, "first")]
        [InlineData(true, true, "first")]
        public void SavingKeepsThePreviousSaveAsBackup(bool earlierSave, bool notesLost, string backup)
        {
            var vegas = Project();
            var q = Page(vegas, "first");
            // Removes any backup left behind by an earlier run; File.Delete does nothing when the
            // file is absent. Cases: with no earlier save, the only save writes "second" to both
            // files. With an earlier save, "first" moves to the backup. With the notes file
            // deleted, the backup written by the first save still holds "first".
            File.Delete(Backup(q));
            if (earlierSave) vegas.SaveProject();
            if (notesLost) File.Delete(Notes(q));
            Document(q).Clear();
            Document(q).SelectedText = "second";
            vegas.SaveProject();
            Assert.Equal("second", Saved(Notes(q)));
            Assert.Equal(backup, Saved(Backup(q)));
            Close(q);
        }

        [Fact]
        public void TheOptionTurnsTheEditorOffAndOn()
        {
            var vegas = Project();
            var q = Page(vegas, "kept in the file");
            vegas.SaveProject();
            Option(q, 6487, false);
            Assert.False(Editor(q).Enabled);
            // Turning the option off disables the editor and empties it; turning it back on
            // reloads the saved file.
            Assert.Equal("", Document(q).Text);
            Option(q, 6487, true);
            Assert.True(Editor(q).Enabled);
            Assert.Equal("kept in the file", Document(q).Text.TrimEnd());
            Close(q);
        }

        [Fact]
        public void SelectingThePagePutsTheFocusInTheEditor()
        {
            // Starts on another page so that showing the notes page is an actual page change.
            var q = Open(Project(), "kq");
            Option(q, 6487, true);
            Show(q, "ld");
            Assert.True(Document(q).Focused);
            Close(q);
        }

        // The panel shows every group but Load, word wrap and find.
        [Fact]
        public void TheToolbarShowsThePanelsGroupsAndFormatsTheText()
        {
            var q = Page(Project(), "bold words");
            var editor = Editor(q);
            Assert.True(editor.FontBoldVisible && editor.ZoomInVisible && editor.SaveVisible && editor.InsertVegasCursorLocation);
            Assert.False(editor.LoadVisible || editor.WordWrapVisible || editor.FindReplaceToolStripVisible);
            Document(q).SelectAll();
            Button(q, "B").PerformClick();
            Assert.True(Document(q).SelectionFont.Bold);
            Button(q, "Center").PerformClick();
            Assert.Equal(HorizontalAlignment.Center, Document(q).SelectionAlignment);
            Button(q, "Zoom in").PerformClick();
            // A single Zoom in is expected to give 1.25.
            Assert.Equal(1.25f, Document(q).ZoomFactor);
            Button(q, "Save").PerformClick();
            Assert.Equal("bold words", Saved(Notes(q)));
            Close(q);
        }

        // ReturnTimecodeString, then ValidateTimecodeString and SetCursorLocation on a click.
        [Fact]
        public void TheEditorInsertsTheCursorTime_AndAClickOnATimeMovesTheCursor()
        {
            var vegas = Project();
            var q = Page(vegas, "");
            vegas.Transport.CursorPosition = Timecode.FromSeconds(7);
            Button(q, "Cursor").PerformClick();
            // The inserted text is the H(19435) string followed by the cursor's position string.
            Assert.Equal(H(19435) + Timecode.FromSeconds(7).ToPositionString(), Document(q).Text);
            Document(q).Clear();
            Document(q).SelectedText = "see 00:00:12;00 again";
            // "see " is four characters, so index 8 puts the caret inside the timecode.
            Document(q).Select(8, 0);
            // Calls the protected OnMouseUp directly to stand in for a left click at the caret.
            TestHost.Call(Document(q), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.Equal(Timecode.FromSeconds(12), vegas.Transport.CursorPosition);
            Close(q);
        }
    }
}
