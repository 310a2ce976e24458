/*
 * Builds and applies a list of plug-in entries (he) for the video events of the track chosen in
 * md. BuildTransitionOrFX fills that list from one selected event. OpenFile and SaveFile load it
 * from and write it to an .xcf XML file. SC edits one entry through a dialog. A(bool, Button) then
 * puts the entries onto every event, or onto the selected ones only. It either applies the list as
 * it stands or draws transitions and presets at random, and when it draws it remembers the last
 * picks so that neighbouring events differ. RC is called after each change to he.
 */
using System;
using System.Runtime.InteropServices;
using Sony.Vegas;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using TimelineTools;

namespace A
{
	public sealed partial class Q : UserControl
	{
		public void SC()
		{
			// Nothing happens unless the selected tree node carries a PlugInOption in its Tag.
			TreeView tv = mh;
			if ( tv.SelectedNode == null )
				return;
			PlugInOption re = tv.SelectedNode.Tag as PlugInOption;
			if ( re == null )
				return;
			PlugInNode pin = re.A;
			// The dialog works on a copy of the entry, so Cancel leaves the entry as it was.
			PlugInOptionsDialog au = new PlugInOptionsDialog( new PlugInOption( ref pin, re.OptionType ) { Name = re.Name, Preset = re.Preset, Time = re.Time, FadeIn = re.FadeIn, FadeOut = re.FadeOut } );
			au.aqh = this;
			au.aqj = gp;
			DialogResult dr = au.ShowDialog(this);
			// gp is read back before the Cancel check, so the dialog's value of aqj is kept even
			// when the edit is cancelled.
			gp = au.aqj;
			try
			{
				au.Close();
			}
			catch {}
			if ( dr == DialogResult.Cancel )
				return;
			// The edited copy replaces the original at the same index, so the entry behind the
			// node must still be in he; if it is not, IndexOf gives -1 and the assignment throws.
			he[he.IndexOf(re)] = au.Option;
			RC();
		}
		
		
		/// <summary>
		/// Applies he to the events of the selected track, or only to the selected ones when
		/// isToSelectedItemsOnly is true. When lr is unchecked, the entries are applied as listed.
		/// When lr is checked, fades get random transitions, taken from the list's transitions if
		/// to is checked and from the host's transitions otherwise. The progress bar takes the size
		/// and place of the given button.
		/// </summary>
		void A(bool isToSelectedItemsOnly, Button sourceButtonToPositionProgressBar)
		{
			try
			{
				Random rnd = new Random();
				Random rnd2 = new Random();
				
				// These keep the last picks across events: loadedrnd is the transition index
				// (starts at -1), loadedrnd2 the host fade-out index, and loadedrnd1 the preset
				// index.
				int loadedrnd = -1;
				int loadedrnd2 = -1;
				int loadedrnd1 = -1;
				PlugInNode pin = null;
				
				this.Refresh();
				System.GC.Collect();
				Track track = ((TrackItem)md.SelectedItem).track;
				int removexsteps = 0;
				int n = track.Events.Count;
				
				// The bar is shown only for 50 or more events; it steps when the counter passes
				// n/100. For n=250 that is every 3 events, about 83 steps. For n=50..99 n/100 is
				// 0, so it steps on every event.
				if(n>=50)
				{
					li.Minimum = 0;
					li.Maximum = 100;
					li.Step = 1;
					li.Value = 0;
					li.Size = sourceButtonToPositionProgressBar.Size;
					li.Location = sourceButtonToPositionProgressBar.Location;
					li.Visible = true;
					li.Refresh();
				}
				try
				{
					try
					{
						PlugInSelection transitionCollection = null;
						if ( lr.Checked )
						{
							if ( to.Checked )
							{
								transitionCollection = new PlugInSelection(he, PlugInOption.PlugInOptionType.otTransition);
								// At least two transitions are needed, because each draw tries to
								// land two or more indices away from the last one. The return
								// still runs the finally that hides the bar.
								if (transitionCollection.Count < 2)
								{
									MessageBox.Show(this, "(Single Transition!)\r\r To clone events with transition enabled, at least 2 transition effects\rshould be present in the list. Else holnode aren't enough \rto clone with the different positions.\r\r", "TimelineTools message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
									return;
								}
							}
						}
						using ( new StatusTextScope(kc, "") )
						{
							int SkipRandomStreaks = 0;
							bool doMarkers = tp.Checked;
							foreach (TrackEvent evt in track.Events) {
								if ( n >= 50 )
								{
									removexsteps++;
									if ( removexsteps > n/100 )
									{
										li.PerformStep();
										li.Refresh();
										removexsteps = 0;
									}
								}
								if (!isToSelectedItemsOnly || evt.Selected) {
									// Any exception outside the per-event try below, such as a
									// failed cast, reaches the catch that writes eh and ends the
									// whole loop.
									VideoEvent v = (VideoEvent)evt;
									Effect veP = null;
									if ( !lr.Checked )
									{
										foreach (PlugInOption re in he )
										{
											// This check runs again for every event; an entry
											// whose preset is empty or "(none)", as
											// BuildTransitionOrFX creates for fades, stops the run
											// until SC sets a preset.
											if ( string.IsNullOrEmpty(re.Preset) || re.Preset.Equals("(none)"))
											{
												MessageBox.Show(this, "The timeline events has 1 or more transition plug-ins with no Preset!\r The \"Add\" item highlighted, has no Preset set. No Preset mean no effect.\r\r", "Missing preset", MessageBoxButtons.OK, MessageBoxIcon.Warning);
												return;
											}
										}
									}
									if ( !lr.Checked )
									{
										int fadeins = 0;
										int fadeoffs = 0;
										int trans = 0;
										foreach (PlugInOption re in he )
										{
											if ( re.OptionType == PlugInOption.PlugInOptionType.otTransition )
											{
												trans++;
												if ( re.FadeIn )
													fadeins++;
												if ( re.FadeOut )
													fadeoffs++;
											}
										}
										// At most two transition entries are allowed, with at most
										// one marked FadeIn and at most one marked FadeOut.
										if ( trans > 2 || fadeoffs > 1 || fadeins > 1 )
										{
											MessageBox.Show(this, "The timeline events has too many transition plug-ins! Only 2 transition is active, and only 1 FadeIn and 1 FadeOut !\r A transition effects and same transition type it's check twice!\r\r", "TimelineTools message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
											return;
										}
										foreach (PlugInOption re in he )
										{
											switch ( re.OptionType )
											{
												case PlugInOption.PlugInOptionType.otNotSupported:
												case PlugInOption.PlugInOptionType.otFX:
													
													// pin is still null here, because only the random
													// branches assign it.
													bool unusedbadMistake = TG.PutEffect( doMarkers, v, pin, re, false, global::A.EffectPlacement.A, null);
													break;
												case PlugInOption.PlugInOptionType.otTransition:
													if ( !lr.Checked )
													{
														if (re.FadeIn)
														{
															v.FadeIn.Length = re.Time;
															// The fade length is set even when no preset with
															// that name exists. In that case no transition is
															// assigned, and errors while assigning are ignored.
															foreach ( EffectPreset ep in re.A.Presets )
															{
																if ( ep.Name.Equals(re.Preset) )
																{
																	try
																	{
																		veP = new Effect(re.A);
																		v.FadeIn.Transition = veP;
																		veP.Preset = re.Preset;
																	}
																	catch {}
																	veP = null;
																	break;
																}
															}
														}
														if (re.FadeOut)
														{
															v.FadeOut.Length = re.Time;
															foreach ( EffectPreset ep in re.A.Presets )
															{
																if ( ep.Name.Equals(re.Preset) )
																{
																	try
																	{
																		veP = new Effect(re.A);
																		v.FadeOut.Transition = veP;
																		veP.Preset = re.Preset;
																	}
																	catch {}
																	veP = null;
																	break;
																}
															}
														}
													}
													break;
											}
										}
									}
									else
									{
										try
										{
											// lo holds frames when lm is checked, otherwise
											// seconds. For example "1.5" gives 1500 ms, or 1 frame
											// after the cast to long. A zero length becomes 30
											// frames. A parse error lands in the catch below and
											// skips only this event.
											double rndNum = double.Parse( lo.Text.Trim() );
											Timecode TtoUse = lm.Checked ? Timecode.FromFrames((long)rndNum) : Timecode.FromMilliseconds(rndNum*1000);
											int rndNum1 = 0;
											int rndNum2 = 0;
											int rndNum3 = 0;
											if( TtoUse == Timecode.FromFrames(0) )
											{
												TtoUse = Timecode.FromFrames(30);
											}
											if ( lr.Checked )
											{
												if ( to.Checked )
												{
													rndNum2=0;
													// Draws up to 7 times and keeps the 7th draw
													// regardless. With 3 transitions and loadedrnd -1,
													// index 0 is rejected (distance 1) and 1 or 2 are
													// kept. With only 2 transitions every draw is within
													// 1, so the 7th is kept.
													do
													{
														rndNum3 = Math.Abs(rnd.Next(transitionCollection.Count));
														if ( rndNum2 > 5 )
															break;
														rndNum2++;
													}
													while ( Math.Abs(loadedrnd - rndNum3) < 2 );

													loadedrnd = rndNum3;
													PlugInOption re = transitionCollection[rndNum3];
													// Here Indeterminate means "only if the entry is
													// marked FadeIn"; Checked forces the fade. The
													// length is TtoUse when Checked, otherwise the
													// entry's Time if it is positive.
													if( lq.CheckState == CheckState.Checked || ( lq.CheckState == CheckState.Indeterminate && re.FadeIn ) )
													{
														veP = new Effect(re.A);
														
														v.FadeIn.Transition = veP;
														v.FadeIn.Length = lq.CheckState == CheckState.Checked ? TtoUse : re.Time > Timecode.FromFrames(0) ? re.Time : TtoUse;
														veP.Preset = re.Preset;
													}

													if( lp.CheckState == CheckState.Checked || ( lp.CheckState == CheckState.Indeterminate && re.FadeOut ) )
													{
														// When this dx setting is on, the fade-out draws its
														// own transition under the same distance rule.
														// Otherwise it reuses the fade-in's entry.
														if( dx[IH.A(28097)].Default )
														{
															rndNum2=0;
															do
															{
																rndNum3 = Math.Abs(rnd.Next(transitionCollection.Count));
																if ( rndNum2 > 5 )
																	break;
																rndNum2++;
															} while ( Math.Abs(loadedrnd - rndNum3) < 2 );

															loadedrnd = rndNum3;
															re = transitionCollection[rndNum3];
														}

														veP = new Effect(re.A);
														v.FadeOut.Transition = veP;
														v.FadeOut.Length = lp.CheckState == CheckState.Checked ? TtoUse : re.Time > Timecode.FromFrames(0) ? re.Time : TtoUse;
														veP.Preset = re.Preset;
													}
												}
											}
											if ( lr.Checked && !to.Checked )
											{
												if( lk.Checked )
												{
													// CheckBox.Checked is also true for Indeterminate,
													// so in this branch both states enable the fade.
													if( lq.Checked )
													{
														SkipRandomStreaks ++;
														// This draws from every transition plug-in in the
														// host. Container nodes are redrawn, and so is the
														// index used just before. After 6 redraws the last
														// index is kept, unless it is a container.
														rndNum3 = rnd.Next( 0, BF.ano.Transitions.Count );
														rndNum2 = 0;
														while( loadedrnd == rndNum3 || BF.ano.Transitions[rndNum3].IsContainer )
														{
															rndNum3 = Math.Abs(rnd.Next( 0, BF.ano.Transitions.Count ));
															rndNum2++;
															if ( rndNum2 > 5 && !BF.ano.Transitions[rndNum3].IsContainer )
																break;
														}

														loadedrnd = rndNum3;
														pin = BF.ano.Transitions[rndNum3];
														veP =new Effect( pin );

														v.FadeIn.Transition = veP;
														v.FadeIn.Length = TtoUse;

														if ( pin.Presets.Count > 2 )
														{
															// With 3 or more presets, index 0 is never drawn. A
															// draw is redrawn up to 6 times while it equals the
															// last preset index or is named "Cross Dissolve"
															// (any case) or contains "Hold". With 2 presets
															// index 1 is used, with 1 preset index 0.
															rndNum1 = Math.Abs( rnd2.Next( 1, pin.Presets.Count ));
															rndNum2 = 0;
															while ( loadedrnd1 == rndNum1 || ( veP.Presets[rndNum1].Name.Equals("Cross Dissolve", StringComparison.CurrentCultureIgnoreCase) || veP.Presets[rndNum1].Name.Contains("Hold") ) )
															{
																rndNum1 = Math.Abs( rnd2.Next( 1, pin.Presets.Count ));
																rndNum2++;
																if ( rndNum2 > 5 )
																	break;
															}
														}
														else
														{
															rndNum1 = pin.Presets.Count > 1 ? 1 : 0;
														}
														loadedrnd1 = rndNum1;

														veP.Preset = veP.Presets[rndNum1].Name;
														veP = null;
													}
													if( lp.Checked )
													{
														SkipRandomStreaks ++;
														if( dx[IH.A(28097)].Default || !lq.Checked )
														{
															rndNum3 = Math.Abs( rnd.Next( 0, BF.ano.Transitions.Count ));
															rndNum2 = 0;
															// The fade-out avoids both the last fade-out pick
															// and the fade-in pick. It allows up to 11 redraws,
															// then redraws only containers.
															while( loadedrnd2 == rndNum3 || loadedrnd == rndNum3 || BF.ano.Transitions[rndNum3].IsContainer )
															{
																rndNum3 = Math.Abs( rnd.Next( 0, BF.ano.Transitions.Count ));
																rndNum2++;
																if ( rndNum2 > 10 && !BF.ano.Transitions[rndNum3].IsContainer )
																	break;
															}

															loadedrnd2 = rndNum3;
															pin = BF.ano.Transitions[rndNum3];
															veP =new Effect( pin );
															v.FadeOut.Transition = veP;
															v.FadeOut.Length = TtoUse;

															if ( pin.Presets.Count > 2 )
															{
																rndNum1 = Math.Abs( rnd2.Next( 1, pin.Presets.Count ));
																rndNum2 = 0;
																while ( loadedrnd1 == rndNum1 || ( veP.Presets[rndNum1].Name.Equals("Cross Dissolve", StringComparison.CurrentCultureIgnoreCase) || veP.Presets[rndNum1].Name.Contains("Hold") ) )
																{
																	rndNum1 = Math.Abs( rnd2.Next( 1, pin.Presets.Count ));
																	rndNum2++;
																	if ( rndNum2 > 5 )
																		break;
																}
															}
															else
															{
																rndNum1 =  pin.Presets.Count > 1 ? 1 : 0;
															}
															loadedrnd1 = rndNum1;
															veP.Preset = veP.Presets[rndNum1].Name;
															veP = null;
														}
														else
														{
															
															// This reuses the transition index and preset index
															// of this event's fade-in pick (lq is checked here;
															// without it the fade-out draws its own pick above).
															pin = BF.ano.Transitions[rndNum3];
															veP =new Effect( pin );
															v.FadeOut.Transition = veP;
															veP.Preset = veP.Presets[rndNum1].Name;
															v.FadeOut.Length = TtoUse;
															veP = null;
														}
													}
												}
											}
											// Counts random fades in this call; every 201st
											// triggers a collection and the count starts again.
											if ( SkipRandomStreaks > 200 )
											{
												SkipRandomStreaks = 0;
												System.GC.Collect();
											}
										}
										catch	(Exception ex)
										{
											// Reports the failure for this event and goes on with
											// the next one.
											eh.Text = "!error!! do not apply this step! - " + ex.Message;
										}
									}
								}
							}
							this.Refresh();
							System.GC.Collect();
						}
					}
					catch (Exception ex)
					{
						eh.Text = "!error!! do not apply this step! - " + ex.Message;
					}
				}
				finally
				{
					// Hides the bar on every exit, including the early returns for invalid lists.
					li.Visible = false;
				}
			}
			catch (Exception ex)
			{
				BF.A(ex, "TimelineTools - CloneCollector", ex.Message, "");
			}
		}
		
		
		/// <summary>
		/// Rebuilds he from the first selected event of the track, then stops. If no event is
		/// selected, he and the view stay as they were.
		/// </summary>
		void BuildTransitionOrFX(object o, EventArgs e)
		{
			try
			{
				using ( new StatusTextScope(kc, "") )
				{
					Track track = ((TrackItem)md.SelectedItem).track;
					
					foreach (TrackEvent trackEvent in track.Events)
					{
						if(trackEvent.Selected)
						{
							VideoEvent v = (VideoEvent)trackEvent;
							
							
							he.Clear();
							foreach ( Effect ef in v.Effects )
							{
								try
								{
									PlugInNode plugIn = ef.PlugIn;
									PlugInOption rf = new PlugInOption(ref plugIn, PlugInOption.PlugInOptionType.otNotSupported);
									rf.Name = ef.PlugIn.Name;
									rf.Text = ef.PlugIn.Name;
									rf.Preset =null;
									rf.Time = new Timecode(0d);
									he.Add(rf);
									
									int keyframePosition =0;
									// Each effect gives one entry at time 0, plus one per keyframe
									// after the first at that keyframe's position. Three keyframes
									// give entries at 0, the second and the third positions.
									foreach ( Keyframe k in ef.Keyframes )
									{
										if ( keyframePosition++ != 0)
										{
											rf = new PlugInOption(ref plugIn, PlugInOption.PlugInOptionType.otNotSupported);
											rf.Name = ef.PlugIn.Name;
											rf.Text = ef.PlugIn.Name;
											rf.Preset =null;
											rf.Time = k.Position;

											he.Add(rf);
										}


									}
								}
								catch {}
							}
							if (trackEvent.FadeIn.Transition!=null)
							{
								try
								{
									Effect tr = trackEvent.FadeIn.Transition as Effect;
									if ( tr != null )
									{
										// The transition is looked up by name among the host's
										// transitions. Its preset is set to "(none)", which the
										// non-random apply rejects until a preset is chosen.
										PlugInNode pin = BF.ano.Transitions.GetChildByName(tr.PlugIn.Name);
										PlugInOption e1 = new PlugInOption(ref pin, PlugInOption.PlugInOptionType.otTransition);
										e1.Name = ((Effect)trackEvent.FadeIn.Transition).PlugIn.Name;
										e1.Preset = "(none)";
										e1.Time = trackEvent.FadeIn.Length;
										e1.FadeIn = true;
										he.Add(e1);
									}
								} catch {}
							}
							if (trackEvent.FadeOut.Transition!=null)
							{
								try
								{
									Effect tr = trackEvent.FadeOut.Transition as Effect;
									if ( tr != null )
									{
										PlugInNode pin = BF.ano.Transitions.GetChildByName( tr.PlugIn.Name);
										PlugInOption e1 = new PlugInOption(ref pin,PlugInOption.PlugInOptionType.otTransition);
										e1.Name = ((Effect)trackEvent.FadeOut.Transition).PlugIn.Name;
										e1.Preset = "(none)";
										e1.Time = trackEvent.FadeOut.Length;
										e1.FadeOut = true;
										he.Add(e1);
									}
								} catch {}
							}
							RC();
							break;
						}
					}
				}
			}
			
			catch (Exception ex)
			{
				eh.Text = "!error!! do not apply this step! - " + ex.Message;
			}
		}
		
		void OpenFile(object o, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = "XML Data Files|*.xcf|All Files|*.*";
			ofd.AddExtension = true;
			ofd.DefaultExt = ".xcf";
			ofd.CheckFileExists = true;
			ofd.CheckPathExists = true;
			// The last file path also serves as the starting directory.
			ofd.InitialDirectory = FileName;
			ofd.FileName = FileName;
			DialogResult dr = ofd.ShowDialog(this);
			if(dr==DialogResult.Cancel) return; // clicked cancel...
			FileName = ofd.FileName;
			try
			{
				IXmlItem fs = new XmlItem();
				bool isGood = fs.O(this.FileName);
				if ( isGood )
				{
					// The list is cleared only after the file opened. Nodes with an empty name or
					// a name not found among the host plug-ins, and nodes that fail to read, are
					// dropped.
					he.Clear();
					IXmlItemList nodes = fs.A();
					foreach ( IXmlItem sNode in nodes )
					{
						try
						{
							PlugInOption				Creplw		=		null;
							PlugInOption.PlugInOptionType pluCreplw  	=  	sNode.GetValue<PlugInOption.PlugInOptionType>("OptionType", PlugInOption.PlugInOptionType.otNotSupported);
							string 			Stback		=		sNode.GetValue<string>("Name");
							if ( !string.IsNullOrEmpty( Stback ) )
							{
								PlugInNode aplu = BF.ano.PlugIns.GetChildByName(Stback);
								if ( aplu != null )
								{
									Creplw = new PlugInOption(ref aplu, pluCreplw);
									if ( Creplw != null )
									{
										Creplw.Name								= Stback;
										Creplw.Preset							= sNode.GetValue<string>("Preset", "");
										Creplw.Preset							= string.IsNullOrEmpty(Creplw.Preset) ? null : Creplw.Preset;
										// SaveFile writes milliseconds times 1000, so dividing by
										// 1000 gives milliseconds back. A saved 2 s is 2,000,000
										// and comes back as 2000. Missing IsFadein defaults to
										// true, missing IsFadeOut to false.
										Creplw.Time								= new Timecode(sNode.GetValue<double>("TimecodeDuration")/1000);
										Creplw.FadeIn							= sNode.GetValue<bool>("IsFadein", true);
										Creplw.FadeOut							= sNode.GetValue<bool>("IsFadeOut", false);
										he.Add(Creplw);
									}
								}
							}
						}
						catch {}
					}
					RC();
				}
			}
			catch
			{
				MessageBox.Show("Loading cancelled! File don't contain track\r or transition informations","TimelineTools - load error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		void SaveFile(object o, EventArgs e)
		{
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter = "XML Data Files|*.xcf|All Files|*.*";
			sfd.AddExtension = true;
			sfd.DefaultExt = ".xcf";
			sfd.CheckPathExists = true;
			sfd.FileName = "";
			sfd.InitialDirectory = FilterNom;
			
			DialogResult dr = sfd.ShowDialog(this);
			if(dr==DialogResult.Cancel) return; // clicked cancel...
			try
			{
				FileName = sfd.FileName;
				// Count is written as he.Count even for entries whose "track" node could not be
				// created.
				IXmlItem fs = new XmlItem().NB(XmlFileNameTracks);
				if ( fs != null )
				{
					fs.U();
					fs.SetAttributeValue( "Count", he.Count );
					foreach ( PlugInOption r1 in he )
					{
						IXmlItem r2 = fs.QB( "track" );
						if ( r2 != null )
						{
							r2.SetAttributeValue( "Name", r1.Name );
							r2.SetAttributeValue( "Preset", r1.Preset );
							r2.SetAttributeValue( "TimecodeDuration", r1.Time.ToMilliseconds()*1000 );
							r2.SetAttributeValue( "IsFadein", r1.FadeIn );
							r2.SetAttributeValue( "IsFadeOut", r1.FadeOut );
							r2.SetAttributeValue( "OptionType", r1.OptionType );
						}
					}
					
					fs.N(FileName);
					// The next save dialog starts in the directory just written to.
					FilterNom = Path.GetDirectoryName(FileName);
				}
			}
			catch
			{
				MessageBox.Show("Saving cancelled! File not valid.","TimelineTools - saving error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			
		}
		
		void RunAction_Click(object sender, EventArgs e)
		{
			// Passes null sender and arguments to OG.
			OG(null, null);
		}
		
		/// <summary>
		/// Selects, inside an undo block, the event under the cursor on the track from awo; it does
		/// not move the cursor. Any exception is swallowed.
		/// </summary>
		void SeekToNextMarker(object sender, EventArgs e)
		{
			try
			{
				Track track = awo();
				if( track == null || track.Events.Count == 0 )
					return;
				TrackEvent evat = SavedPositionList.GetEventAtCursor(BF.ano.Transport.CursorPosition, track);
				using ( UndoBlock ub = new UndoBlock("seektonext marker"))
				evat.Selected = true;
			}
			catch {}
		}
		
		/// <summary>
		/// Returns true as soon as any selected item in ro has an event of t at its position. When
		/// rd is checked the items are markers. Otherwise they are regions, and both the start and
		/// the end of each region are tested. On an exception it reports through BF.A and returns
		/// what was found so far.
		/// </summary>
		private bool A(Track t)
		{
			bool found = false;
			try
			{
				ListBox.SelectedObjectCollection col = ro.SelectedItems;
				
				if ( rd.Checked )
				{
					foreach ( VD marker in col )
					{
						TrackEvent vet = SavedPositionList.GetEventAtCursor( marker.Position, t );
						if ( vet != null )
						{
							found = true;
							break;
						}
					}
				}
				else
				{
					foreach ( XD region in col )
					{
						TrackEvent vet = SavedPositionList.GetEventAtCursor( ((Marker)region.Region).Position, t );
						if ( vet != null )
						{
							found = true;
							break;
						}
						vet = SavedPositionList.GetEventAtCursor( region.Region.End, t );
						if ( vet != null )
						{
							found = true;
							break;
						}
					}
				}
			}
			catch(Exception ex)
			{ string ssd = BF.A(ex, "TimelineTools - Marker/Region move failure with exception", ex.Message, ""); }
			return found;
		}
	}
}
