/*
 * Event handlers for a timeline tool control: clearing markers, switching time formats, selecting
 * and deselecting a track's events, enabling the spacing controls, and respacing a track's events
 * in LB, plus marker and region sorting and adding or removing external tools. LB reads the
 * spacing values fi, fj, fn, fo, fp and fq, which TB parses from text boxes (LB calls TB itself
 * when pr or tz is checked) or LB zeroes for the pm and ps modes. In the main path LB first plans
 * every new start and length in a separate list without touching the track, then applies the plan
 * and the fades inside one UndoBlock. Most edits to the project are wrapped in an UndoBlock, so
 * each action becomes one undo step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Globalization;
using Sony.Vegas;
using TimelineTools;

namespace A {
	public sealed partial class Q : UserControl {

		/// <summary>
		/// Asks for confirmation with Cancel as the default button, then clears every project
		/// marker in one undo step; PD, Refresh and UpdateUI run only after the clear.
		/// </summary>
		private void AB(object e, EventArgs m) {
			if (MessageBox.Show(this, IH.A(11181), IH.A(11286), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel) {
				return;
			}
			using (new UndoBlock(IH.A(11331))) {
				BF.ano.Project.Markers.Clear();
			}
			PD();
			Refresh();
			BF.ano.UpdateUI();
		}

		private void BB(object e, EventArgs m) {
			// BB, CB and DB each store a different TimeTextFormat in fd before calling PD, so PD
			// runs with the new value.
			fd = TimeTextFormat.C;
			PD();
		}

		private void CB(object e, EventArgs m) {
			fd = TimeTextFormat.B;
			PD();
		}

		private void DB(object e, EventArgs m) {
			fd = TimeTextFormat.D;
			PD();
		}

		/// <summary>
		/// Selects every event on the track chosen in oi. Each assignment has its own try so one
		/// failing event does not stop the rest, and the outer catch ignores a missing selection,
		/// because casting a null item gives null and reading track from it throws.
		/// </summary>
		private void EB(object e, EventArgs m) {
			try {
				Track track = ((TrackItem)this.oi.SelectedItem).track;
				using (new UndoBlock(IH.A(11394))) {
					using (IEnumerator<TrackEvent> enumerator = track.Events.GetEnumerator()) {
						while (enumerator.MoveNext()) {
							TrackEvent trackEvent = enumerator.Current;
							try {
								trackEvent.Selected = true;
							} catch {
							}
						}
					}
				}
			} catch {
			}
		}

		/// <summary>
		/// Mirror of EB that clears the Selected flag on every event of the track chosen in oi.
		/// </summary>
		private void OnFB(object e, EventArgs m) {
			try {
				Track track = ((TrackItem)this.oi.SelectedItem).track;
				using (new UndoBlock(IH.A(11439))) {
					using (IEnumerator<TrackEvent> enumerator = track.Events.GetEnumerator()) {
						while (enumerator.MoveNext()) {
							TrackEvent trackEvent = enumerator.Current;
							try {
								trackEvent.Selected = false;
							} catch {
							}
						}
					}
				}
			} catch {
			}
		}

		/// <summary>
		/// Runs only when pz has items and a selection and wq is false; otherwise the eight
		/// controls keep their current state. A null or empty Events collection counts as zero
		/// events, which disables them all.
		/// </summary>
		private void GB(object e, EventArgs m) {
			try {
				if (this.pz.Items.Count > 0 && this.pz.SelectedItem != null && !this.wq) {
					int eventCount = 0;
					Track track = ((TrackItem)this.pz.SelectedItem).track;
					if (track.Events == null || track.Events.Count == 0) {
						eventCount = 0;
					} else {
						eventCount = track.Events.Count;
					}
					bool enabled = eventCount > 0;
					this.sk.Enabled = enabled;
					this.px.Enabled = enabled;
					this.pw.Enabled = enabled;
					this.pn.Enabled = enabled;
					this.pm.Enabled = enabled;
					this.ps.Enabled = enabled;
					this.pr.Enabled = enabled;
					this.po.Enabled = enabled;
				}
			} catch {
			}
		}

		private void HB(object e, EventArgs m) {
			try {
				// With sj unchecked the number is a frame count cast to long, so "2.9" becomes
				// frame 2; with sj checked it is read as seconds. A parse failure is passed to
				// BF.A with the exception message.
				double startValue = double.Parse(this.sk.Text.Trim());
				Track track = ((TrackItem)this.pz.SelectedItem).track;
				int selectedTake = -1;
				Track relatedTrack = track;
				Timecode startTime;
				if (!this.sj.Checked) {
					startTime = Timecode.FromFrames((long)startValue);
				} else {
					startTime = Timecode.FromSeconds(startValue);
				}
				// HB passes -1 and IB passes 1 as the first argument; otherwise the two handlers
				// are identical.
				TrackEvent trackEvent = BF.A(selectedTake, relatedTrack, startTime, true, false, false, this.dx[IH.A(6423)].Default);
			} catch (Exception ex) {
				BF.A(ex, IH.A(11482), ex.Message, "");
			}
		}

		private void IB(object e, EventArgs m) {
			try {
				double startValue = double.Parse(this.sk.Text.Trim());
				Track track = ((TrackItem)this.pz.SelectedItem).track;
				int selectedTake = 1;
				Track relatedTrack = track;
				Timecode startTime;
				if (!this.sj.Checked) {
					startTime = Timecode.FromFrames((long)startValue);
				} else {
					startTime = Timecode.FromSeconds(startValue);
				}
				TrackEvent trackEvent = BF.A(selectedTake, relatedTrack, startTime, true, false, false, this.dx[IH.A(6423)].Default);
			} catch (Exception ex) {
				BF.A(ex, IH.A(11559), ex.Message, "");
			}
		}

		private void OnJB(object e, EventArgs m) {
			KB(null, null);
		}

		/// <summary>
		/// Controls gated by pr alone (pc, pj, pi, pk, sn) only apply to the pr mode, while the
		/// others are enabled for either pr or tz. The tn, pb and pa lines repeat what SB has just
		/// set, with the same condition.
		/// </summary>
		private void KB(object e, EventArgs m) {
			bool checked1 = this.pr.Checked;
			bool checked2 = this.tz.Checked;
			bool selectedOnly = this.pn.Checked;
			bool anySpacingMode = this.pr.Checked || this.pm.Checked || this.ps.Checked;
			bool selectedOnlyOptionsEnabled = anySpacingMode && selectedOnly;
			this.SB();
			this.pf.Enabled = (checked1 || checked2);
			this.pc.Enabled = checked1;
			this.pd.Enabled = (checked1 || checked2);
			this.pj.Enabled = checked1;
			this.pi.Enabled = checked1;
			this.pl.Enabled = (checked1 || checked2);
			this.pk.Enabled = checked1;
			this.pq.Enabled = (checked1 || checked2);
			this.pp.Enabled = (checked1 || checked2);
			this.oy.Enabled = (checked1 || checked2);
			this.ox.Enabled = (checked1 || checked2);
			this.sn.Enabled = checked1;
			this.sm.Enabled = (checked1 || checked2);
			this.sl.Enabled = (checked1 || checked2);
			this.tn.Enabled = selectedOnlyOptionsEnabled;
			this.pb.Enabled = selectedOnlyOptionsEnabled;
			this.pa.Enabled = selectedOnlyOptionsEnabled;
			this.ZB();
		}

		/// <summary>
		/// tn, pb and pa are enabled only when pn is checked and at least one of pr, pm or ps is
		/// checked.
		/// </summary>
		public void SB() {
			bool selectedOnly = this.pn.Checked;
			bool enabled = (this.pr.Checked || this.pm.Checked || this.ps.Checked) && selectedOnly;
			this.tn.Enabled = enabled;
			this.pb.Enabled = enabled;
			this.pa.Enabled = enabled;
		}

		/// <summary>
		/// With ph checked the three boxes are read as decimal seconds and multiplied by 1000, so
		/// "0.5" in oy gives fi = 500 milliseconds. Otherwise they are read as whole frames into
		/// fj, fo and fq. oy and pq are made positive with Math.Abs, but pj keeps its sign because
		/// it can shorten a length when pc is checked. Parse errors are not caught here and
		/// propagate to the caller.
		/// </summary>
		public void TB() {
			if (this.ph.Checked) {
				this.fi = Math.Abs(double.Parse(this.oy.Text.Trim(), NumberStyles.Number) * 1000.0);
				this.fn = Math.Abs(double.Parse(this.pq.Text.Trim(), NumberStyles.Number) * 1000.0);
				this.fp = double.Parse(this.pj.Text.Trim(), NumberStyles.Number) * 1000.0;
				return;
			}
			this.fj = Math.Abs(int.Parse(this.oy.Text.Trim(), NumberStyles.Number));
			this.fo = Math.Abs(int.Parse(this.pq.Text.Trim(), NumberStyles.Number));
			this.fq = int.Parse(this.pj.Text.Trim(), NumberStyles.Number);
		}

		/// <summary>
		/// Respaces the events of the track selected in pz. The checked mode picks one of three
		/// paths: tv snaps events to whole frames, tz fits clips between consecutive markers, and
		/// the remaining modes plan and then apply a new layout.
		/// </summary>
		private void LB(object e, EventArgs m) {
			try {
				Track track = ((TrackItem)this.pz.SelectedItem).track;
				if (track.Events.Count < 1) {
					return;
				}
				// BF.anq is emptied at the start of every run and is iterated again at the end
				// when flag6 is set.
				BF.anq.Clear();
				bool checked1 = this.pb.Checked;
				bool checked2 = this.tn.Checked;
				bool selectedOnly = this.pn.Checked;
				bool useOverlap = this.pd.Checked;
				bool keepLengths = this.sn.Checked;
				bool checked5 = this.sm.Checked;
				bool checked6 = this.sl.Checked;
				if (this.pr.Checked || this.tz.Checked) {
					this.TB();
				} else if (this.pm.Checked) {
					// The pm and ps modes zero the fade and length values, so the planning pass
					// below keeps each event's own length and applies no fade offset. fi and fj
					// keep whatever values they last held.
					this.fn = 0.0;
					this.fp = 0.0;
					this.fo = 0;
					this.fq = 0;
				} else if (this.ps.Checked) {
					this.fn = 0.0;
					this.fp = 0.0;
					this.fo = 0;
					this.fq = 0;
				} else if (this.tv.Checked) {
					using (new UndoBlock(IH.A(11630))) {
						try {
							using (IEnumerator<TrackEvent> enumerator = track.Events.GetEnumerator()) {
								while (enumerator.MoveNext()) {
									TrackEvent trackEvent = enumerator.Current;
									if (!selectedOnly || trackEvent.Selected) {
										// Rebuilding each time from its FrameCount drops any
										// offset within a frame. Start is set before End, and the
										// return below skips the planning pass.
										trackEvent.Start = Timecode.FromFrames(trackEvent.Start.FrameCount);
										trackEvent.End = Timecode.FromFrames(trackEvent.End.FrameCount);
									}
								}
							}
						} catch {
						}
					}
					BF.ano.UpdateUI();
					return;
				}
				if (this.tz.Checked) {
					// Marker mode needs at least two markers, because each clip fills the span
					// from one marker to the next.
					if (BF.ano.Project.Markers.Count < 2) {
						MessageBox.Show(this, IH.A(11677), IH.A(11827), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}
					TrackEventItemList remainingItems = new TrackEventItemList(track);
					TrackEventItemList slotItems = new TrackEventItemList(track, selectedOnly, global::TimelineTools.TrackEventItemList.EventLockFilter.A);
					if (slotItems.Count == 0) {
						MessageBox.Show(this, IH.A(11878), IH.A(11995), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}
					// Markers.Count - 1 is the number of marker gaps. With fewer clips than gaps
					// the user is asked, and answering No cancels before anything changes.
					if (slotItems.Count < BF.ano.Project.Markers.Count - 1 && MessageBox.Show(this, IH.A(12034), IH.A(12230), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
						return;
					}
					using (new UndoBlock(IH.A(12303))) {
						try {
							Timecode start = BF.ano.Project.Markers[0].Position;
							Timecode nextMarkerPosition = null;
							Timecode halfFade = null;
							Timecode halfOverlap = null;
							Timecode overlapFadeLength = null;
							if (!useOverlap) {
								if (this.ph.Checked) {
									halfFade = Timecode.FromMilliseconds(this.fn / 2.0);
								} else {
									// Integer division truncates, so fo = 9 frames gives a half
									// fade of 4 frames on each side.
									halfFade = Timecode.FromFrames((long)(this.fo / 2));
								}
							} else if (this.ph.Checked) {
								// Subtracting the half amounts below starts clips before a marker
								// and adding them ends clips past the next one. Together these
								// create the overlap. Seconds mode holds milliseconds (TB).
								halfOverlap = Timecode.FromMilliseconds(this.fi / 2.0);
								overlapFadeLength = Timecode.FromMilliseconds(this.fn / 2.0);
							} else {
								halfOverlap = Timecode.FromFrames((long)(this.fj / 2));
								overlapFadeLength = Timecode.FromFrames((long)(this.fo / 2));
							}
							int slotIndex = 0;
							// Stops when either the gaps or the clips run out. With 3 markers and
							// 5 clips, clips 0 and 1 fill 0→1 and 1→2, and clips 2 to 4 are packed
							// after the last marker reached.
							while (slotIndex < BF.ano.Project.Markers.Count - 1 && slotIndex < slotItems.Count) {
								TrackEventItem item = slotItems[slotIndex];
								item.MoveFlag = true;
								// A value of -1 in pl leaves fades untouched. Without overlap,
								// only the curves change here, and fade lengths are set only when
								// the curve is None or overlap is on.
								if (((KeyValuePair<string, int>)this.pl.SelectedItem).Value != -1) {
									CurveType value = (CurveType)((KeyValuePair<string, int>)this.pl.SelectedItem).Value;
									if (value == CurveType.None) {
										item.Evnt.FadeIn.Length = Timecode.FromSeconds(0.0);
										item.Evnt.FadeOut.Length = Timecode.FromSeconds(0.0);
									} else {
										if (useOverlap) {
											item.Evnt.FadeIn.Length = overlapFadeLength;
											item.Evnt.FadeOut.Length = overlapFadeLength;
										}
										item.Evnt.FadeIn.Curve = value;
										item.Evnt.FadeOut.Curve = value;
										item.Evnt.FadeIn.ReciprocalCurve = value;
										item.Evnt.FadeOut.ReciprocalCurve = value;
									}
								}
								// Example in frame mode with fo = 10 and markers at 4 s and 8 s:
								// the clip runs from 4 s minus 5 frames to 8 s plus 5 frames.
								item.Start = BF.A<Timecode>(start - (useOverlap ? halfOverlap : halfFade), Timecode.FromFrames(0L));
								if (slotIndex + 1 < BF.ano.Project.Markers.Count) {
									nextMarkerPosition = BF.ano.Project.Markers[slotIndex + 1].Position;
									item.End = nextMarkerPosition + (useOverlap ? halfOverlap : halfFade);
								}
								// After the loop, start holds the marker where the last placed
								// clip ended. The leftover clips in remainingItems are then packed end to end
								// from that point.
								start = nextMarkerPosition;
								slotIndex++;
							}
							remainingItems.A(slotItems);
							foreach (TrackEventItem remainingItem in remainingItems) {
								remainingItem.Start = start;
								// Each leftover clip keeps its own length and starts where the
								// previous one ended, so starting at 8 s, clips of 2 s and 3 s
								// occupy 8–10 s and 10–13 s.
								remainingItem.End = start + remainingItem.Evnt.Length;
								start = remainingItem.End;
							}
							slotItems.E();
							remainingItems.E();
						} catch {
						}
					}
					BF.ano.UpdateUI();
					return;
				}
				new TrackEventItemList(track, true, global::TimelineTools.TrackEventItemList.EventLockFilter.A);
				// Holds the planned starts and lengths only. The track events are not moved until
				// the undo block below applies the plan.
				TrackEventItemList plannedItems = new TrackEventItemList();
				bool flag = this.pr.Checked;
				bool secondsMode = this.ph.Checked;
				byte[] customBytes = new byte[0];
				// When this option is set, an event counts as held if the first byte of its custom
				// data under BF.D is 1; otherwise Locked is used.
				bool useMarks = this.dx[IH.A(12360)].Default;
				bool lockedOrMarked = false;
				// chainEnd is the planned end of the last item added, and the next start is
				// derived from it.
				Timecode chainEnd = Timecode.FromMilliseconds(0.0);
				Timecode originalGap = Timecode.FromNanos(0L);
				TrackEventItem previousItem = null;
				using (IEnumerator<TrackEvent> enumerator2 = track.Events.GetEnumerator()) {
					while (enumerator2.MoveNext()) {
						TrackEvent currentEvent = enumerator2.Current;
						TrackEventItem currentItem = new TrackEventItem(currentEvent);
						customBytes = currentEvent.CustomData.GetBytes(BF.D);
						bool isMarked = customBytes != null && customBytes[0] == 1;
						if (useMarks) {
							lockedOrMarked = isMarked;
						} else {
							lockedOrMarked = currentEvent.Locked;
						}
						// The first kept event becomes the anchor. With "selected only",
						// unselected events before the first selected one are skipped and never
						// added to plannedItems, so they are left untouched.
						if (previousItem == null) {
							if (selectedOnly && !currentEvent.Selected) {
								continue;
							}
							previousItem = currentItem;
							if (checked1 || checked2) {
								chainEnd = currentItem.Start;
							}
						}
						// Measured against the previous event's end on the track, since nothing
						// has moved yet, so overlapping events give a negative gap. For the
						// anchor, the previous item is the event itself, so the gap equals minus
						// its own length.
						originalGap = currentEvent.Start - previousItem.Evnt.End;
						// An unselected event after the anchor keeps its own length and position
						// unless it is locked or marked (lockedOrMarked) or pa is checked. In those cases
						// it is moved to follow the previous item with its original gap.
						if (selectedOnly && !currentEvent.Selected) {
							if (lockedOrMarked) {
								currentItem.Start = previousItem.Start + previousItem.Length + originalGap;
								currentItem.Length = currentEvent.Length;
							} else if (this.pa.Checked) {
								currentItem.Start = previousItem.Start + previousItem.Length + originalGap;
							} else {
								currentItem.Start = currentEvent.Start;
								currentItem.Length = currentEvent.Length;
							}
							chainEnd = currentItem.Start + currentItem.Length;
							plannedItems.Add(currentItem);
							continue;
						}
						// flag is pr's state. When pb is also checked the event is planned at its
						// current position, and chainEnd and previousItem are not updated.
						if (flag) {
							if (checked1) {
								plannedItems.Add(currentItem);
								continue;
							}
							if (currentEvent.Index == 0) {
								// chainEnd is still zero here unless pb or tn is checked, in which
								// case it holds this event's own start, so the first event either
								// moves to zero or stays put.
								currentItem.Start = chainEnd;
							} else {
								Timecode fadeAmount = secondsMode ? Timecode.FromMilliseconds(this.fn) : Timecode.FromFrames((long)this.fo);
								Timecode overlapAmount = secondsMode ? Timecode.FromMilliseconds(this.fi) : Timecode.FromFrames((long)this.fj);
								// Overlap with no curve adjustment pulls the start back by the
								// overlap amount; a zero overlap butts the clip directly against
								// the previous end.
								if (useOverlap && !checked6) {
									if (overlapAmount.Equals(Timecode.FromFrames(0L))) {
										currentItem.Start = chainEnd;
									} else {
										// Example: with chainEnd at 10 s and an overlap of 500 ms,
										// the clip starts at 9.5 s.
										Timecode shiftedStart = chainEnd - overlapAmount;
										currentItem.Start = shiftedStart;
									}
								} else if (previousItem != currentItem || !checked2) {
									// Skipped only for the anchor when tn is checked, which leaves
									// the anchor in place. With sm checked the clip follows the
									// previous one with its original gap. Otherwise it starts the
									// fade amount before chainEnd, so with fo = 12 and chainEnd at
									// 10 s it starts 12 frames early and overlaps the previous
									// clip by the fade length.
									Timecode newStart = checked5 ? (previousItem.Start + previousItem.Length + originalGap) : (chainEnd - fadeAmount);
									currentItem.Start = newStart;
								}
							}
							// Grouped audio events and held events always keep their length.
							// Otherwise a zero value, or sn with pr, keeps the length too; pc adds
							// the signed value, so fq = -5 shortens by 5 frames; without pc, the
							// length becomes the absolute value, here 5 frames.
							if (currentEvent.IsAudio() && currentEvent.IsGrouped) {
								currentItem.Length = currentEvent.Length;
							} else if (lockedOrMarked) {
								currentItem.Length = currentEvent.Length;
							} else if (secondsMode) {
								if (this.fp.Equals(0.0) || keepLengths && this.pr.Checked) {
									currentItem.Length = currentEvent.Length;
								} else if (this.pc.Checked) {
									currentItem.Length = currentEvent.Length + Timecode.FromMilliseconds(this.fp);
								} else {
									currentItem.Length = Timecode.FromMilliseconds(Math.Abs(this.fp));
								}
							} else if (this.fq.Equals(0) || keepLengths && this.pr.Checked) {
								currentItem.Length = currentEvent.Length;
							} else if (this.pc.Checked) {
								currentItem.Length = currentEvent.Length + Timecode.FromFrames((long)this.fq);
							} else {
								currentItem.Length = Timecode.FromFrames((long)Math.Abs(this.fq));
							}
						} else {
							// In the pm and ps modes each event keeps its length and starts
							// exactly where the previous planned one ends, packing events with no
							// gaps.
							currentItem.Start = chainEnd;
							currentItem.Length = currentEvent.Length;
						}
						// With pb, or sl in pr mode, a positive original gap is restored after the
						// previous planned item, replacing the start worked out above. Zero or
						// negative gaps are not restored.
						if (checked1 || (checked6 && this.pr.Checked)) {
							if (originalGap > Timecode.FromNanos(0L)) {
								currentItem.Start = previousItem.Start + previousItem.Length + originalGap;
							}
						}
						chainEnd = currentItem.Start + currentItem.Length;
						previousItem = currentItem;
						plannedItems.Add(currentItem);
					}
				}
				using (UndoBlock undoBlock = new UndoBlock(IH.A(12387))) {
					bool flag6 = CheckedOptionList.Opts[IH.A(12456)].Default;
					if (flag6) {
						plannedItems.C();
					}
					TrackEvent laterEvent = null;
					// An empty plan, such as "selected only" with nothing selected, throws here,
					// and the outer catch reports it.
					TrackEvent earlierEvent = plannedItems[plannedItems.Count - 1].Evnt;
					// Walks the planned items from last to first. laterEvent starts as the last
					// event and then always holds the event one step later in the list, so fades
					// can be applied to both sides of each joint.
					for (int i = plannedItems.Count - 1; i >= 0; i--) {
						TrackEventItem plannedItem = plannedItems[i];
						TrackEvent evnt = plannedItem.Evnt;
						plannedItems.A(plannedItem, plannedItem.Start, plannedItem.Length);
						laterEvent = earlierEvent;
						earlierEvent = evnt;
						bool earlierIncluded = !selectedOnly || evnt.Selected || !selectedOnly;
						bool laterIncluded = !selectedOnly || laterEvent.Selected || !selectedOnly;
						// The pm mode zeroes the fades on both sides of every joint.
						if (earlierIncluded && this.pm.Checked) {
							earlierEvent.FadeIn.Length = Timecode.FromSeconds(0.0);
							earlierEvent.FadeOut.Length = Timecode.FromSeconds(0.0);
							if (laterIncluded) {
								laterEvent.FadeIn.Length = Timecode.FromSeconds(0.0);
								laterEvent.FadeOut.Length = Timecode.FromSeconds(0.0);
							}
						}
						if (earlierIncluded && this.pr.Checked && ((KeyValuePair<string, int>)this.pl.SelectedItem).Value != -1) {
							CurveType fadeCurve = (CurveType)((KeyValuePair<string, int>)this.pl.SelectedItem).Value;
							if (fadeCurve == CurveType.None) {
								earlierEvent.FadeIn.Length = Timecode.FromSeconds(0.0);
								earlierEvent.FadeOut.Length = Timecode.FromSeconds(0.0);
								if (laterIncluded) {
									laterEvent.FadeIn.Length = Timecode.FromSeconds(0.0);
									laterEvent.FadeOut.Length = Timecode.FromSeconds(0.0);
								}
							} else {
								Timecode fadeLength = secondsMode ? Timecode.FromMilliseconds(this.fn) : Timecode.FromFrames((long)this.fo);
								// With sm checked, only the curves change and the existing fade
								// lengths are kept. Otherwise both events at the joint get fn
								// milliseconds or fo frames.
								if (!checked5) {
									earlierEvent.FadeIn.Length = fadeLength;
									earlierEvent.FadeOut.Length = fadeLength;
									if (laterIncluded) {
										laterEvent.FadeIn.Length = fadeLength;
										laterEvent.FadeOut.Length = fadeLength;
									}
								}
								earlierEvent.FadeIn.Curve = fadeCurve;
								earlierEvent.FadeOut.Curve = fadeCurve;
								earlierEvent.FadeIn.ReciprocalCurve = fadeCurve;
								earlierEvent.FadeOut.ReciprocalCurve = fadeCurve;
								if (laterIncluded) {
									laterEvent.FadeIn.Curve = fadeCurve;
									laterEvent.FadeOut.Curve = fadeCurve;
									laterEvent.FadeIn.ReciprocalCurve = fadeCurve;
									laterEvent.FadeOut.ReciprocalCurve = fadeCurve;
								}
							}
						}
					}
					if (flag6) {
						plannedItems.D();
						foreach (TrackEventItemList group in BF.anq) {
							group.D();
						}
					}
					BF.ano.UpdateUI();
					BF.ano.UpdateUI();
					ee.Clear();
				}
			} catch (Exception ex) {
				// The UI is refreshed before the error is reported, so any changes already made
				// are shown.
				BF.ano.UpdateUI();
				BF.A(ex, IH.A(12477), ex.Message, "");
			}
		}

		/// <summary>
		/// Tab is consumed with no action. Return calls NB, which rewrites sk in the current
		/// format, and is suppressed so the key does nothing else.
		/// </summary>
		private void C(object e, KeyEventArgs m) {
			Keys keyCode = m.KeyCode;
			if (keyCode != Keys.Tab) {
				if (keyCode != Keys.Return) {
					return;
				}
				this.NB(null, null);
				m.Handled = true;
				m.SuppressKeyPress = true;
				return;
			} else {
				m.Handled = true;
				m.SuppressKeyPress = true;
				return;
			}
		}

		/// <summary>
		/// Same key handling as C, but calls A(0.0) directly, which is what NB does.
		/// </summary>
		private void D(object e, KeyEventArgs m) {
			Keys keyCode = m.KeyCode;
			if (keyCode != Keys.Tab) {
				if (keyCode != Keys.Return) {
					return;
				}
				this.A(0.0);
				m.Handled = true;
				m.SuppressKeyPress = true;
				return;
			} else {
				m.Handled = true;
				m.SuppressKeyPress = true;
				return;
			}
		}

		private void MB(object e, EventArgs m) {
			J(false);
		}

		private void NB(object e, EventArgs m) {
			this.A(0.0);
		}

		/// <summary>
		/// A value of 0 means "read sk", so zero itself cannot be passed explicitly. In frame mode
		/// Convert.ToInt64 rounds to the nearest whole number and sends ties to the even one, so
		/// 2.5 becomes 2 and 3.5 becomes 4. A parse failure is swallowed and sk is left unchanged.
		/// </summary>
		public void A(double e = 0.0) {
			try {
				if (e.Equals(0.0)) {
					e = double.Parse(this.sk.Text.Trim());
				}
				if (this.sj.Checked) {
					this.sk.Text = string.Format(IH.A(12534), e);
				} else {
					this.sk.Text = string.Format(IH.A(12547), Convert.ToInt64(e));
				}
			} catch {
			}
		}

		private void OB(object e, EventArgs m) {
			// Markers and regions are copied into one list, sorted together with comparison B, and
			// then both project collections are cleared and rebuilt in sorted order inside one
			// undo step.
			List<Q.MarkerRegionEntry> entries = new List<Q.MarkerRegionEntry>();
			using (new UndoBlock(IH.A(12558))) {
				try {
					this.dm = true;
					using (IEnumerator<Marker> enumerator = BF.ano.Project.Markers.GetEnumerator()) {
						while (enumerator.MoveNext()) {
							Marker marker = enumerator.Current;
							entries.Add(new Q.MarkerRegionEntry {
								pos = marker.Position,
								label = marker.Label,
								itemtype = Q.MarkerRegionEntry.MarkerRegionKind.A
							});
						}
					}
					using (IEnumerator<Region> enumerator2 = BF.ano.Project.Regions.GetEnumerator()) {
						while (enumerator2.MoveNext()) {
							Region region = enumerator2.Current;
							entries.Add(new Q.MarkerRegionEntry {
								pos = region.Position,
								len = region.Length,
								label = region.Label,
								itemtype = Q.MarkerRegionEntry.MarkerRegionKind.B
							});
						}
					}
					// The Comparison delegate is created once and reused from wv on later calls.
					if (wv == null) {
						wv = new Comparison<Q.MarkerRegionEntry>(B);
					}
					entries.Sort(wv);
					BF.ano.Project.Markers.Clear();
					BF.ano.Project.Regions.Clear();
					foreach (Q.MarkerRegionEntry entry in entries) {
						if (entry.itemtype == Q.MarkerRegionEntry.MarkerRegionKind.A) {
							BF.ano.Project.Markers.Add(new Marker(entry.pos, entry.label));
						} else {
							BF.ano.Project.Regions.Add(new Region(entry.pos, entry.len, entry.label));
						}
					}
				} catch (Exception ex) {
					BF.A(ex, IH.A(12633), ex.Message, "");
				} finally {
					// dm is reset in the finally block, so it returns to false even when the
					// rebuild throws.
					this.dm = false;
				}
			}
		}

		private void PB(object e, EventArgs m) {
			// VB runs only when this option is set, while F(true) always runs.
			if (this.dx[IH.A(12704)].Default) {
				VB();
			}
			this.F(true);
		}

		private void A(object e, ItemCheckEventArgs m) {
			// ItemCheck fires before the check state changes, so NewValue is what the item will
			// become. It is copied into dx at the same index.
			this.dx[m.Index].Default = (m.NewValue == CheckState.Checked);
		}

		private void QB(object e, EventArgs m) {
			this.S(null, null);
		}

		private void RB(object e, EventArgs m) {
			ExternalToolDialog toolDialog = new ExternalToolDialog();
			toolDialog.aty = this;
			DialogResult result = toolDialog.ShowDialog(this);
			// Whatever button closed the dialog, a non-null A is added to ed. QD and GD run
			// afterwards in either case.
			if (toolDialog.A != null) {
				ed.Add(toolDialog.A);
			}
			toolDialog.Close();
			this.QD();
			GD();
		}

		private void SB(object e, EventArgs m) {
			ExternalTool tool = (ExternalTool)this.ot.SelectedItem;
			// Deletion requires confirmation, with Cancel as the default button. ed.A returns the
			// index that is kept in removedIndex for reselection.
			if (MessageBox.Show(this, IH.A(12737) + tool.Title + IH.A(12802), IH.A(12875), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel) {
				return;
			}
			int removedIndex = ed.A(tool);
			this.QD();
			// Selecting index 0 first forces a change event before reselecting. If removedIndex is now out
			// of range, the exception is swallowed and index 0 remains selected; an emptied list
			// throws on index 0 and is left without a selection.
			try {
				this.ot.SelectedIndex = 0;
				this.ot.SelectedIndex = removedIndex;
			} catch {
			}
		}
	}
}
