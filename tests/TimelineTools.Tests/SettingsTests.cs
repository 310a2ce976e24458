/*
 * Round-trips settings through a close and a fresh open: global options and a beat detection
 * preset, the per-project picker, filter and saved positions, and the note dialog's bounds. Each
 * test first points XDG_DATA_HOME at a new temp folder, so the global settings file starts absent.
 * It opens the panel in a plain Form, changes values and closes the panel through q.A to write the
 * files. A second panel opened in the same host then reads the values back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TimelineTools.Tests
{
    /// <summary>The settings store (XmlItem/XmlItemList behind IXmlItem/IXmlItemList) and the window layout kept through FormMgr.</summary>
    public class SettingsTests
    {
        /// <summary>While it lives, the app-data folder (and so BF.aob, the global settings file) is a fresh temp folder.</summary>
        static IDisposable FreshAppData()
        {
            // The old value is kept so the Restore puts it back on dispose; if it was unset, the
            // null passed back removes the variable again.
            string old = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            string folder = Path.Combine(Path.GetTempPath(), "tt-tests", Guid.NewGuid().ToString("N"), "appdata");
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
            return new TestHost.Restore(() => Environment.SetEnvironmentVariable("XDG_DATA_HOME", old));
        }

        /// <summary>The panel as the host starts it: built, docked, loaded (OnLoaded).</summary>
        static A.Q OpenPanel(Form host)
        {
            // Clearing drops the panel of an earlier open, so the second OpenPanel in a test docks
            // one fresh panel in the same host.
            host.Controls.Clear();
            return TestHost.ShowPanel(host, 600);   // the monitor's first events fill the grid
        }

        /// <summary>The view closing as the host closes it (OnAppWindowClosed), which saves both settings files.</summary>
        static void ClosePanel(A.Q q) => q.A((CancelEventArgs)null, true);

        [Fact]
        public void GlobalSettingsWrittenOnCloseAreReadBackByTheNextPanel()
        {
            TestHost.NewProject(p => TestHost.AddTrack(p, false, 0, 2, 5, 1));
            using (FreshAppData())
            using (var host = new Form())
            {
                var q = OpenPanel(host);
                var options = TestHost.Get<CheckedListBox>(q, "ov");
                // Flipping whatever item 1 holds lets the test pass whichever state it starts in.
                bool wanted = !options.GetItemChecked(1);
                options.SetItemChecked(1, wanted);
                TestHost.Get<ComboBox>(q, "uy").Text = "slow";
                TestHost.Get<TextBox>(q, "ug").Text = "3";
                TestHost.Get<TextBox>(q, "uf").Text = "4";
                TestHost.Call(q, "AI", null, EventArgs.Empty);   // save the envelope preset
                ClosePanel(q);
                // The app-data folder is new, so only this close can have written the global file.
                Assert.True(File.Exists(A.BF.aob));

                var again = OpenPanel(host);
                Assert.Equal(wanted, TestHost.Get<CheckedListBox>(again, "ov").GetItemChecked(1));
                // Single fails if the preset was stored twice or not at all; the 3 and 4 typed as
                // text come back as doubles.
                A.BeatDetectionPreset preset = again.en.Single(w => w._Name == "slow");
                Assert.Equal(new[] { 3.0, 4.0 }, new[] { preset._InFrame, preset._OutFrame });
                ClosePanel(again);
            }
        }
            [Fact]
        public void ProjectSettingsWrittenOnCloseAreReadBackByTheNextPanel()
        {
            TestHost.NewProject(p => { TestHost.AddTrack(p, false, 0, 2, 5, 1); TestHost.AddTrack(p, true, 0, 2); });
            using (FreshAppData())
            using (var host = new Form())
            {
                var q = OpenPanel(host);
                TestHost.Get<ComboBox>(q, "qx").SelectedIndex = 1;
                TestHost.Get<TextBox>(q, "qt").Text = "take filter";
                TestHost.Get<A.SavedPositionList>(q, "dw").Add(new A.SavedPosition(1500.0, "mark"));
                ClosePanel(q);
                // eo is read after the close and compared with the second panel's, so both panels
                // use one project settings file.
                Assert.True(File.Exists(q.eo));

                var again = OpenPanel(host);
                Assert.Equal(q.eo, again.eo);
                Assert.Equal(1, TestHost.Get<ComboBox>(again, "qx").SelectedIndex);
                Assert.Equal("take filter", TestHost.Get<TextBox>(again, "qt").Text);
                A.SavedPosition mark = TestHost.Get<A.SavedPositionList>(again, "dw").Single();
                Assert.Equal((1500.0, "mark"), (mark.ToMilliseconds(), mark.Text));
                ClosePanel(again);
            }
        }

        /// <summary>Opens the note editor (EventNoteDialog) from the panel's menu item; once it shows, records its bounds, moves it if asked, and cancels it.</summary>
        static Rectangle EditNote(A.Q q, Rectangle? moveTo = null)
        {
            var qw = TestHost.Get<DataGridView>(q, "qw");
            // The selection is reset to row 0 alone, so the menu item acts on one known event.
            qw.ClearSelection();
            qw.Rows[0].Selected = true;
            Rectangle shown = Rectangle.Empty;
            // The WinForms timer ticks on the UI thread while the modal dialog's loop runs inside
            // the call below, so it can read and move the dialog. It stops at the first sighting,
            // so the cancel is set only once.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    A.EventNoteDialog dialog = Application.OpenForms.OfType<A.EventNoteDialog>().FirstOrDefault();
                    if (dialog == null) return;
                    timer.Stop();
                    shown = dialog.Bounds;
                    if (moveTo != null) dialog.Bounds = moveTo.Value;
                    // Setting DialogResult on a modal form ends its loop, which lets the call
                    // below return.
                    dialog.DialogResult = DialogResult.Cancel;
                };
                timer.Start();
                TestHost.Call(q, "EditNoteMenuItem_Click", null, EventArgs.Empty);
            }
            // If no dialog showed before the call returned, shown is still Rectangle.Empty.
            return shown;
        }

        [Fact]
        public void NoteDialogReopensWhereAndAsLargeAsItWasClosed()
        {
            TestHost.NewProject(p => TestHost.AddTrack(p, false, 0, 2, 5, 1));
            using (FreshAppData())
            using (var host = new Form())
            {
                host.Show();
                var q = OpenPanel(host);
                var moved = new Rectangle(120, 90, 420, 240);
                // The first panel has no stored bounds, so the dialog opens elsewhere; the bounds
                // it is moved to are what the second panel must restore.
                Assert.NotEqual(moved, EditNote(q, moved));
                ClosePanel(q);

                var again = OpenPanel(host);
                Assert.Equal(moved, EditNote(again));
                // Left Ctrl and W held while the form opens skip the restore.
                using (TestHost.HoldKeys("Control_L", "w")) Assert.NotEqual(moved, EditNote(again));
                ClosePanel(again);
            }
        }
    }
}
