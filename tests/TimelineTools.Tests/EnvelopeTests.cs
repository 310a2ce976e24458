/*
 * Exercises the envelope, grouping and backup features of the panel that PagePanel opens on page
 * "mp", each time on a fresh project made by Build. Build gives the first track a pan envelope
 * with points at 1, 3 and 5.5 s and gives the first bus a pan envelope with one point at 5.5 s.
 * The expected listings also show a point at 0 with value 0 on each envelope. Listed reads the nx
 * list as milliseconds=value and Points reads the envelope itself as milliseconds:Y, so most tests
 * check both the UI and the data. Listed and typed values are Y times 100, so Y 0.5 lists as 50.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sony.Vegas;
using Xunit;

namespace TimelineTools.Tests
{
	public class EnvelopeTests
	{
		static void Build(Project p)
		{
			// The audio track is added first so that it becomes Tracks[0], which Pan and the
			// event-based tests index.
			Track audio = TestHost.AddTrack(p, false, 0, 2, 5, 1);
			TestHost.AddTrack(p, true, 0, 3, 4, 2);
			var pan = new Envelope(EnvelopeType.Pan);
			audio.Envelopes.Add(pan);
			pan.Points.Add(new EnvelopePoint(Timecode.FromSeconds(1), 0.5));
			pan.Points.Add(new EnvelopePoint(Timecode.FromSeconds(3), -0.5));
			pan.Points.Add(new EnvelopePoint(Timecode.FromSeconds(5.5), 0.25));
			// BusTracks[0] must already exist in the new project, or this indexer throws before
			// the bus envelope is added.
			BusTrack bus = p.BusTracks[0];
			bus.Envelopes.Add(new Envelope(EnvelopeType.Pan));
			bus.Envelopes[0].Points.Add(new EnvelopePoint(Timecode.FromSeconds(5.5), 0.3));
		}

		static Envelope Pan(PagePanel p) => p.Project.Tracks[0].Envelopes[0];
		/// <summary>
		/// Milliseconds are rounded, so points placed a fraction of a millisecond off still print
		/// as whole numbers, such as 5033 in the level test.
		/// </summary>
		static string Points(Envelope e) => string.Join(",", e.Points.Select(x => Math.Round(x.X.ToMilliseconds()) + ":" + x.Y));
		/// <summary>
		/// Rows are sorted by point time, so the expected strings do not depend on the list's own
		/// order; Value is the percentage, so Y -0.5 appears as -50.
		/// </summary>
		static string Listed(PagePanel p) =>
			string.Join(",", p.Get<ListBox>("nx").Items.Cast<A.EnvelopePointItem>().OrderBy(l => l.point.X).Select(l => l.point.X.ToMilliseconds() + "=" + l.Value));

		/// <summary>
		/// The list is cleared first so that only the requested points end up selected. The time is
		/// compared as an exact double: 5500 / 1000 gives exactly 5.5, so callers pass seconds that
		/// divide cleanly.
		/// </summary>
		static void SelectPoints(PagePanel p, params double[] seconds)
		{
			ListBox nx = p.Get<ListBox>("nx");
			nx.ClearSelected();
			for (int i = 0; i < nx.Items.Count; i++)
				if (seconds.Contains(((A.EnvelopePointItem)nx.Items[i]).point.X.ToMilliseconds() / 1000)) nx.SetSelected(i, true);
		}

		[Fact]
		public void PointListShowsTheEnvelopeOfTheChosenTrackOrBus()
		{
			using (var p = new PagePanel("mp", Build))
			{
				// With nothing chosen, the list shows the track's envelope: the implicit 0 point
				// and then 0.5, -0.5 and 0.25 as percentages.
				Assert.Equal("0=0,1000=50,3000=-50,5500=25", Listed(p));
				ComboBox ob = p.Get<ComboBox>("ob");
				// The last ob entry is expected to be the bus, whose list holds the 0 point and
				// its 0.3 point, shown as 30.
				ob.SelectedIndex = ob.Items.Count - 1;
				Assert.Equal("0=0,5500=30", Listed(p));
			}
		}

		[Theory]
		[InlineData(1, "3000=-50")]
		[InlineData(2, "0=0,3000=-50")]
		[InlineData(3, "1000=50,5500=25")]
		[InlineData(4, "0=0,1000=50,5500=25")]
		[InlineData(5, "0=0")]
		public void PointFilterKeepsThePointsThatPassTheOperator(int op, string expected)
		{
			using (var p = new PagePanel("mp", Build))
			{
				// With threshold 0 the expected rows show what each index does. Index 1 keeps only
				// -50; index 2 also keeps the 0 point; index 3 keeps the two positive points;
				// index 4 adds 0 to those; index 5 keeps only the 0 point.
				p.Get<ComboBox>("nc").SelectedIndex = op;
				p.Get<TextBox>("nj").Text = "0";
				p.Key("nj", Keys.Return);
				Assert.Equal(expected, Listed(p));
			}
		}

		[Fact]
		public void EnterInTheValueBoxSetsTheSelectedPoints()
		{
			using (var p = new PagePanel("mp", Build))
			{
				SelectPoints(p, 1, 5.5);
				Assert.True(p.Get<TextBox>("nj").Enabled);
				// -20 is a percentage, so both selected points, at 1 s and 5.5 s, become -0.2
				// while the 0 and 3 s points keep their values.
				p.Get<TextBox>("nj").Text = "-20";
				p.Key("nj", Keys.Return);
				Assert.Equal("0:0,1000:-0.2,3000:-0.5,5500:-0.2", Points(Pan(p)));
			}
		}

		[Fact]
		public void EnvelopeLevelOverEachSelectedEventThroughTheDialog()
		{
			using (var p = new PagePanel("mp", Build))
			{
				// Only the second event of the track, spanning 5 to 6 s in the expected points, is
				// selected, so only that span is rewritten.
				p.Project.Tracks[0].Events[1].Selected = true;
				using (TestHost.AnswerDialogs(act: f =>
				{
					// The handler sees every dialog that opens and answers only the level dialog,
					// entering 100 and confirming.
					if (!(f is A.EnvelopeLevelDialog)) return;
					TestHost.Get<TextBox>(f, "tbEventName").Text = "100";
					TestHost.Get<Button>(f, "btnOk").PerformClick();
				}))
					p.Click("ja");
				// Inside the 5–6 s span the 5500 point is gone. Points at 5033 and 5967 hold 1
				// (100 percent), edge points at 5000 and 6000 hold -0.5, and the points before 5 s
				// are unchanged.
				Assert.Equal("0:0,1000:0.5,3000:-0.5,5000:-0.5,5033:1,5967:1,6000:-0.5", Points(Pan(p)));
			}
		}

		[Fact]
		public void TheMenuShowsDeleteForSelectedPoints_WhichKeepsPointZeroAtZero()
		{
			// The 0 point is moved to 0.4 first, so the later delete visibly puts it back to 0
			// rather than leaving its value alone.
			using (var p = new PagePanel("mp", q => { Build(q); q.Tracks[0].Envelopes[0].Points[0].Y = 0.4; }))
			{
				var menu = p.Get<ContextMenuStrip>("jc");
				// The menu is opened once with no points selected and once with points at 0 and 1
				// s selected; th is expected to be visible only in the second pass.
				foreach (bool selected in new[] { false, true })
				{
					if (selected) SelectPoints(p, 0, 1);
					menu.Show(p.Get<ListBox>("nx"), 5, 5);
					Assert.Equal(selected, p.Get<ToolStripItem>("th").Visible);
					menu.Close();
				}
				p.Click("th");
				// Deleting removes the 1 s point, while the point at 0 stays in place with its
				// value reset to 0.
				Assert.Equal("0:0,3000:-0.5,5500:0.25", Points(Pan(p)));
				Assert.Equal("0=0,3000=-50,5500=25", Listed(p));
			}
		}

		[Theory]
		[InlineData(false, 1, "True,False")]
		[InlineData(true, 5.5, "False,True")]
		public void SelectEventsUnderTheSelectedPoints(bool bus, double point, string selected)
		{
			using (var p = new PagePanel("mp", Build))
			{
				ComboBox ob = p.Get<ComboBox>("ob");
				if (bus) ob.SelectedIndex = ob.Items.Count - 1;
				SelectPoints(p, point);
				// Only the bus case is expected to open the bus picker; the handler confirms it
				// with OK and ignores any other form.
				using (TestHost.AnswerDialogs(act: f => { if (f is A.BusTrackPickerDialog) TestHost.Get<Button>(f, "okButton").PerformClick(); }))
					p.Click("tk");
				Assert.Equal(selected, string.Join(",", p.Project.Tracks[0].Events.Select(e => e.Selected)));
			}
		}

		[Fact]
		public void SelectPointsInsideTheSelectedEvents()
		{
			using (var p = new PagePanel("mp", Build))
			{
				// Selecting the 5–6 s event and clicking tl selects only the 5.5 s point, the one
				// point inside it.
				p.Project.Tracks[0].Events[1].Selected = true;
				p.Click("tl");
				Assert.Equal("5500", string.Join(",", p.Get<ListBox>("nx").SelectedItems.Cast<A.EnvelopePointItem>().Select(l => l.point.X.ToMilliseconds())));
			}
		}

		[Fact]
		public void GroupTreeExpandsCollapsesAndUngroupsInOneUndo()
		{
			using (var p = new PagePanel("mp", Build))
			{
				// Grouping the first events of tracks 1 and 0 makes a single group of two, which
				// the tree built by mw shows as one node with two children.
				p.Project.Tracks[1].Events[0].Group.Add(p.Project.Tracks[0].Events[0]);
				p.Click("mw");
				TreeView mx = p.Get<TreeView>("mx");
				TreeNode group = mx.Nodes[0].Nodes.Cast<TreeNode>().Single();
				Assert.Equal(2, group.Nodes.Count);
				p.Click("rx");
				Assert.True(group.IsExpanded);
				p.Click("rz");
				Assert.False(group.IsExpanded);
				mx.SelectedNode = group;
				p.Get<ContextMenuStrip>("iv").Show(mx, 0, 0);
				// The undo log length is taken just before sc, so the ungroup must add exactly one
				// entry however many events it touches.
				int undo = UndoBlock.Log.Count;
				p.Click("sc");
				p.Get<ContextMenuStrip>("iv").Close();
				Assert.Equal(undo + 1, UndoBlock.Log.Count);
				Assert.False(p.Project.Tracks[0].Events[0].IsGrouped);
				Assert.Empty(mx.Nodes[0].Nodes);
			}
		}

		[Fact]
		public void BackupIsArmedOnlyForAnIntervalOfAMinuteOrMore()
		{
			using (var p = new PagePanel("mp", Build))
			{
				CheckBox mu = p.Get<CheckBox>("mu");
				var ki = p.Get<System.Windows.Forms.Timer>("ki");
				// 30 is below the one-minute minimum, so the click leaves both the box unchecked
				// and the timer ki off.
				p.Get<TextBox>("mt").Text = "30";
				TestHost.Call(mu, "OnClick", EventArgs.Empty);
				Assert.False(mu.Checked || ki.Enabled);
				p.Get<TextBox>("mt").Text = "90";
				TestHost.Call(mu, "OnClick", EventArgs.Empty);
				Assert.True(mu.Checked && ki.Enabled);
				// The interval is the typed seconds times 1000: 90 s gives 90000 ms.
				Assert.Equal(90000, ki.Interval);
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void BackupMovesTheProjectAwayOrCopiesItOnSave(bool forced)
		{
			using (var p = new PagePanel("mp", Build))
			{
				string veg = p.Project.FilePath, folder = Path.GetDirectoryName(veg);
				A.CheckedOptionList dx = p.Get<A.CheckedOptionList>("dx");
				// Saving first makes the file on disk match the project, so saved holds the
				// content from before the change made below.
				p.Vegas.SaveProject();
				string saved = File.ReadAllText(veg);
				dx[A.IH.A(7461)].Default = false;
				dx[A.IH.A(18716)].Default = forced;
				p.Get<TextBox>("mt").Text = "60";
				TestHost.Call(p.Get<CheckBox>("mu"), "OnClick", EventArgs.Empty);
				// Adding a track marks the project modified, which the backup has to act on.
				p.Project.Tracks.Add(new AudioTrack());
				try
				{
					if (forced) p.Vegas.SaveProject();
					else p.Get<System.Windows.Forms.Timer>("ki").Interval = 50;
					TestHost.Pump(500);
					// Exactly one backup file must exist next to the project folder, named from
					// the folder name; Single throws on none or several, and the file is deleted
					// below so each case starts clean.
					string backup = Directory.GetFiles(Path.GetDirectoryName(folder), Path.GetFileName(folder) + "*" + A.IH.A(18962)).Single();
					Assert.Equal(forced, backup.Contains(A.IH.A(18937)));
					// In the save case the backup copies the newly saved file; in the timer case
					// it holds the earlier saved content, while the project file itself is
					// rewritten in both cases.
					Assert.Equal(forced ? File.ReadAllText(veg) : saved, File.ReadAllText(backup));
					Assert.NotEqual(saved, File.ReadAllText(veg));
					Assert.False(p.Project.IsModified);
					File.Delete(backup);
				}
				finally
				{
					// Stopping the timer and resetting the option in finally keeps a failed
					// assertion from leaving a backup armed for later tests.
					p.Get<System.Windows.Forms.Timer>("ki").Enabled = false;
					dx[A.IH.A(18716)].Default = false;
					TestHost.Call(p.Q, "GD");
				}
			}
		}
	}
}
