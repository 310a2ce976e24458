/*
 * Drives one tab page of the panel, "oc", through its controls and checks the markers, regions, CD
 * tracks and events that result. Each test builds a fresh project, wraps the panel in PagePanel
 * with that page selected, and reaches the panel's private fields by name to set values, click, or
 * send keys. Assertions read the rows of the list box "ro" or the project itself through small
 * string helpers, so each expectation is one comparable string. Some tests answer the dialogs a
 * click opens through TestHost.AnswerDialogs, and some count UndoBlock.Log entries to check that
 * one action makes one undo entry.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sony.Vegas;
using Xunit;

namespace TimelineTools.Tests
{
	/// <summary>The panel as the dock view builds it (new Q, then OnLoaded's Q.A), on a form, with one tab page shown.</summary>
	sealed class PagePanel : IDisposable
	{
		readonly Form form = new Form { Size = new System.Drawing.Size(800, 520) };
		/// <summary>
		/// The host of the new project; tests use it for the transport's cursor, the time selection
		/// and the playback events.
		/// </summary>
		public readonly Vegas Vegas;
		public readonly A.Q Q;

		/// <summary>
		/// Builds the project through the callback before the panel is shown. It then switches the
		/// tab control "qy" to the requested page and pumps messages for 100 ms, so pending window
		/// messages are handled before a test reads the page.
		/// </summary>
		public PagePanel(string page, Action<Project> build)
		{
			Vegas = TestHost.NewProject(build);
			Q = TestHost.ShowPanel(form, 0);
			Get<TabControl>("qy").SelectedTab = Get<TabPage>(page);
			TestHost.Pump(100);
		}

		public Project Project => Vegas.Project;
		public T Get<T>(string field) => TestHost.Get<T>(Q, field);
		/// <summary>
		/// The field is fetched as object and PerformClick is invoked by name, so this works for
		/// any control or menu item that has that method, not only buttons.
		/// </summary>
		public void Click(string field) => TestHost.Call(Get<object>(field), "PerformClick");
		/// <summary>
		/// Calls the protected OnKeyDown directly, which raises KeyDown on that control, so the key
		/// reaches the same handlers a real key press would.
		/// </summary>
		public void Key(string field, Keys keys) => TestHost.Call(Get<Control>(field), "OnKeyDown", new KeyEventArgs(keys));
		public void Dispose() => form.Dispose();
	}

	public class MarkersTests
	{
		/// <summary>
		/// The split and event-start tests read these as an audio track 0 with events at 0–2 s and
		/// 5–6 s, and a video track 1 with events at 0–3 s and 4–6 s, given as pairs of start and
		/// length in seconds.
		/// </summary>
		static void Tracks(Project p)
		{
			TestHost.AddTrack(p, false, 0, 2, 5, 1);
			TestHost.AddTrack(p, true, 0, 3, 4, 2);
		}

		static Timecode S(double seconds) => Timecode.FromSeconds(seconds);

		/// <summary>
		/// The listed times count 30 per second of position, so m1 at 1 s lists as 30, m2 as 90, r2
		/// at 4 s as 120 and cd2 at 2 s as 60.
		/// </summary>
		static void Build(Project p)
		{
			Tracks(p);
			p.Markers.Add(new Marker(S(1), "m1"));
			p.Markers.Add(new Marker(S(3), "m2"));
			p.Regions.Add(new Region(S(1), S(1), "r1"));
			p.Regions.Add(new Region(S(4), S(0.5), "r2"));
			p.CDTracks.Add(new CDRegion(S(0), S(2), "cd1"));
			p.CDTracks.Add(new CDRegion(S(2), S(1), "cd2"));
		}

		/// <summary>
		/// Rows are joined with "|"; each row is the listed time, two spaces and the label.
		/// </summary>
		static string List(PagePanel p) => string.Join("|", p.Get<ListBox>("ro").Items.Cast<object>());
		static string Selected(PagePanel p) => string.Join("|", p.Get<ListBox>("ro").SelectedItems.Cast<object>());
		/// <summary>
		/// Each item becomes its position in whole milliseconds, then "+" and its length for
		/// regions, then the label with no separator. For example, r1 at 1 s lasting 1 s gives
		/// "1000+1000r1".
		/// </summary>
		static string Times<T>(MarkerList<T> list) where T : Marker =>
			string.Join(",", list.Select(m => Math.Round(m.Position.ToMilliseconds()) + (m is Region r ? "+" + Math.Round(r.Length.ToMilliseconds()) : "") + m.Label));
		/// <summary>
		/// Each event becomes start-end in milliseconds, in track order, which shows where splits
		/// fell.
		/// </summary>
		static string Events(Track t) => string.Join(",", t.Events.Select(e => e.Start.ToMilliseconds() + "-" + e.End.ToMilliseconds()));

		[Fact]
		public void ListShowsMarkersRegionsOrCdTracksWithTheirCount()
		{
			using (var p = new PagePanel("oc", Build))
			{
				Assert.Equal("30  m1|90  m2", List(p));
				Assert.StartsWith("2", p.Get<Label>("rn").Text);
				// The click and the check box below change which kind of item is listed: regions
				// first, then CD tracks.
				p.Click("rc");
				Assert.Equal("30  r1|120  r2", List(p));
				p.Get<CheckBox>("tt").Checked = true;
				Assert.Equal("0  cd1|60  cd2", List(p));
			}
		}

		[Fact]
		public void MediaMarkersOfEventsOnSelectedTracksJoinTheListByOption()
		{
			using (var p = new PagePanel("oc", Build))
			{
				// A media marker at 0.5 s inside the first audio event's media. The test expects
				// it in the list only with its track selected and option 0 checked, sorted in by
				// time as 15.
				p.Project.Tracks[0].Events[0].ActiveTake.Media.Markers.Add(new MediaMarker(S(0.5), "mm"));
				p.Project.Tracks[0].Selected = true;
				p.Get<ListView>("vo").Items[0].Checked = true;
				Assert.Equal("15  mm|30  m1|90  m2", List(p));
			}
		}

		[Fact]
		public void TimeFormatButtonsRewriteTheListedTimes()
		{
			using (var p = new PagePanel("oc", Build))
			{
				p.Click("ri");
				// The expected prefix comes from A.VD.A itself, so only the prefix and the label
				// are fixed by the test. The last click returns the list to the 30-per-second
				// numbers.
				Assert.StartsWith(A.VD.A(S(1), A.TimeTextFormat.C) + "  m1", List(p));
				p.Click("uw");
				Assert.StartsWith(A.VD.A(S(1), A.TimeTextFormat.D) + "  m1", List(p));
				p.Click("rh");
				Assert.StartsWith("30  m1", List(p));
			}
		}

		[Theory]
		[InlineData("markers", true, "m2", "90  m2", "")]
		[InlineData("markers", false, "m2", "30  m1|90  m2", "")]   // selecting compares type names with hidden strings
		[InlineData("regions", true, "r2", "120  r2", "")]
		[InlineData("cd", true, "cd1", "0  cd1", "")]
		public void LabelFilterListsOnlyOrSelectsTheMatches(string mode, bool matchesOnly, string label, string listed, string selected)
		{
			using (var p = new PagePanel("oc", Build))
			{
				// The mode picks the item kind as in the list test. matchesOnly decides whether
				// non-matching rows drop out, and Return in the filter box applies the label.
				if (mode != "markers") p.Click("rc");
				p.Get<CheckBox>("tt").Checked = mode == "cd";
				p.Get<CheckBox>("vs").Checked = matchesOnly;
				p.Get<TextBox>("ra").Text = label;
				p.Key("ra", Keys.Return);
				Assert.Equal(listed, List(p));
				Assert.Equal(selected, Selected(p));
			}
		}

		[Fact]
		public void ListOptionsKeepTheirRules()
		{
			using (var p = new PagePanel("oc", Build))
			{
				ListView vo = p.Get<ListView>("vo");
				p.Click("rc");
				// With the list on regions, checking option 5 after option 4 leaves 4 unchecked.
				// Unchecking 1 and then checking 2 makes the option list report item 2 as not at
				// its default.
				vo.Items[4].Checked = true;
				vo.Items[5].Checked = true;
				Assert.False(vo.Items[4].Checked);
				vo.Items[1].Checked = false;
				vo.Items[2].Checked = true;
				Assert.False(p.Get<A.CheckedOptionList>("dy")[2].Default);
			}
		}

		[Fact]
		public void SelectingAMarkerMovesTheCursorAndPreviewsFiveSeconds()
		{
			using (var p = new PagePanel("oc", Build))
			{
				bool playing = false;
				p.Vegas.PlaybackStarted += (s, e) => playing = true;
				p.Vegas.PlaybackStopped += (s, e) => playing = false;
				// Row 1 is m2, so the cursor goes to 3 s; with option 2 still off, nothing plays.
				p.Get<ListBox>("ro").SelectedIndex = 1;
				Assert.Equal(3000, p.Vegas.Transport.CursorPosition.ToMilliseconds(), 3);
				Assert.False(playing);
				p.Get<ListView>("vo").Items[2].Checked = true;
				p.Get<ListBox>("ro").SelectedIndex = 0;
				Assert.True(playing);
				// With option 2 checked, selecting a row starts playback; 5300 ms, a little over
				// five seconds, lets that preview run out and stop.
				TestHost.Pump(5300);
				Assert.False(playing);
			}
		}

		[Fact]
		public void RegionMenuTogglesStartAndEndAndSetsTheTimeSelection()
		{
			using (var p = new PagePanel("oc", Build))
			{
				p.Click("rc");
				// Row 1 is r2, 4 s long 0.5 s, so the cursor goes to 4000. The first menu click
				// moves it to the end at 4500, and the second makes the time selection start 4000
				// with length 500.
				p.Get<ListBox>("ro").SelectedIndex = 1;
				Assert.Equal(4000, p.Vegas.Transport.CursorPosition.ToMilliseconds(), 3);
				p.Click("vx");
				Assert.Equal(4500, p.Vegas.Transport.CursorPosition.ToMilliseconds(), 3);
				p.Click("vy");
				Assert.Equal(4000, p.Vegas.Transport.SelectionStart.ToMilliseconds(), 3);
				Assert.Equal(500, p.Vegas.Transport.SelectionLength.ToMilliseconds(), 3);
			}
		}

		[Fact]
		public void SelectAllNoneAndEveryNth()
		{
			// Markers at 1, 3, 4 and 5 s give four rows.
			using (var p = new PagePanel("oc", q => { Build(q); q.Markers.Add(new Marker(S(4), "m3")); q.Markers.Add(new Marker(S(5), "m4")); }))
			{
				p.Click("rk");
				Assert.Equal(4, p.Get<ListBox>("ro").SelectedItems.Count);
				p.Click("rj");
				Assert.Equal("", Selected(p));
				// Only the every-nth dialog is answered: its step is set to 1 and OK is clicked.
				using (TestHost.AnswerDialogs(act: f =>
				{
					if (!(f is A.SelectEveryNthDialog)) return;
					TestHost.Get<NumericUpDown>(f, "stepUpDown").Value = 1;
					TestHost.Get<Button>(f, "okButton").PerformClick();
				}))
					p.Click("vl");
				Assert.Equal("90  m2|120  m3", Selected(p));
			}
		}

		[Fact]
		public void DeleteSelectedByButtonAndByDeleteKey()
		{
			using (var p = new PagePanel("oc", Build))
			{
				// Removing m1 by button leaves m2 as row 0, which the Delete key then removes.
				p.Get<ListBox>("ro").SelectedIndex = 0;
				p.Click("vm");
				Assert.Equal("3000m2", Times(p.Project.Markers));
				p.Get<ListBox>("ro").SelectedIndex = 0;
				p.Key("ro", Keys.Delete);
				Assert.Equal("", Times(p.Project.Markers));
			}
		}

		[Fact]
		public void MoveSelectedToTheCursorByMenuAndShiftArrow()
		{
			using (var p = new PagePanel("oc", Build))
			{
				ListBox ro = p.Get<ListBox>("ro");
				ro.SelectedIndex = 0;
				p.Vegas.Transport.CursorPosition = S(0.5);
				p.Click("jv");
				Assert.Equal("500m1,3000m2", Times(p.Project.Markers));
				// The selection is cleared first, so only row 1, m2, is moved to the cursor at 4 s
				// by Shift+Right.
				ro.ClearSelected();
				ro.SelectedIndex = 1;
				p.Vegas.Transport.CursorPosition = S(4);
				p.Key("ro", Keys.Right | Keys.Shift);
				Assert.Equal("500m1,4000m2", Times(p.Project.Markers));
			}
		}

		[Fact]
		public void SortRebuildsMarkersAndRegionsInOneUndo()
		{
			using (var p = new PagePanel("oc", Build))
			{
				// One click must add exactly one undo block. The times stay the same because Build
				// already added the items in order.
				int undo = UndoBlock.Log.Count;
				p.Click("rw");
				Assert.Equal(undo + 1, UndoBlock.Log.Count);
				Assert.Equal("1000m1,3000m2", Times(p.Project.Markers));
				Assert.Equal("1000+1000r1,4000+500r2", Times(p.Project.Regions));
			}
		}

		[Fact]
		public void ExportCopiesTheSelectedItemsToTheClipboardByOption()
		{
			using (var p = new PagePanel("oc", Build))
			{
				p.Get<ListView>("vo").Items[8].Checked = true;
				p.Click("rk");
				p.Click("tb");
				// Fields are split by the current culture's list separator, so the expectation
				// reads that separator instead of fixing one.
				string separator = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;
				// Both CR and LF split, and empty entries are dropped, so either line ending gives
				// exactly two lines.
				string[] lines = Clipboard.GetText().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
				Assert.Equal(2, lines.Length);
				Assert.True(lines[0].StartsWith("30" + separator) && lines[0].EndsWith("m1"), lines[0]);
				Assert.True(lines[1].StartsWith("90" + separator) && lines[1].EndsWith("m2"), lines[1]);
			}
		}

		/// <summary>
		/// Writes the lines to list.txt beside the project file, types the offset, and answers the
		/// file dialog with that path.
		/// </summary>
		static void Import(PagePanel p, string offset, params string[] lines)
		{
			string file = Path.Combine(Path.GetDirectoryName(p.Project.FilePath), "list.txt");
			File.WriteAllLines(file, lines);
			p.Get<TextBox>("ty").Text = offset;
			using (TestHost.AnswerDialogs(act: f => Pages.FileDialog(f, file)))
				p.Click("sd");
		}

		[Fact]
		public void ImportAddsTheFilesMarkersWithTheOffsetInOneUndo()
		{
			using (var p = new PagePanel("oc", Tracks))
			{
				int undo = UndoBlock.Log.Count;
				// With offset 1 s: 45 is 45/30 = 1.5 s, giving 2.5 s; 2.5 with a dot is seconds,
				// giving 3.5 s; the second line has no label.
				Import(p, "1", "45\tforty-five", "2.5");
				Assert.Equal("2500forty-five,3500", Times(p.Project.Markers));
				Assert.Equal(undo + 1, UndoBlock.Log.Count);
			}
		}

		/// <summary>
		/// At offset 0 and 30 per second: "00:00:03.10" ends in two digits read as frames, 3 s plus
		/// 10/30 s, so 3333. Three digits are milliseconds, so 3100. For regions, 30 then 90 is 1 s
		/// to 3 s; 60 then 30 gives start 2 s and length 1 s; a single time gives length 0. The
		/// trailing "no time" line adds nothing.
		/// </summary>
		[Theory]
		[InlineData(true, "45", "1500")]
		[InlineData(true, "2.5\tsecs", "2500secs")]
		[InlineData(true, "00:00:03.10", "3333")]
		[InlineData(true, "00:00:03.100", "3100")]
		[InlineData(false, "30\t90\tend", "1000+2000end")]
		[InlineData(false, "60\t30\tlength", "2000+1000length")]
		[InlineData(false, "60\tlabel", "2000+0label")]
		public void ImportReadsEachLineForm(bool markers, string line, string expected)
		{
			using (var p = new PagePanel("oc", Tracks))
			{
				if (!markers) p.Click("rc");
				Import(p, "0", line, "no time");
				Assert.Equal(expected, markers ? Times(p.Project.Markers) : Times(p.Project.Regions));
			}
		}

		/// <summary>
		/// The marks go on the video track, row 1. With rr off, markers go at its event starts 0 s
		/// and 4 s and at its last end 6 s; with rr on, only 4 s is marked.
		/// </summary>
		[Theory]
		[InlineData(true, "0,4000,6000")]
		[InlineData(false, "4000")]
		public void MarkersAtTheEventStartsOfTheChosenTrack(bool atEnd, string expected)
		{
			using (var p = new PagePanel("oc", Tracks))
			{
				p.Get<ListBox>("ru").SelectedIndex = 1;
				p.Get<CheckBox>("rr").Checked = !atEnd;
				p.Click("rq");
				Assert.Equal(expected, string.Join(",", p.Project.Markers.Select(m => m.Position.ToMilliseconds())));
			}
		}

		[Fact]
		public void DeleteAllMarkersAfterConfirmation()
		{
			using (var p = new PagePanel("oc", Build))
			{
				using (TestHost.AnswerDialogs())
					p.Click("rp");
				Assert.Equal(0, p.Project.Markers.Count);
				// Only markers are removed; both regions stay.
				Assert.Equal(2, p.Project.Regions.Count);
			}
		}

		[Fact]
		public void SplitAtSelectedMarkersSplitsGroupedEventsToo()
		{
			using (var p = new PagePanel("oc", Build))
			{
				Track video = p.Project.Tracks[1], audio = p.Project.Tracks[0];
				// Grouping the video event 0–3 s with the audio event 0–2 s makes the split at m1
				// (1 s) on the video track cut the audio event too.
				video.Events[0].Group.Add(audio.Events[0]);
				p.Get<ListBox>("ro").SelectedIndex = 0;
				p.Get<ListBox>("ru").SelectedIndex = 1;
				using (TestHost.AnswerDialogs(DialogResult.Yes))
					p.Click("rl");
				Assert.Equal("0-1000,1000-3000,4000-6000", Events(video));
				Assert.Equal("0-1000,1000-2000,5000-6000", Events(audio));
				// The right pieces are grouped with each other, the left ones stay grouped.
				Assert.Equal(new[] { video.Events[1], audio.Events[1] }, video.Events[1].Group);
				Assert.Equal(new[] { video.Events[0], audio.Events[0] }, video.Events[0].Group);
			}
		}

		[Fact]
		public void SplitAtSelectedRegionCutsAtItsEndAndStart()
		{
			using (var p = new PagePanel("oc", Build))
			{
				p.Click("rc");
				// Region r1 covers 1–2 s, so the video event 0–3 s is cut at both of its ends into
				// three pieces.
				p.Get<ListBox>("ro").SelectedIndex = 0;
				p.Get<ListBox>("ru").SelectedIndex = 1;
				using (TestHost.AnswerDialogs())
					p.Click("rl");
				Assert.Equal("0-1000,1000-2000,2000-3000,4000-6000", Events(p.Project.Tracks[1]));
			}
		}

		[Fact]
		public void CdTracksFromTheEventsOfAnAudioTrack()
		{
			using (var p = new PagePanel("oc", Tracks))
			{
				p.Get<ListBox>("ru").SelectedIndex = 0;
				p.Click("rm");
				// Each event of the audio track, row 0, becomes one CD track, labelled with a
				// three-digit number and its clip's file name.
				Assert.Equal(new[] { "001: clip1.wav", "002: clip2.wav" }, p.Project.CDTracks.Select(c => c.Label));
				Assert.Equal(0, p.Project.CDTracks[0].Position.FrameCount);
			}
		}

		/// <summary>
		/// Summarises the event as: motion keyframe count; the first keyframe's box as
		/// left,top,right,bottom; its rotation; effect count; the first effect's keyframe count, or
		/// 0 with no effect; and whether a fade-in transition is set.
		/// </summary>
		static string Motion(VideoEvent ev)
		{
			VideoMotionKeyframe k = ev.VideoMotion.Keyframes[0];
			Effect fx = ev.Effects.FirstOrDefault();
			return string.Format("{0} {1:0},{2:0},{3:0},{4:0} {5:0} {6} {7} {8}", ev.VideoMotion.Keyframes.Count,
				k.TopLeft.X, k.TopLeft.Y, k.BottomRight.X, k.BottomRight.Y, k.Rotation, ev.Effects.Count, fx?.Keyframes.Count ?? 0, ev.FadeIn.Transition != null);
		}

		[Theory]
		[InlineData(1, false, "2 202,-30,398,430 30 0 0 False")]
		[InlineData(2, false, "2 202,-30,398,430 30 1 0 True")]
		[InlineData(3, false, "2 202,-30,398,430 30 1 1 True")]
		[InlineData(4, false, "2 202,-30,398,430 30 1 2 False")]
		[InlineData(5, false, "1 0,0,640,480 0 1 2 True")]
		[InlineData(6, false, "1 202,-30,398,430 30 1 2 True")]
		[InlineData(8, false, "2 183,3,417,397 30 1 2 True")]
		[InlineData(10, false, "1 960,540,2880,1620 0 1 2 True")]
		[InlineData(11, false, "1 -640,-300,1280,780 0 1 2 True")]
		[InlineData(12, true, "2 100,50,500,350 0 1 2 True")]
		[InlineData(13, false, "2 -261,-748,861,1148 30 1 2 True")]
		public void VideoFixesApplyEachOptionToTheChosenTracksSelectedEvents(int option, bool byKey, string expected)
		{
			using (var p = new PagePanel("oc", q => TestHost.AddTrack(q, true, 0, 3)))
			{
				var ev = (VideoEvent)p.Project.Tracks[0].Events[0];
				var stream = (VideoStream)ev.ActiveTake.MediaStream;
				// Only option 10 runs on 3840 by 2160 media; the other rows use 640 by 480.
				stream.Width = option == 10 ? 3840 : 640;
				stream.Height = option == 10 ? 2160 : 480;
				VideoMotionKeyframes motion = ev.VideoMotion.Keyframes;
				// A 400 by 300 box from 100,50 to 500,350, which is then turned by 30 and followed
				// by a second keyframe at 1 s.
				motion[0].Bounds = new VideoMotionBounds(100, 50, 500, 50, 500, 350, 100, 350);
				motion[0].RotateBy(30);
				motion.Add(new VideoMotionKeyframe(S(1)));
				Effect blur = ev.Effects.AddEffect(p.Vegas.PlugIns.GetChildByName("Gaussian Blur"));
				blur.Keyframes.Add(new Keyframe(S(1)));
				ev.FadeIn.Transition = new Effect(p.Vegas.PlugIns.GetChildByName("Crossfade"));
				p.Click("of");
				p.Get<ListView>("wd").Items[option].Checked = true;
				using (TestHost.AnswerDialogs())
					if (byKey) p.Key("qy", Keys.Control | Keys.Alt | Keys.C);
					else p.Click("og");
				Assert.Equal(expected, Motion(ev));
			}
		}
	}
}
