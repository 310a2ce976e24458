using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Sony.Vegas;
using TimelineTools;

namespace A
{
	public sealed partial class Q : UserControl
	{
		// Comparison and action delegates, created on first use and kept for later sorts.
		private static Comparison<Q.MarkerRegionEntry> wv;

		private static Comparison<SavedPosition> ww;

		private static Comparison<SavedPosition> wx;

		private static Comparison<VD> wy;

		private static Action<string> wz;

		/// <summary>
		/// Which points A(Q.PointListSource) put into the point list nx: A those of the envelope chosen in nz,
		/// B those of that envelope inside the selected events, C those of every envelope in nz.
		/// </summary>
		private Q.PointListSource pointSource = global::A.Q.PointListSource.A;

		/// <summary>
		/// The plug-in list file last opened or saved, and the folder the save dialog opens in.
		/// </summary>
		private string FileName = "";

		private string FilterNom = "";

		/// <summary>
		/// Name of the root element of a saved plug-in list file.
		/// </summary>
		private const string XmlFileNameTracks = "Tracks";

		/// <summary>
		/// Deselects every event of the project, in one undo step.
		/// </summary>
		public void VB()
		{
			using (new UndoBlock(IH.A(14093)))
			{
				try
				{
					foreach (Track track in BF.ano.Project.Tracks)
					{
						foreach (TrackEvent trackEvent in track.Events)
						{
							trackEvent.Selected = false;
						}
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Refills the envelope picker nz with the envelopes of the track or bus chosen in ob. The
		/// chosen index is kept when it still exists.
		/// </summary>
		public void XB()
		{
			int num = nz.SelectedIndex;
			try
			{
				nz.Items.Clear();
				TrackItem rE = ob.SelectedItem as TrackItem;
				if (rE == null)
				{
					return;
				}
				Envelopes envelopes = (rE is BusTrackItem) ? ((BusTrackItem)rE).bustrack.Envelopes : rE.track.Envelopes;
				foreach (Envelope envelope in envelopes)
				{
					int num2 = nz.Items.Add(new EnvelopeListItem(envelope, null, true));
				}
				if (nz.Items.Count > 0)
				{
					nz.DisplayMember = IH.A(1);
					nz.SelectedIndex = (num != -1) ? BF.A<int>(num, 0, nz.Items.Count - 1) : 0;
				}
			}
			catch (Exception ex)
			{
				BF.A(ex, "Timeline Tools - Q.XB", ex.Message, "");
			}
		}

		/// <summary>
		/// The overlap value oy (with its unit label ox) only counts while the overlap option pd
		/// is on, so it follows pd.
		/// </summary>
		public void ZB()
		{
			bool flag = pd.Enabled && pd.Checked;
			oy.Enabled = flag;
			ox.Enabled = flag;
		}

		/// <summary>
		/// Empties the clip list eg.
		/// </summary>
		public void CC()
		{
			eg.Clear();
			bool flag = qw.Focus();
		}

		/// <summary>
		/// Refills the point list nx from the source A(Q.PointListSource) chose. Unless nc is on its first mode
		/// (any value), only points whose shown value passes nc's comparison with the number in nj
		/// are listed. With keepTop the list stays scrolled where it was.
		/// </summary>
		public void G(bool keepTop)
		{
			int top = nx.TopIndex;
			nx.BeginUpdate();
			try
			{
				nx.Items.Clear();
				EnvelopeListItem qE = nz.SelectedItem as EnvelopeListItem;
				// The value box nj (new value, or the filter's limit) is usable once an envelope is chosen.
				nj.Enabled = qE != null;
				if (qE == null)
				{
					return;
				}
				PointValueFilter kE = nc.SelectedItem as PointValueFilter;
				double limit = 0.0;
				bool filter = kE != null && nc.SelectedIndex > 0 && double.TryParse(nj.Text.Trim(), out limit);
				List<EnvelopeListItem> list = new List<EnvelopeListItem>();
				if (pointSource == global::A.Q.PointListSource.C)
				{
					foreach (object obj in nz.Items)
					{
						list.Add((EnvelopeListItem)obj);
					}
				}
				else
				{
					list.Add(qE);
				}
				TrackItem rE = ob.SelectedItem as TrackItem;
				foreach (EnvelopeListItem item in list)
				{
					foreach (EnvelopePoint point in item.envelope.Points)
					{
						if (pointSource == global::A.Q.PointListSource.B)
						{
							// Only points that lie on a selected event of the track, both ends
							// inclusive.
							bool inside = false;
							if (rE != null && rE.track != null)
							{
								foreach (TrackEvent trackEvent in rE.track.Events)
								{
									if (trackEvent.Selected && point.X >= trackEvent.Start && point.X <= trackEvent.End)
									{
										inside = true;
										break;
									}
								}
							}
							if (!inside)
							{
								continue;
							}
						}
						EnvelopePointItem lE = new EnvelopePointItem(point, item);
						if (!filter || kE.A(lE.Value, limit))
						{
							int num = nx.Items.Add(lE);
						}
					}
				}
				nx.DisplayMember = IH.A(1);
				if (keepTop && top < nx.Items.Count)
				{
					nx.TopIndex = top;
				}
			}
			catch (Exception ex)
			{
				BF.A(ex, "Timeline Tools - Q.G", ex.Message, "");
			}
			finally
			{
				nx.EndUpdate();
			}
		}

		/// <summary>
		/// Sets the source of the point list and lists its points again.
		/// </summary>
		private void A(Q.PointListSource source)
		{
			pointSource = source;
			G(false);
		}

		/// <summary>
		/// Enables the second value box nt and its caption ns, which only the point modes that
		/// take a value need.
		/// </summary>
		private void H(bool enable)
		{
			ns.Enabled = enable;
			nt.Enabled = enable;
		}

		/// <summary>
		/// Rebuilds the event-groups tree mx: one node per group under the root, with a child per
		/// member. Every node but the root carries its event in an EventGroupNodeTag.
		/// </summary>
		public void I(bool expand)
		{
			mx.BeginUpdate();
			try
			{
				mx.Nodes.Clear();
				TreeNode root = new TreeNode("Groups");
				mx.Nodes.Add(root);
				List<TrackEvent> listed = new List<TrackEvent>();
				foreach (Track track in BF.ano.Project.Tracks)
				{
					foreach (TrackEvent trackEvent in track.Events)
					{
						if (!trackEvent.IsGrouped || listed.Contains(trackEvent))
						{
							continue;
						}
						TreeNode groupNode = new TreeNode(A(trackEvent));
						groupNode.Tag = new EventGroupNodeTag(trackEvent);
						foreach (TrackEvent member in trackEvent.Group)
						{
							listed.Add(member);
							TreeNode memberNode = new TreeNode(A(member));
							memberNode.Tag = new EventGroupNodeTag(member);
							groupNode.Nodes.Add(memberNode);
						}
						root.Nodes.Add(groupNode);
					}
				}
				if (expand)
				{
					mx.ExpandAll();
				}
				else
				{
					root.Expand();
				}
			}
			catch (Exception ex)
			{
				BF.A(ex, "Timeline Tools - Q.I", ex.Message, "");
			}
			finally
			{
				mx.EndUpdate();
			}
		}

		/// <summary>
		/// Text of a group-tree node: 1-based track, event index, take name and start.
		/// </summary>
		private static string A(TrackEvent trackEvent)
		{
			string name = (trackEvent.ActiveTake == null) ? "" : trackEvent.ActiveTake.Name;
			return (trackEvent.Track.Index + 1).ToString() + " - " + trackEvent.Index.ToString() + "  " + name + "  " + trackEvent.Start.ToPositionString();
		}

		/// <summary>
		/// Writes the spacing values oy, pq and pj again in the unit chosen by ph (seconds) or pg
		/// (frames). With convert the numbers are first changed to that unit, so 30 frames become
		/// 1.00 s. Text that is not a number is left as it is.
		/// </summary>
		private void J(bool convert)
		{
			foreach (TextBox textBox in new TextBox[] { oy, pq, pj })
			{
				double num;
				if (!double.TryParse(textBox.Text.Trim(), out num))
				{
					continue;
				}
				if (convert)
				{
					num = ph.Checked ? Timecode.FromFrames((long)num).ToMilliseconds() / 1000.0 : (double)Timecode.FromSeconds(num).FrameCount;
				}
				textBox.Text = ph.Checked ? string.Format(IH.A(15481), num) : string.Format(IH.A(12547), (int)num);
			}
		}

		/// <summary>
		/// Takes the pending character messages of the given range off this thread's queue, so a
		/// key press that was suppressed does not also type a character.
		/// </summary>
		private void TC(int msgMin, int msgMax)
		{
			Q.NativeMessage msg = new Q.NativeMessage();
			while (PeekMessage(ref msg, new HandleRef(this, IntPtr.Zero), msgMin, msgMax, 1))
			{
			}
		}

		/// <summary>
		/// After the clip list has been applied, tells whether it is to be emptied: only when
		/// applied and the option IH.A(15556) is on.
		/// </summary>
		private bool awr(bool applied)
		{
			return applied && dx[IH.A(15556)].Default;
		}
	}
}
