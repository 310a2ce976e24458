/*
 * Applies a batch of option-driven repairs to the selected video events on the tracks picked in
 * list oi, and supplies the geometry helpers those repairs call. O walks every selected index of
 * oi, and then every selected video event on that track. It runs each step whose dz option is on,
 * in a fixed order, inside one undo block and status-text scope. The keyframe helpers each take
 * the rotation off, rewrite the corner bounds and then put the rotation back. The rest of the
 * class rebuilds or clears list, tree and enable state on the panel's controls. It also holds
 * small comparison methods, a web page reader and a tag merger.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Drawing;
using System.IO;
using System.Windows.Forms;

using System.Drawing.Drawing2D;
using System.Net;

using Sony.Vegas;

namespace A
{
	public sealed partial class Q : UserControl
	{
		/// <summary>
		/// When delkeyframe is true, the effect steps act on the effects of the active take's
		/// media. When it is false, they act on the event's own effects. The steps run top to
		/// bottom, so a later step sees the result of an earlier one. For example, the size steps
		/// run after the keyframe reset.
		/// </summary>
		private void O(bool delkeyframe)
		{
			using (new StatusTextScope(BF.ans, IH.A(105007)))
			{
				using (UndoBlock undoBlock = new UndoBlock(IH.A(105084)))
				{
					try
					{
						bool foundSelectedVideo = false;
						LB();
						// Each selected index is cast to int and used to reach a TrackItem in oi,
						// whose track field supplies the events. The enumerator is disposed by
						// hand in the finally block further down.
						IEnumerator indexEnumerator = this.oi.SelectedIndices.GetEnumerator();
						try
						{
							while (indexEnumerator.MoveNext())
							{
								int index = (int)indexEnumerator.Current;
								global::Sony.Vegas.Track track = ((TrackItem)this.oi.Items[index]).track;
								using (IEnumerator<TrackEvent> eventEnumerator = track.Events.GetEnumerator())
								{
									while (eventEnumerator.MoveNext())
									{
										// Audio and other non-video events fail the cast and are
										// skipped.
										global::Sony.Vegas.VideoEvent videoEvent = eventEnumerator.Current as global::Sony.Vegas.VideoEvent;
										if (videoEvent != null)
										{
											if (videoEvent.Selected)
											{
												foundSelectedVideo = true;
												// videoStream is read only by the aspect step. That
												// step dereferences it, so it needs the active take
												// to be a video stream.
												global::Sony.Vegas.VideoStream videoStream = videoEvent.ActiveTake.MediaStream as global::Sony.Vegas.VideoStream;
												if (this.dz[IH.A(90653)].Default)
												{
													// A(VideoEvent) clears the keyframes again and then
													// rebuilds the remaining one, so this step leaves a
													// single keyframe framing the whole source.
													videoEvent.VideoMotion.Keyframes.Clear();
													this.A(videoEvent);
												}
												if (this.dz[IH.A(90846)].Default)
												{
													// Counting down from the end keeps the lower indices
													// valid while items are removed. Stopping at index 1
													// keeps the first keyframe. With 3 keyframes, index
													// 2 and then index 1 are removed, leaving index 0.
													for (int keyframeIndex = videoEvent.VideoMotion.Keyframes.Count - 1; keyframeIndex > 0; keyframeIndex--)
													{
														videoEvent.VideoMotion.Keyframes.RemoveAt(keyframeIndex);
													}
												}
												if (this.dz[IH.A(91070)].Default)
												{
													this.A(videoEvent);
												}
												if (this.dz[IH.A(92760)].Default)
												{
													VideoEventProperties eventProperties = new VideoEventProperties(videoEvent);
													// Only the project's width and height are passed
													// into VideoEventProperties here. The object is not
													// kept after its Size setter runs.
													eventProperties.Size = new SizeF((float)global::A.BF.ano.Project.Video.Width, (float)global::A.BF.ano.Project.Video.Height);
												}
												if (this.dz[IH.A(5903)].Default)
												{
													// With the second option off, every event is
													// processed. With it on, only events for which axa
													// reports media wider than tall are processed.
													if (!this.dz[IH.A(5938)].Default || this.axa(videoEvent))
													{
														foreach (VideoMotionKeyframe videoMotionKeyframe in videoEvent.VideoMotion.Keyframes)
														{
															// this.es is passed as the target aspect, and the
															// stream's pixel aspect ratio corrects the measured
															// box.
															this.A(videoMotionKeyframe, videoStream.PixelAspectRatio, this.es);
														}
													}
												}
												if (this.dz[IH.A(92530)].Default)
												{
													foreach (VideoMotionKeyframe keyframe in videoEvent.VideoMotion.Keyframes)
													{
														// Rotating each keyframe by the negative of its
														// current rotation brings it back to zero rotation.
														keyframe.RotateBy(-keyframe.Rotation);
													}
												}
												if (this.dz[IH.A(92168)].Default && global::A.BF.A(videoEvent))
												{
													// The reset runs first, so the loop below starts
													// from full-frame bounds before each keyframe is
													// recentred on the project frame.
													this.A(videoEvent);
													foreach (VideoMotionKeyframe e in videoEvent.VideoMotion.Keyframes)
													{
														this.A(e, videoEvent);
													}
												}
												if (this.dz[IH.A(91814)].Default)
												{
													if (global::A.BF.B(videoEvent))
													{
														this.A(videoEvent);
														// The object is not stored. Only its A setter, given
														// the size from BF.axt, acts on the event.
														new PanCropPixelSize(videoEvent)
														{
															A = global::A.BF.axt()
														};
													}
												}
												if (this.dz[IH.A(89709)].Default)
												{
													if (delkeyframe)
													{
														videoEvent.ActiveTake.Media.Effects.Clear();
													}
													else
													{
														videoEvent.Effects.Clear();
													}
													// Fade transitions are dropped along with the
													// effects. The next option drops only the
													// transitions.
													videoEvent.FadeIn.Transition = null;
													videoEvent.FadeOut.Transition = null;
												}
												if (this.dz[IH.A(90403)].Default)
												{
													videoEvent.FadeIn.Transition = null;
													videoEvent.FadeOut.Transition = null;
												}
												if (this.dz[IH.A(89915)].Default)
												{
													if (delkeyframe)
													{
														// This clears every keyframe of every effect. The
														// step after it keeps the first keyframe of each
														// effect instead.
														foreach (global::Sony.Vegas.Effect effect in videoEvent.ActiveTake.Media.Effects)
														{
															effect.Keyframes.Clear();
														}
													}
													else
													{
														foreach (global::Sony.Vegas.Effect eventEffect in videoEvent.Effects)
														{
															eventEffect.Keyframes.Clear();
														}
													}
												}
												if (this.dz[IH.A(90149)].Default)
												{
													if (delkeyframe)
													{
														foreach (global::Sony.Vegas.Effect mediaEffect in videoEvent.ActiveTake.Media.Effects)
														{
															for (int keyframeIndex = mediaEffect.Keyframes.Count - 1; keyframeIndex > 0; keyframeIndex--)
															{
																mediaEffect.Keyframes.RemoveAt(keyframeIndex);
															}
														}
													}
													else
													{
														foreach (global::Sony.Vegas.Effect eventEffect in videoEvent.Effects)
														{
															for (int keyframeIndex = eventEffect.Keyframes.Count - 1; keyframeIndex > 0; keyframeIndex--)
															{
																eventEffect.Keyframes.RemoveAt(keyframeIndex);
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
						finally
						{
							// This mirrors the disposal that foreach would generate, for the
							// non-generic enumerator taken above.
							IDisposable disposable = indexEnumerator as IDisposable;
							if (disposable != null)
							{
								disposable.Dispose();
							}
						}
						// The notice appears only when no selected video event was found on any of
						// the chosen tracks. Non-video events never set foundSelectedVideo.
						if (!foundSelectedVideo)
						{
							MessageBox.Show(IH.A(105137), IH.A(105228), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
					catch (Exception ex)
					{
						// Any exception stops the remaining events, is passed to BF.A with its
						// message, and is shown in eh. The using blocks still dispose the undo
						// block and the status scope.
						BF.A(ex, IH.A(105269), ex.Message, "");
						this.eh.Text = IH.A(7810) + ex.Message;
					}
				}
			}
		}
		/// <summary>
		/// Keyframes[0] is read right after Clear, so this relies on Clear leaving one keyframe
		/// behind. That keyframe's bounds become the corners (0,0), (W,0), (W,H) and (0,H) of the
		/// source stream, read clockwise from the top left.
		/// </summary>
		public void A(VideoEvent e)
		{
			e.VideoMotion.Keyframes.Clear();
			VideoMotionKeyframe videoMotionKeyframe = e.VideoMotion.Keyframes[0];
			VideoStream videoStream = e.ActiveTake.MediaStream as VideoStream;
			e.MaintainAspectRatio = true;
			// The argument order is top-left, top-right, bottom-right, bottom-left, with X before
			// Y for each corner.
			VideoMotionBounds bounds = new VideoMotionBounds(0f, 0f, (float)videoStream.Width, 0f, (float)videoStream.Width, (float)videoStream.Height, 0f, (float)videoStream.Height);
			videoMotionKeyframe.Bounds = bounds;
		}
		public bool axa(VideoEvent e)
		{
			bool result = false;
			SizeF mediaSize = BF.A(e, -1);
			// A square source gives 1, which is not greater than 1, so the result is false. A zero
			// height with a positive width gives infinity, and the result is true.
			result = (mediaSize.Width / mediaSize.Height > 1f);
			return result;
		}
		/// <summary>
		/// Converts a level to a scale factor, 10^(pct/20). For example, pct 20 gives 10, and pct
		/// −6 gives about 0.501.
		/// </summary>
		public static double B(double pct)
		{
			double exponent = -pct / 2.0 / 10.0;
			double result = 1.0 / Math.Pow(10.0, exponent);
			return result;
		}
		/// <summary>
		/// The inverse of B, giving −20·log10(1/scalexy). For example, scalexy 10 gives 20, and
		/// together with B that returns the starting level.
		/// </summary>
		public static double C(double scalexy)
		{
			double inverseScale = 1.0 / scalexy;
			double inverseLog = Math.Log10(inverseScale);
			double inverseLevel = inverseLog * 10.0 * 2.0;
			return -inverseLevel;
		}
		public void A(VideoMotionKeyframe e, double pixelaspect, double proj_pixel_aspect)
		{
			VideoMotionKeyframe savedKeyframe = e;
			try
			{
				// The rotation is removed first, so the width and height are measured along the
				// axes, and restored after the new bounds are set.
				double rotation = e.Rotation;
				e.RotateBy(-rotation);
				double boxWidth = Math.Abs(e.TopRight.X - e.TopLeft.X);
				double boxHeight = Math.Abs(e.BottomLeft.Y - e.TopLeft.Y);
				// The displayed aspect of the box is its width over its height times the pixel
				// aspect. When that is below the target, the height is squeezed. Otherwise the
				// width is squeezed, so only one axis ever changes.
				bool scaleHeight = boxWidth / boxHeight * pixelaspect < proj_pixel_aspect;
				// The centre is read after un-rotating, so both branches scale about the same
				// point that the box had before the change.
				double centerY = e.Center.Y;
				double centerX = e.Center.X;
				double scaleFactor = 0.0;
				VideoMotionBounds bounds = new VideoMotionBounds(e.TopLeft, e.TopRight, e.BottomRight, e.BottomLeft);
				if (scaleHeight)
				{
					// With width 1920, height 1080, pixel aspect 1 and a target of 2, scaleFactor =
					// 1920/2/1080 ≈ 0.889. The height becomes 960, and 1920/960 = 2.
					scaleFactor = boxWidth / proj_pixel_aspect * pixelaspect / boxHeight;
					bounds.TopLeft.Y = (float)((bounds.TopLeft.Y - centerY) * scaleFactor + centerY);
					bounds.TopRight.Y = (float)((bounds.TopRight.Y - centerY) * scaleFactor + centerY);
					bounds.BottomLeft.Y = (float)((bounds.BottomLeft.Y - centerY) * scaleFactor + centerY);
					bounds.BottomRight.Y = (float)((bounds.BottomRight.Y - centerY) * scaleFactor + centerY);
				}
				else
				{
					// The mirror case. Width 1000, height 1000 and a target of 0.5 give scaleFactor =
					// 0.5, so the width becomes 500 around the centre's X.
					scaleFactor = boxHeight * proj_pixel_aspect / boxWidth / pixelaspect;
					bounds.TopLeft.X = (float)((bounds.TopLeft.X - centerX) * scaleFactor + centerX);
					bounds.TopRight.X = (float)((bounds.TopRight.X - centerX) * scaleFactor + centerX);
					bounds.BottomLeft.X = (float)((bounds.BottomLeft.X - centerX) * scaleFactor + centerX);
					bounds.BottomRight.X = (float)((bounds.BottomRight.X - centerX) * scaleFactor + centerX);
				}
				e.Bounds = bounds;
				e.RotateBy(rotation);
			}
			catch (Exception ex)
			{
				// Failures are logged through BF.A and then shown in a message box with the full
				// exception text.
				e = savedKeyframe;
				BF.A(ex, IH.A(105352), ex.Message, "");
				global::System.Windows.Forms.DialogResult dialogResult = MessageBox.Show(IH.A(105407) + ex, IH.A(105432), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		public void A(VideoMotionKeyframe e, VideoEvent v)
		{
			VideoMotionKeyframe savedKeyframe = e;
			try
			{
				double rotation = e.Rotation;
				e.RotateBy(-rotation);
				// The project size comes from BF.axt, and the media size from BF.A(v, −1).
				Size projectSize = BF.axt();
				Size mediaSize = BF.A(v, -1);
				// The offset is half the size difference. With a 1920×1080 project and 1280×720
				// media it is (320, 180), so the box spans (−320, −180) to (1600, 900): the
				// project's size, shifted by the offsets.
				double offsetX = (double)(projectSize.Width - mediaSize.Width) / 2.0;
				double offsetY = (double)(projectSize.Height - mediaSize.Height) / 2.0;
				VideoMotionBounds bounds = new VideoMotionBounds(e.TopLeft, e.TopRight, e.BottomRight, e.BottomLeft);
				bounds.TopLeft.X = Convert.ToSingle(0.0 - offsetX);
				bounds.TopLeft.Y = Convert.ToSingle(0.0 - offsetY);
				bounds.TopRight.X = Convert.ToSingle((double)projectSize.Width - offsetX);
				bounds.TopRight.Y = Convert.ToSingle(0.0 - offsetY);
				bounds.BottomLeft.X = Convert.ToSingle(0.0 - Convert.ToDouble(offsetX));
				bounds.BottomLeft.Y = Convert.ToSingle((double)projectSize.Height - offsetY);
				bounds.BottomRight.X = Convert.ToSingle((double)projectSize.Width - offsetX);
				bounds.BottomRight.Y = Convert.ToSingle((double)projectSize.Height - offsetY);
				e.Bounds = bounds;
				e.RotateBy(rotation);
			}
			catch (Exception ex)
			{
				e = savedKeyframe;
				BF.A(ex, IH.A(105495), ex.Message, "");
				global::System.Windows.Forms.DialogResult dialogResult = MessageBox.Show(IH.A(105407) + ex, IH.A(105432), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// Rebuilds list ro from the list that aww returns, using the filter text in ra. When the
		/// filter is empty, it restores the indices that were selected before.
		/// </summary>
		private void PD()
		{
			try
			{
				bool matchesOnly = this.vs.Checked;
				List<int> previousSelection = new List<int>();
				int savedIndex;
				// Indices are copied before the list is emptied, because clearing ro discards its
				// selection.
				foreach (int selectedIndex in this.ro.SelectedIndices)
				{
					savedIndex = selectedIndex;
					previousSelection.Add(savedIndex);
				}
				// dm stays true for the whole rebuild and is reset in finally, even when an
				// exception occurs.
				this.dm = true;
				this.re.Enabled = (this.rd.Checked && !this.tt.Checked);
				// Each option is switched off when its condition fails, but never switched on
				// here. Enabled mirrors whether the option may be used.
				this.dy[IH.A(24537)].Default = (this.dy[IH.A(24537)].Default && this.dy[IH.A(24514)].Default);
				this.dy[IH.A(24537)].Enabled = this.dy[IH.A(24514)].Default;
				this.dy[IH.A(23007)].Default = (this.dy[IH.A(23007)].Default && this.rd.Checked && !this.tt.Checked);
				this.dy[IH.A(23007)].Enabled = (this.rd.Checked && !this.tt.Checked);
				this.dy[IH.A(10820)].Default = (this.dy[IH.A(10820)].Default && !this.rd.Checked);
				this.dy[IH.A(10820)].Enabled = !this.rd.Checked;
				this.dy[IH.A(10839)].Default = (this.dy[IH.A(10839)].Default && !this.rd.Checked);
				this.dy[IH.A(10839)].Enabled = !this.rd.Checked;
				this.ro.SuspendLayout();
				this.ro.DataSource = null;
				this.ro.DisplayMember = "";
				this.ro.ContextMenuStrip = (this.rd.Checked ? this.jf : this.rv);
				this.ro.Items.Clear();
				this.wp.Clear();
				string filterText = this.ra.Text.Trim();
				// With matchesOnly set and an empty filter, aww is called with an empty string and
				// true. Every other combination passes the trimmed text and false.
				if (matchesOnly)
				{
					if (string.IsNullOrEmpty(filterText))
					{
						this.wp = this.aww("", true);
					}
					else
					{
						this.wp = this.aww(filterText, false);
					}
				}
				else
				{
					this.wp = this.aww(filterText, false);
				}
				if (this.wp.Count > 0)
				{
					// ro.Tag is true only while DataSource and DisplayMember are assigned, and is
					// null again afterwards.
					this.ro.Tag = true;
					this.ro.DataSource = this.wp;
					this.ro.DisplayMember = IH.A(28472);
					this.ro.Tag = null;
					if (!matchesOnly)
					{
						this.ro.ClearSelected();
					}
					if (!matchesOnly)
					{
						// Items are matched by their runtime type name against two names. A
						// matching item is selected when its Temp flag is set.
						for (int i = 0; i < this.ro.Items.Count; i++)
						{
							object listItem = this.ro.Items[i];
							if (listItem.GetType().Name.Equals(IH.A(105568)))
							{
								if (((VD)listItem).Temp)
								{
									this.ro.SetSelected(i, true);
								}
							}
							else if (listItem.GetType().Name.Equals(IH.A(105595)) && ((XD)listItem).Temp)
							{
								this.ro.SetSelected(i, true);
							}
						}
					}
					if (string.IsNullOrEmpty(filterText))
					{
						// Each earlier index is passed through BF.A<int> with the bounds 0 and
						// Count − 1 before it is selected again.
						foreach (int previousIndex in previousSelection)
						{
							this.ro.SetSelected(BF.A<int>(previousIndex, 0, this.ro.Items.Count - 1), true);
						}
					}
					this.ro.ResumeLayout();
				}
			}
			catch (Exception ex)
			{
				this.ro.ResumeLayout();
				BF.A(ex, IH.A(105622), ex.Message, "");
			}
			finally
			{
				// The label shows the project's marker count whether the rebuild succeeded or not.
				this.vn.Text = BF.ano.Project.Markers.Count.ToString() + IH.A(105703);
				this.dy.Refresh();
				this.dm = false;
			}
		}
		public void QD()
		{
			try
			{
				this.ot.Items.Clear();
				foreach (ExternalTool externalTool in this.ed)
				{
					// A tool is listed when its kind matches a checked box. With both boxes
					// checked every tool is listed, and with neither checked the list stays empty.
					if ((this.om.Checked && externalTool.VideoTool) || (this.oo.Checked && !externalTool.VideoTool))
					{
						this.ot.Items.Add(externalTool);
					}
				}
				if (this.ot.Items.Count > 0)
				{
					// The last tool added becomes the selected one. An empty list is left with
					// nothing selected.
					this.ot.SelectedIndex = this.ot.Items.Count - 1;
				}
				this.ot.DisplayMember = IH.A(105736);
			}
			catch (Exception ex)
			{
				BF.A(ex, IH.A(9164), ex.ToString(), "");
			}
		}
		/// <summary>
		/// A depth-first search that compares text case-insensitively under the current culture. It
		/// returns the first match in pre-order, or null when no node in the subtree matches.
		/// </summary>
		public TreeNode D(TreeNode tn, string s)
		{
			TreeNode result = null;
			if (tn.Text.Equals(s, StringComparison.CurrentCultureIgnoreCase))
			{
				return tn;
			}
			foreach (object childObject in tn.Nodes)
			{
				TreeNode childNode = (TreeNode)childObject;
				// D compares the child's own text first, so leaf children are found too.
				result = this.D(childNode, s);
				if (result != null)
				{
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// vid_index is taken from qx before qx is cleared below. Reading it after the clear would
		/// lose the selection.
		/// </summary>
		public void A(bool thumbs, bool delgridthumbs, ref int vid_index)
		{
			try
			{
				this.qc.Visible = !thumbs;
				vid_index = this.qx.SelectedIndex;
				this.ro.DataSource = null;
				if (delgridthumbs)
				{
					// dw is emptied only when delgridthumbs is true. The other lists are always
					// cleared.
					this.dw.Clear();
				}
				this.qw.DataSource = null;
				this.ob.Items.Clear();
				this.nz.Items.Clear();
				this.mi.Items.Clear();
				this.md.Items.Clear();
				this.ue.Items.Clear();
				this.lx.Visible = false;
				this.ls.Visible = false;
				this.lw.Checked = true;
				this.qx.Items.Clear();
				this.pz.Items.Clear();
				this.oi.Items.Clear();
				this.ru.Items.Clear();
				this.nx.Items.Clear();
				this.qx.Enabled = thumbs;
				this.qv.Enabled = thumbs;
				this.md.Enabled = thumbs;
				this.qm.Enabled = thumbs;
				this.qi.Enabled = thumbs;
				this.qn.Enabled = thumbs;
				this.qd.Enabled = thumbs;
				this.qw.Enabled = thumbs;
				this.ow.Enabled = thumbs;
				this.od.Enabled = thumbs;
				this.my.Enabled = thumbs;
				this.mv.Enabled = thumbs;
				this.mq.Enabled = thumbs;
				this.qf.Enabled = thumbs;
				try
				{
					// This clear has its own empty catch, so a failure here does not skip the
					// enable updates that follow.
					this.mx.Nodes.Clear();
				}
				catch
				{
				}
				if (!thumbs)
				{
					// Without thumbs, the pair of options is reset so that lq is on and lr is off.
					this.lr.Checked = false;
					this.lq.Checked = true;
				}
				this.lj.Enabled = thumbs;
				this.md.Enabled = thumbs;
				this.me.Enabled = thumbs;
				this.qb.Enabled = thumbs;
				this.ly.Enabled = thumbs;
				this.mb.Enabled = thumbs;
				this.ma.Enabled = thumbs;
				this.mn.Enabled = thumbs;
				this.mm.Enabled = thumbs;
				this.ml.Enabled = thumbs;
				this.mc.Enabled = thumbs;
				this.mg.Enabled = thumbs;
				this.mf.Enabled = thumbs;
				this.lz.Enabled = thumbs;
				this.lh.Enabled = thumbs;
				this.lg.Enabled = thumbs;
				this.ow.Enabled = thumbs;
				this.mq.Enabled = thumbs;
				((Control)this.le).Enabled = thumbs;
				this.rm.Enabled = thumbs;
				this.rj.Enabled = thumbs;
				this.rk.Enabled = thumbs;
				this.re.Enabled = thumbs;
				this.rf.Enabled = thumbs;
				this.rg.Enabled = thumbs;
				this.rh.Enabled = thumbs;
				this.ri.Enabled = thumbs;
				this.rl.Enabled = thumbs;
				this.ra.Enabled = thumbs;
				this.ro.Enabled = thumbs;
				this.rb.Enabled = thumbs;
				this.rr.Enabled = thumbs;
				this.rq.Enabled = thumbs;
				this.rp.Enabled = thumbs;
				this.sd.Enabled = thumbs;
				this.ru.Enabled = thumbs;
				this.oi.Enabled = thumbs;
				this.rn.Enabled = thumbs;
				this.qx.Enabled = thumbs;
				this.mx.Enabled = thumbs;
			}
			catch (Exception ex)
			{
				BF.A(ex, IH.A(105759), ex.Message, "");
			}
		}
		/// <summary>
		/// Sets Enabled to enable on the same controls as A(bool, bool, ref int), without clearing
		/// any list or data source.
		/// </summary>
		public void P(bool enable)
		{
			this.qx.Enabled = enable;
			this.qv.Enabled = enable;
			this.md.Enabled = enable;
			this.qm.Enabled = enable;
			this.qi.Enabled = enable;
			this.qn.Enabled = enable;
			this.qd.Enabled = enable;
			this.qw.Enabled = enable;
			this.ow.Enabled = enable;
			this.od.Enabled = enable;
			this.my.Enabled = enable;
			this.mv.Enabled = enable;
			this.mq.Enabled = enable;
			this.qf.Enabled = enable;
			this.lj.Enabled = enable;
			this.md.Enabled = enable;
			this.me.Enabled = enable;
			this.qb.Enabled = enable;
			this.ly.Enabled = enable;
			this.mb.Enabled = enable;
			this.ma.Enabled = enable;
			this.mn.Enabled = enable;
			this.mm.Enabled = enable;
			this.ml.Enabled = enable;
			this.mc.Enabled = enable;
			this.mg.Enabled = enable;
			this.mf.Enabled = enable;
			this.lz.Enabled = enable;
			this.lh.Enabled = enable;
			this.lg.Enabled = enable;
			this.ow.Enabled = enable;
			this.mq.Enabled = enable;
			((Control)this.le).Enabled = enable;
			this.rm.Enabled = enable;
			this.rj.Enabled = enable;
			this.rk.Enabled = enable;
			this.re.Enabled = enable;
			this.rf.Enabled = enable;
			this.rg.Enabled = enable;
			this.rh.Enabled = enable;
			this.ri.Enabled = enable;
			this.rl.Enabled = enable;
			this.ra.Enabled = enable;
			this.ro.Enabled = enable;
			this.rb.Enabled = enable;
			this.rr.Enabled = enable;
			this.rq.Enabled = enable;
			this.rp.Enabled = enable;
			this.sd.Enabled = enable;
			this.ru.Enabled = enable;
			this.oi.Enabled = enable;
			this.rn.Enabled = enable;
			this.qx.Enabled = enable;
			this.mx.Enabled = enable;
		}
		/// <summary>
		/// Clears a different group of lists and trees than A(bool, bool, ref int) does, including
		/// qg, ov, pl, mo and mh, and toggles a smaller set of controls.
		/// </summary>
		public void xa(bool enable)
		{
			this.qw.DataSource = null;
			this.qv.Enabled = enable;
			this.qx.Items.Clear();
			this.qg.Items.Clear();
			this.pz.Items.Clear();
			this.ov.Items.Clear();
			this.pl.Items.Clear();
			this.oi.Items.Clear();
			this.ro.DataSource = null;
			this.ro.Items.Clear();
			this.ru.Items.Clear();
			this.ob.Items.Clear();
			this.nz.Items.Clear();
			this.nx.Items.Clear();
			this.mi.Items.Clear();
			this.md.Items.Clear();
			this.lx.Visible = false;
			this.ls.Visible = false;
			this.lw.Checked = true;
			this.mx.Nodes.Clear();
			this.mo.Nodes.Clear();
			this.mh.Nodes.Clear();
			this.qi.Enabled = enable;
			this.qn.Enabled = enable;
			this.qd.Enabled = enable;
			this.ow.Enabled = enable;
			this.ok.Enabled = enable;
			this.ou.Enabled = enable;
			this.od.Enabled = enable;
			this.my.Enabled = enable;
			this.mv.Enabled = enable;
			this.qf.Enabled = enable;
		}
		/// <summary>
		/// Holds a kind, a start position pos, a length len and a label. Ordering by B looks only
		/// at pos.
		/// </summary>
		private sealed class MarkerRegionEntry
		{
			public enum MarkerRegionKind
			{
				A,
				B
			}
			private Q.MarkerRegionEntry.MarkerRegionKind A;
			private Timecode xb;
			private Timecode B;
			private string xc;
			public Q.MarkerRegionEntry.MarkerRegionKind itemtype
			{
				get
				{
					return this.A;
				}
				set
				{
					this.A = value;
				}
			}
			public Timecode pos
			{
				get
				{
					return this.xb;
				}
				set
				{
					this.xb = value;
				}
			}
			public Timecode len
			{
				get
				{
					return this.B;
				}
				set
				{
					this.B = value;
				}
			}
			public string label
			{
				get
				{
					return this.xc;
				}
				set
				{
					this.xc = value;
				}
			}
		}
		/// <summary>
		/// Comparison for List.Sort that orders entries by start timecode. Equal positions compare
		/// as 0 whatever their length or label.
		/// </summary>
		private static int B(Q.MarkerRegionEntry a, Q.MarkerRegionEntry b)
		{
			return a.pos.CompareTo(b.pos);
		}
		/// <summary>
		/// C and D give the same ordering, by the millisecond value of each position.
		/// </summary>
		private static int C(SavedPosition a, SavedPosition b)
		{
			double aMilliseconds = a.ToMilliseconds();
			return aMilliseconds.CompareTo(b.ToMilliseconds());
		}
		private static int D(SavedPosition a, SavedPosition b)
		{
			double aMilliseconds = a.ToMilliseconds();
			return aMilliseconds.CompareTo(b.ToMilliseconds());
		}
		/// <summary>
		/// Orders VD items by the frame count of their position.
		/// </summary>
		private static int E(VD a, VD b)
		{
			return a.Position.FrameCount.CompareTo(b.Position.FrameCount);
		}
		/// <summary>
		/// Registers str in BF.anr under itself as both key and value, but only when no entry
		/// already has that value.
		/// </summary>
		private static void E(string str)
		{
			if (!BF.anr.ContainsValue(str))
			{
				BF.anr.Add(str, str);
			}
		}
		/// <summary>
		/// Keeps a default URL given to the constructor. A(s) fetches that URL, and A(s, url)
		/// fetches any URL passed in.
		/// </summary>
		public sealed class WebPageReader
		{
			private string xh = "";
			public WebPageReader(string h)
			{
				this.xh = h;
			}
			public string A(ToolStripStatusLabel s)
			{
				return this.A(s, this.xh);
			}
			/// <summary>
			/// Returns the whole response body as text. On any failure it returns an empty string
			/// after logging through BF.A. The status label shows a message for as long as the
			/// request runs.
			/// </summary>
			public string A(ToolStripStatusLabel s, string url)
			{
				string result = "";
				using (new StatusTextScope(s, IH.A(106212)))
				{
					try
					{
						HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
						using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
						{
							using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
							{
								result = streamReader.ReadToEnd();
								streamReader.Close();
							}
							httpWebResponse.Close();
						}
					}
					catch (Exception ex)
					{
						BF.A(ex, IH.A(106301), ex.Message, "");
					}
				}
				return result;
			}
		}
		public delegate void b();
		public enum PointListSource
		{
			A,
			B,
			C
		}
		private struct NativeMessage
		{
			public IntPtr A;
			public int xd;
			public IntPtr B;
			public IntPtr C;
			public int xe;
			public int xf;
			public int D;
		}
		/// <summary>
		/// Both fields must be assigned before A or B is called. A uses awf and awg, and B adds to
		/// awg.Tags.
		/// </summary>
		private sealed class TagImportMerger
		{
			public List<string> awf;
			public TimelineTools.StoredMediaTags awg;
			/// <summary>
			/// A tag that is not yet in awg.Tags is appended to awf, and calling A twice with the
			/// same tag appends it twice. Every tag is also registered in BF.anr once.
			/// </summary>
			public void A(string ctag)
			{
				if (!this.awg.Tags.Contains(ctag))
				{
					this.awf.Add(ctag);
				}
				if (!BF.anr.ContainsValue(ctag))
				{
					BF.anr.Add(ctag, ctag);
				}
			}
			/// <summary>
			/// Adds ctag to awg.Tags without any check for duplicates.
			/// </summary>
			public void B(string ctag)
			{
				this.awg.Tags.Add(ctag);
			}
		}
	}
}
