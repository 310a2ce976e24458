/*
 * Saves and restores the panel's state through two XML documents: awx writes media tags from eb to
 * disk, and C loads ea from disk and pushes its sections into controls, fields and lists. Both
 * methods build the same backup name from the target file, so a backup that awx leaves behind is
 * what C falls back to when the main file is gone. C looks up each section with FindChild and
 * reads each value in its own try block, so a bad or missing entry leaves that one control as it
 * was and the rest still load. DD, ED and FD clear and refill the dz, dy and dx option lists. C
 * writes file values into dy's entries, so if ED runs after C, those loaded values are replaced by
 * the built-in ones.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Sony.Vegas;

namespace A
{
	public sealed partial class Q : UserControl
	{
		/// <summary>
		/// Writes the panel's media tags to fileName. With storeMediaPoolTags set and MediaTagList.ail true,
		/// it stores every tagged media-pool item. Otherwise it stores the in-memory tag list and
		/// keeps a backup copy next to the file. Every failure is logged or shown to the user and
		/// never thrown to the caller.
		/// </summary>
		private void awx(string fileName, bool storeMediaPoolTags = false)
		{
			// Any failed precondition writes nothing and only logs three flags joined by
			// IH.A(15494): whether eb is null, whether the name is empty, and whether the
			// directory exists. A valid name in a missing folder logs "False", "False", "False".
			if (this.eb == null || string.IsNullOrEmpty(fileName) || !Directory.Exists(Path.GetDirectoryName(fileName)))
			{
				fileName = (string.IsNullOrEmpty(fileName) ? "" : fileName);
				BF.A(null, IH.A(86762), (this.eb == null).ToString() + IH.A(15494) + string.IsNullOrEmpty(fileName).ToString() + IH.A(15494) + (!string.IsNullOrEmpty(fileName) && Directory.Exists(Path.GetDirectoryName(fileName))).ToString(), "");
			}
			else
			{
				try
				{
					// The early returns below still leave this using block, so the wait cursor
					// scope is disposed on every exit path, including exceptions.
					using (WaitCursorScope mf = new WaitCursorScope())
					{
						if (MediaTagList.ail && storeMediaPoolTags)
						{
							// If this section is missing, nothing is saved at all, because the
							// save at N sits inside this check.
							IXmlItem ig = this.eb.FindChild(IH.A(86676), true);
							if (ig != null)
							{
								ig.U();
								// Counts only pool items that carry stored tags. For example, a
								// pool of five media with two tagged ones gives num = 2 and two
								// child elements.
								int num = 0;
								foreach (object obj in BF.ano.Project.MediaPool)
								{
									Sony.Vegas.Media media = obj as Sony.Vegas.Media;
									if (media != null)
									{
										// The `as` cast makes media with no custom data under
										// BF.anm, or with data of another type, yield null, so
										// they are skipped.
										TimelineTools.StoredMediaTags storedMediaTags = media.CustomData.GetObject(BF.anm) as TimelineTools.StoredMediaTags;
										if (storedMediaTags != null)
										{
											IXmlItem mg = ig.QB(IH.A(86811));
											if (mg != null)
											{
												num++;
												mg.SetAttributeValue(IH.A(86327), media.FilePath);
												mg.SetAttributeValue(IH.A(86736), storedMediaTags.CommaSepString);
											}
										}
									}
								}
								// The count and the project path are written after the loop, once
								// every child exists, and then the whole document is saved.
								ig.SetAttributeValue(IH.A(28737), num);
								ig.SetAttributeValue(IH.A(86828), BF.ano.Project.FilePath);
								this.eb.N(fileName);
							}
						}
						else
						{
							// An empty tag list, or MediaTagList.ail being true without a pool request,
							// leaves the file untouched. An empty tag list therefore never clears
							// tags saved earlier.
							if (this.ej.Count == 0 || MediaTagList.ail)
							{
								return;
							}
							// Nothing is written if P is empty.
							if (this.eb.P.Length == 0)
							{
								return;
							}
							// Unlike the pool branch, the document is saved further down even when
							// this section is missing, with whatever eb already holds.
							IXmlItem ig2 = this.eb.FindChild(IH.A(86676), true);
							if (ig2 != null)
							{
								ig2.U();
								IXmlItem mg2 = null;
								foreach (TimelineTools.MediaTag mediaTag in this.ej)
								{
									if (mediaTag.Tags.Count > 0)
									{
										mg2 = ig2.QB(IH.A(86811));
										mg2.SetAttributeValue(IH.A(86327), mediaTag.Take.MediaPath);
										mg2.SetAttributeValue(IH.A(86336), mediaTag.Event.IsVideo());
										// Tags become one attribute joined with IH.A(15494), the
										// same separator the pool branch gets from CommaSepString.
										mg2.SetAttributeValue(IH.A(86736), string.Join(IH.A(15494), mediaTag.Tags.ToArray()));
										// Track, event and take indices are stored beside the
										// media path and the video flag.
										mg2.SetAttributeValue(IH.A(5965), mediaTag.EventTrackIndex);
										mg2.SetAttributeValue(IH.A(5976), mediaTag.EventIndex);
										mg2.SetAttributeValue(IH.A(5987), mediaTag.TakeIndex);
									}
								}
								ig2.SetAttributeValue(IH.A(28737), this.ej.Count);
							}
							string text = Path.GetDirectoryName(fileName);
							// The backup path is the same folder, IH.A(738), the base name without
							// extension, then IH.A(86745). C builds the identical path for its
							// fallback.
							string text2 = text + IH.A(738) + Path.GetFileNameWithoutExtension(fileName) + IH.A(86745);
							// Rotation: an old backup is deleted and the current file is moved
							// into its place, so the backup holds the previous save. If the delete
							// fails, the move also fails, because File.Move will not overwrite,
							// and both errors are swallowed, leaving the older backup.
							if (File.Exists(text2))
							{
								try
								{
									File.Delete(text2);
								}
								catch
								{
								}
								if (File.Exists(fileName))
								{
									try
									{
										File.Move(fileName, text2);
									}
									catch
									{
									}
								}
							}
							else
							{
								// With no backup yet, the current document is written to the
								// backup path first, so after the first save both files have the
								// same content.
								this.eb.N(text2);
							}
							this.eb.N(fileName);
							// The flag is cleared only after both writes succeed. An exception
							// skips this line, and the pool branch never touches it.
							MediaTagList.aim = false;
						}
					}
				}
				catch (Exception ex)
				{
					// The error is logged, then shown in a message box whose caption is the string
					// BF.A returns for the same exception.
					string text3 = IH.A(86855) + fileName;
					BF.A(ex, text3, ex.Message, "");
					MessageBox.Show(ex.Message, BF.A(ex, IH.A(7286), text3, ""), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Loads fileName into ea, or its backup when fileName is missing, and applies each known
		/// section in turn. When neither file exists, it returns before touching any control. A
		/// section absent from the document leaves its controls unchanged, and a failure outside
		/// the per-value try blocks is logged by the outer catch and stops the remaining sections.
		/// </summary>
		private void C(string fileName)
		{
			IXmlItem mg = null;
			try
			{
				// This is the same guard as in awx, checked against ea instead of eb.
				if (this.ea == null || string.IsNullOrEmpty(fileName) || !Directory.Exists(Path.GetDirectoryName(fileName)))
				{
					fileName = (string.IsNullOrEmpty(fileName) ? "" : fileName);
					BF.A(null, IH.A(86928), (this.ea == null).ToString() + IH.A(15494) + string.IsNullOrEmpty(fileName).ToString() + IH.A(15494) + (!string.IsNullOrEmpty(fileName) && Directory.Exists(Path.GetDirectoryName(fileName))).ToString(), "");
				}
				else
				{
					if (File.Exists(fileName))
					{
						bool loaded = this.ea.O(fileName);
					}
					else
					{
						string text = Path.GetDirectoryName(fileName);
						// The backup name is built exactly as in awx, so the rotated previous save
						// is used when the main file has been removed.
						string text2 = text + IH.A(738) + Path.GetFileNameWithoutExtension(fileName) + IH.A(86745);
						if (!File.Exists(text2))
						{
							return;
						}
						bool loadedBackup = this.ea.O(text2);
					}
					mg = this.ea.FindChild(IH.A(86967), true);
					if (mg != null)
					{
						try
						{
							try
							{
								// When the key is missing, the default comes from the current ez:
								// its directory plus IH.A(7595).
								this.ez = mg.GetValue<string>(IH.A(14266), Path.GetDirectoryName(this.ez) + IH.A(7595));
							}
							catch
							{
								BF.A(null, IH.A(86996), "", "");
							}
							if (this.qx.Items.Count > 0)
							{
								try
								{
									// A negative or missing saved index falls back to 0 when the
									// project has tracks, or -1 otherwise. A saved 2 selects item
									// 2. A saved -1 with three tracks selects 0, and with no
									// tracks it gives -1. A failed assignment is logged.
									int num = (BF.ano.Project.Tracks.Count > 0) ? 0 : -1;
									int num2 = mg.GetValue<int>(IH.A(87067), -1);
									this.qx.SelectedIndex = ((num2 < 0)) ? num : num2;
								}
								catch
								{
									BF.A(null, IH.A(87094), "", "");
								}
							}
						}
						catch
						{
							BF.A(null, IH.A(87165), "", "");
						}
						try
						{
							// This value and qq's below are fixed on every load and are not read
							// from the file.
							this.qm.SelectedIndex = 0;
						}
						catch
						{
							BF.A(null, IH.A(87236), "", "");
						}
						try
						{
							this.qt.Text = mg.GetValue<string>(IH.A(87368), "");
						}
						catch
						{
							BF.A(null, IH.A(87389), "", "");
						}
						try
						{
							this.sr.Checked = mg.GetValue<bool>(IH.A(87478), false);
							// BF.E is copied after the checkbox is set, so it mirrors the loaded
							// value, or the default false.
							BF.E = this.sr.Checked;
						}
						catch
						{
							BF.A(null, IH.A(87501), "", "");
						}
						try
						{
							this.qq.Checked = true;
						}
						catch
						{
							BF.A(null, IH.A(87592), "", "");
						}
						try
						{
							this.qb.Checked = mg.GetValue<bool>(IH.A(87699), false);
						}
						catch
						{
							BF.A(null, IH.A(87730), "", "");
						}
						try
						{
							// The timecode is stored as text. A missing key defaults to the
							// zero-frame timecode string, which is then parsed back.
							string text3 = mg.GetValue<string>(IH.A(87829), Timecode.FromFrames(0L).ToString());
							this.el = Timecode.FromString(text3);
						}
						catch
						{
							BF.A(null, IH.A(87846), "", "");
						}
					}
					mg = this.ea.FindChild(IH.A(87929), true);
					if (mg != null)
					{
						// dw is cleared only when the saved count is positive, so a count of 0
						// keeps the current positions. With a positive count but no project
						// tracks, dw ends up empty.
						int num3 = mg.GetValue<int>(IH.A(28737), 0);
						if (num3 > 0)
						{
							this.dw.Clear();
							if (BF.ano.Project.Tracks.Count > 0)
							{
								IXmlItemList lg = null;
								try
								{
									lg = mg.A();
								}
								catch
								{
									BF.A(null, IH.A(87952), "", "");
								}
								IEnumerator enumerator = lg.GetEnumerator();
								try
								{
									// Each entry is built and added in its own try block, so one
									// malformed position is logged and the others still load.
									while (enumerator.MoveNext())
									{
										object obj = enumerator.Current;
										IXmlItem mg2 = (IXmlItem)obj;
										try
										{
											SavedPosition marker = new SavedPosition(mg2.GetValue<double>(IH.A(88049), 0.0), mg2.GetValue<string>(IH.A(88070), ""));
											SavedPosition addedMarker = this.dw.Add(marker);
										}
										catch
										{
											BF.A(null, IH.A(88081), "", "");
										}
									}
								}
								finally
								{
									IDisposable disposable = enumerator as IDisposable;
									if (disposable != null)
									{
										disposable.Dispose();
									}
								}
							}
						}
					}
					mg = this.ea.FindChild(IH.A(88164), true);
					if (mg != null)
					{
						try
						{
							if (this.pz.Items.Count > 0)
							{
								this.pz.SelectedIndex = BF.A<int>(mg.GetValue<int>(IH.A(87067)), 0, this.pz.Items.Count - 1);
							}
						}
						catch
						{
						}
						try
						{
							// The pair is reset before the saved value is applied, so exactly one
							// of sj and nu ends up checked. nu can be overwritten again later by
							// the IH.A(89036) section.
							this.nu.Checked = true;
							this.sj.Checked = false;
							this.sj.Checked = mg.GetValue<bool>(IH.A(88185), false);
							this.nu.Checked = !this.sj.Checked;
						}
						catch
						{
						}
						try
						{
							// The parse allows surrounding whitespace, a leading sign and a
							// decimal point, but no thousands separator or exponent, and it uses
							// the current culture. " -2.5 " gives -2.5 where '.' is the decimal
							// mark. A failed parse skips the call.
							this.A(double.Parse(mg.GetValue<string>(IH.A(88206), IH.A(36759)), NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint));
						}
						catch
						{
						}
						try
						{
							this.pq.Text = mg.GetValue<string>(IH.A(88229), IH.A(36759));
						}
						catch
						{
						}
						try
						{
							this.pn.Checked = mg.GetValue<bool>(IH.A(88248), false);
						}
						catch
						{
						}
						try
						{
							this.pm.Checked = mg.GetValue<bool>(IH.A(88285), true);
						}
						catch
						{
						}
						try
						{
							this.ps.Checked = mg.GetValue<bool>(IH.A(88316), false);
						}
						catch
						{
						}
						try
						{
							this.tv.Checked = mg.GetValue<bool>(IH.A(88337), false);
						}
						catch
						{
						}
						try
						{
							this.tz.Checked = mg.GetValue<bool>(IH.A(88370), false);
						}
						catch
						{
						}
						try
						{
							this.pr.Checked = mg.GetValue<bool>(IH.A(88399), false);
						}
						catch
						{
						}
						try
						{
							this.pj.Text = mg.GetValue<double>(IH.A(88442), 0.0).ToString();
						}
						catch
						{
						}
						try
						{
							this.ph.Checked = mg.GetValue<bool>(IH.A(88461), true);
						}
						catch
						{
						}
						try
						{
							this.pg.Checked = mg.GetValue<bool>(IH.A(88480), false);
						}
						catch
						{
						}
						// The current selection is the default, so a missing key leaves pl where
						// it was.
						int selectedIndex = this.pl.SelectedIndex;
						try
						{
							this.pl.SelectedIndex = mg.GetValue<int>(IH.A(88501), selectedIndex);
						}
						catch
						{
						}
						try
						{
							this.oy.Text = mg.GetValue<string>(IH.A(88520), IH.A(88535));
						}
						catch
						{
						}
						try
						{
							this.pd.Checked = mg.GetValue<bool>(IH.A(88542), false);
						}
						catch
						{
						}
						try
						{
							this.pc.Checked = mg.GetValue<bool>(IH.A(88569), true);
						}
						catch
						{
						}
						try
						{
							this.tn.Checked = mg.GetValue<bool>(IH.A(88594), false);
						}
						catch
						{
						}
						try
						{
							this.pb.Checked = mg.GetValue<bool>(IH.A(88627), false);
						}
						catch
						{
						}
						try
						{
							this.sl.Checked = mg.GetValue<bool>(IH.A(88648), false);
						}
						catch
						{
						}
						try
						{
							this.sm.Checked = mg.GetValue<bool>(IH.A(88675), false);
						}
						catch
						{
						}
						try
						{
							this.sn.Checked = mg.GetValue<bool>(IH.A(88710), false);
						}
						catch
						{
						}
						// These two calls run only when this section exists, after all of its
						// values are applied.
						this.SB();
						this.J(false);
					}
					mg = this.ea.FindChild(IH.A(33270), true);
					if (mg != null)
					{
						try
						{
							this.rr.Checked = mg.GetValue<bool>(IH.A(104594), true);
						}
						catch
						{
						}
						try
						{
							this.rh.Checked = mg.GetValue<bool>(IH.A(104607), true);
						}
						catch
						{
						}
						try
						{
							this.ri.Checked = mg.GetValue<bool>(IH.A(55938), false);
						}
						catch
						{
						}
						IXmlItem mg3 = mg.FindChild(IH.A(88739));
						if (mg3 != null)
						{
							// Each option keeps its current state when the file has no entry under
							// its key (ParameterValue).
							foreach (CheckedOption nf in this.dy)
							{
								try
								{
									nf.Default = mg3.GetValue<bool>(nf.ParameterValue, nf.Default);
								}
								catch
								{
								}
							}
						}
					}
					mg = this.ea.FindChild(IH.A(88766), true);
					if (mg != null)
					{
						try
						{
							this.ge = mg.GetValue<string>(IH.A(88795), IH.A(16016));
						}
						catch
						{
						}
						try
						{
							this.gf = mg.GetValue<string>(IH.A(88824), IH.A(88535));
						}
						catch
						{
						}
						try
						{
							this.gg = mg.GetValue<string>(IH.A(88853), "");
						}
						catch
						{
						}
						try
						{
							this.gi = mg.GetValue<bool>(IH.A(88880), false);
						}
						catch
						{
						}
						try
						{
							this.gj = mg.GetValue<bool>(IH.A(88903), false);
						}
						catch
						{
						}
						try
						{
							this.gh = mg.GetValue<int>(IH.A(88932), 0);
						}
						catch
						{
						}
						try
						{
							this.gk = mg.GetValue<bool>(IH.A(88955), false);
						}
						catch
						{
						}
						try
						{
							this.gl = mg.GetValue<bool>(IH.A(88986), false);
						}
						catch
						{
						}
						try
						{
							this.gm = mg.GetValue<bool>(IH.A(89019), false);
						}
						catch
						{
						}
					}
					mg = this.ea.FindChild(IH.A(89036), true);
					if (mg != null)
					{
						try
						{
							this.nh.Checked = mg.GetValue<bool>(IH.A(89055), false);
						}
						catch
						{
						}
						try
						{
							this.nj.Text = mg.GetValue<string>(IH.A(89084), IH.A(89105));
						}
						catch
						{
						}
						try
						{
							this.nt.Text = mg.GetValue<string>(IH.A(89108), IH.A(89105));
						}
						catch
						{
						}
						try
						{
							this.nu.Checked = mg.GetValue<bool>(IH.A(89131), false);
						}
						catch
						{
						}
						try
						{
							this.nv.Checked = mg.GetValue<bool>(IH.A(89158), true);
						}
						catch
						{
						}
						try
						{
							this.ne.Checked = mg.GetValue<bool>(IH.A(89181), true);
						}
						catch
						{
						}
						try
						{
							// This section comes after the generic dy loop above, so its value
							// replaces whatever that loop set for this key.
							this.dy[IH.A(24514)].Default = mg.GetValue<bool>(IH.A(24514), true);
						}
						catch
						{
						}
						try
						{
							int num4 = mg.GetValue<int>(IH.A(89202), 0);
							// The index is applied only when the list has items. A failed
							// assignment is swallowed and keeps the earlier selection, as it is
							// for nz and nc below.
							if (this.ob.Items.Count > 0)
							{
								this.ob.SelectedIndex = num4;
							}
						}
						catch
						{
						}
						try
						{
							int num5 = mg.GetValue<int>(IH.A(89219), 0);
							if (this.nz.Items.Count > 0)
							{
								this.nz.SelectedIndex = num5;
							}
						}
						catch
						{
						}
						try
						{
							int num6 = mg.GetValue<int>(IH.A(89242), 0);
							if (this.nc.Items.Count > 0)
							{
								this.nc.SelectedIndex = num6;
							}
						}
						catch
						{
						}
						try
						{
							this.ng.Checked = mg.GetValue<bool>(IH.A(89261), true);
							// H(false) runs only when ng ends up checked after loading.
							if (this.ng.Checked)
							{
								this.H(false);
							}
						}
						catch
						{
						}
					}
					mg = this.ea.FindChild(IH.A(86418), true);
					// While mr is checked, this whole section is skipped, so the file cannot
					// change mu or mt.
					if (mg != null && !this.mr.Checked)
					{
						try
						{
							this.mu.Checked = mg.GetValue<bool>(IH.A(86435), false);
						}
						catch
						{
						}
						try
						{
							this.mt.Text = mg.GetValue<string>(IH.A(86448), IH.A(86465));
						}
						catch
						{
						}
					}
					mg = this.ea.FindChild(IH.A(14251), true);
					if (mg != null)
					{
						// A() runs before any saved plug-in option is added back to he.
						this.he.A();
						int num7 = 0;
						try
						{
							num7 = mg.GetValue<int>(IH.A(28737), 0);
						}
						catch
						{
						}
						try
						{
							this.lo.Text = mg.GetValue<string>(IH.A(89288), IH.A(89307));
						}
						catch
						{
						}
						try
						{
							this.lm.Checked = mg.GetValue<bool>(IH.A(89312), true);
						}
						catch
						{
						}
						try
						{
							this.ll.Checked = mg.GetValue<bool>(IH.A(89329), false);
						}
						catch
						{
						}
						try
						{
							this.lk.Checked = mg.GetValue<bool>(IH.A(89348), true);
						}
						catch
						{
						}
						try
						{
							this.gr = mg.GetValue<string>(IH.A(89371), "");
						}
						catch
						{
						}
						IXmlItemList lg2 = mg.A();
						IEnumerator enumerator2 = lg2.GetEnumerator();
						try
						{
							while (enumerator2.MoveNext())
							{
								object obj2 = enumerator2.Current;
								IXmlItem mg4 = (IXmlItem)obj2;
								try
								{
									PlugInOption zd = null;
									PlugInOption.PlugInOptionType plugInOptionType = PlugInOption.PlugInOptionType.otNotSupported;
									try
									{
										// The type is read first, because it decides whether the
										// entry is resolved at all. Any type other than the three
										// listed leaves plugInNode null, and the entry is skipped.
										plugInOptionType = mg4.GetValue<PlugInOption.PlugInOptionType>(IH.A(28463), PlugInOption.PlugInOptionType.otNotSupported);
									}
									catch
									{
									}
									string text4 = mg4.GetValue<string>(IH.A(28472));
									Sony.Vegas.PlugInNode plugInNode = null;
									switch (plugInOptionType)
									{
										case PlugInOption.PlugInOptionType.otNotSupported:
										case PlugInOption.PlugInOptionType.otFX:
											plugInNode = BF.ano.PlugIns.GetChildByName(text4);
											break;
										case PlugInOption.PlugInOptionType.otTransition:
											plugInNode = BF.ano.PlugIns.GetChildByName(text4);
											break;
									}
									// An entry whose name matches no installed plug-in is dropped
									// silently.
									if (plugInNode != null)
									{
										zd = new PlugInOption(ref plugInNode, plugInOptionType);
										try
										{
											zd.Name = mg4.GetValue<string>(IH.A(28472));
										}
										catch
										{
										}
										try
										{
											zd.Preset = mg4.GetValue<string>(IH.A(28481), "");
										}
										catch
										{
										}
										// An empty preset becomes null, so a missing key and an
										// empty string are treated the same.
										zd.Preset = (string.IsNullOrEmpty(zd.Preset) ? null : zd.Preset);
										try
										{
											// If the timecode is missing or does not parse, Time
											// keeps the value it had after construction.
											zd.Time = Timecode.FromString(mg4.GetValue<string>(IH.A(28494)));
										}
										catch
										{
										}
										try
										{
											zd.FadeIn = mg4.GetValue<bool>(IH.A(28503), true);
										}
										catch
										{
										}
										try
										{
											zd.FadeOut = mg4.GetValue<bool>(IH.A(28516), false);
										}
										catch
										{
										}
										try
										{
											zd.OptionType = mg4.GetValue<PlugInOption.PlugInOptionType>(IH.A(28463), PlugInOption.PlugInOptionType.otNotSupported);
										}
										catch
										{
										}
										// Each option is added only after all of its fields are
										// set. A failure before this line drops just this entry,
										// through the catch around it.
										this.he.Add(zd);
									}
								}
								catch
								{
								}
							}
						}
						finally
						{
							IDisposable disposable2 = enumerator2 as IDisposable;
							if (disposable2 != null)
							{
								disposable2.Dispose();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// The log line includes the file name. Sections after the failing point are not
				// applied.
				BF.A(ex, IH.A(89392) + fileName, ex.Message, "");
			}
		}

		/// <summary>
		/// Clears dz and adds a fixed set of fourteen options, so calling it again gives the same
		/// list without duplicates. Only the tenth entry passes false as its last argument. C does
		/// not read dz, so these built-in values are what the list holds after a load. A failure is
		/// logged with the exception text.
		/// </summary>
		public void DD()
		{
			try
			{
				this.dz.Clear();
				this.dz.Add(new CheckedOption(IH.A(89431), IH.A(10156), false, IH.A(89462), -1, true));
				this.dz.Add(new CheckedOption(IH.A(89672), IH.A(89709), false, IH.A(89724), -1, true));
				this.dz.Add(new CheckedOption(IH.A(89858), IH.A(89915), false, IH.A(89934), -1, true));
				this.dz.Add(new CheckedOption(IH.A(90092), IH.A(90149), false, IH.A(90178), -1, true));
				this.dz.Add(new CheckedOption(IH.A(90354), IH.A(90403), false, IH.A(90434), -1, true));
				this.dz.Add(new CheckedOption(IH.A(90618), IH.A(90653), false, IH.A(90688), -1, true));
				this.dz.Add(new CheckedOption(IH.A(90805), IH.A(90846), false, IH.A(90871), -1, true));
				this.dz.Add(new CheckedOption(IH.A(91033), IH.A(91070), false, IH.A(91103), -1, true));
				this.dz.Add(new CheckedOption(IH.A(91303), IH.A(5903), false, IH.A(91342), -1, true));
				this.dz.Add(new CheckedOption(IH.A(91570), IH.A(5938), false, IH.A(91607), -1, false));
				this.dz.Add(new CheckedOption(IH.A(91771), IH.A(91814), false, IH.A(91839), -1, true));
				this.dz.Add(new CheckedOption(IH.A(92125), IH.A(92168), false, IH.A(92193), -1, true));
				this.dz.Add(new CheckedOption(IH.A(92501), IH.A(92530), false, IH.A(92557), -1, true));
				this.dz.Add(new CheckedOption(IH.A(92721), IH.A(92760), false, IH.A(92793), -1, true));
				this.dz.Update();
			}
			catch (Exception e)
			{
				BF.A(e, IH.A(93065), e.ToString(), "");
			}
		}

		/// <summary>
		/// Rebuilds dy. C's load matches these entries by key (ParameterValue), so changing a key
		/// here orphans its saved value. The entry keyed IH.A(24514) is also reached by name there.
		/// </summary>
		public void ED()
		{
			try
			{
				this.dy.Clear();
				// The second argument is the key C uses to look up each entry, so two entries
				// sharing a key would both receive the same saved value.
				this.dy.Add(new CheckedOption(IH.A(93138), IH.A(23007), false, IH.A(93181), -1, true));
				this.dy.Add(new CheckedOption(IH.A(93377), IH.A(24514), true, IH.A(93432), -1, true));
				this.dy.Add(new CheckedOption(IH.A(93564), IH.A(24537), false, IH.A(93621), -1, false));
				this.dy.Add(new CheckedOption(IH.A(93855), IH.A(24554), false, IH.A(93906), 7000, true));
				this.dy.Add(new CheckedOption(IH.A(94172), IH.A(10820), false, IH.A(94219), -1, true));
				this.dy.Add(new CheckedOption(IH.A(94342), IH.A(10839), false, IH.A(94393), -1, true));
				this.dy.Add(new CheckedOption(IH.A(94551), IH.A(22986), false, IH.A(94598), -1, true));
				this.dy.Add(new CheckedOption(IH.A(94742), IH.A(10768), true, IH.A(94771), -1, true));
				this.dy.Add(new CheckedOption(IH.A(94870), IH.A(10276), false, IH.A(94919), 8000, true));
				this.dy.Add(new CheckedOption(IH.A(95251), IH.A(10291), false, IH.A(95296), 8000, true));
				this.dy.Add(new CheckedOption(IH.A(95618), IH.A(10261), false, IH.A(95661), -1, true));
				this.dy.Add(new CheckedOption(IH.A(95811), IH.A(29079), true, IH.A(95860), -1, true));
				this.dy.Update();
			}
			catch (Exception e)
			{
				BF.A(e, IH.A(96136), e.ToString(), "");
			}
		}

		/// <summary>
		/// Clears dx and adds thirty-two fixed options, then calls Update. Thirteen of them share
		/// IH.A(103387) as their fourth argument. As with dz, C does not read dx, so a restart
		/// always starts from these built-in values. A failure is logged with the exception text.
		/// </summary>
		public void FD()
		{
			try
			{
				this.dx.Clear();
				this.dx.Add(new CheckedOption(IH.A(96211), IH.A(10084), true, IH.A(96312), -1, true));
				this.dx.Add(new CheckedOption(IH.A(96548), IH.A(10115), false, IH.A(96682), -1, true));
				this.dx.Add(new CheckedOption(IH.A(96892), IH.A(6452), false, IH.A(96995), -1, true));
				this.dx.Add(new CheckedOption(IH.A(97173), IH.A(6423), false, IH.A(97278), -1, true));
				this.dx.Add(new CheckedOption(IH.A(97508), IH.A(9026), true, IH.A(97607), -1, true));
				this.dx.Add(new CheckedOption(IH.A(97873), IH.A(8188), false, IH.A(97966), 6000, true));
				this.dx.Add(new CheckedOption(IH.A(98236), IH.A(12704), true, IH.A(98345), -1, true));
				this.dx.Add(new CheckedOption(IH.A(98565), IH.A(6321), true, IH.A(98670), 8000, true));
				this.dx.Add(new CheckedOption(IH.A(99004), IH.A(28097), true, IH.A(99115), 9000, true));
				this.dx.Add(new CheckedOption(IH.A(99615), IH.A(6487), true, IH.A(99672), 7000, true));
				this.dx.Add(new CheckedOption(IH.A(99956), IH.A(12456), true, IH.A(100019), 7000, true));
				this.dx.Add(new CheckedOption(IH.A(100313), IH.A(18716), false, IH.A(100410), 8000, true));
				this.dx.Add(new CheckedOption(IH.A(100746), IH.A(100878), false, IH.A(100895), 6500, true));
				this.dx.Add(new CheckedOption(IH.A(101115), IH.A(6537), false, IH.A(101238), 10000, true));
				this.dx.Add(new CheckedOption(IH.A(101626), IH.A(7461), false, IH.A(101717), 6000, true));
				this.dx.Add(new CheckedOption(IH.A(101933), IH.A(12360), false, IH.A(102058), 6000, true));
				this.dx.Add(new CheckedOption(IH.A(102292), IH.A(7440), false, IH.A(102399), 12000, true));
				this.dx.Add(new CheckedOption(IH.A(102815), IH.A(15556), false, IH.A(102926), 12000, true));
				this.dx.Add(new CheckedOption(IH.A(103350), IH.A(85324), true, IH.A(103387), -1, true));
				this.dx.Add(new CheckedOption(IH.A(103490), IH.A(85355), true, IH.A(103387), -1, true));
				this.dx.Add(new CheckedOption(IH.A(103527), IH.A(6512), false, IH.A(103562), 6000, true));
				this.dx.Add(new CheckedOption(IH.A(103762), IH.A(85384), true, IH.A(103387), -1, true));
				this.dx.Add(new CheckedOption(IH.A(103807), IH.A(85411), false, IH.A(103387), -1, true));
				this.dx.Add(new CheckedOption(IH.A(103844), IH.A(85440), true, IH.A(103387), -1, true));
				this.dx.Add(new CheckedOption(IH.A(103899), IH.A(85469), false, IH.A(103387), -1, true));
				this.dx.Add(new CheckedOption(IH.A(103948), IH.A(85494), false, IH.A(103387), -1, true));
				this.dx.Add(new CheckedOption(IH.A(104001), IH.A(85519), true, IH.A(103387), -1, true));
				this.dx.Add(new CheckedOption(IH.A(104058), IH.A(85544), true, IH.A(103387), -1, true));
				this.dx.Add(new CheckedOption(IH.A(104103), IH.A(85571), true, IH.A(103387), -1, true));
				this.dx.Add(new CheckedOption(IH.A(104144), IH.A(85594), false, IH.A(103387), -1, true));
				this.dx.Add(new CheckedOption(IH.A(104189), IH.A(85640), true, IH.A(103387), -1, true));
				this.dx.Add(new CheckedOption(IH.A(104234), IH.A(85667), true, IH.A(103387), -1, true));
				this.dx.Update();
			}
			catch (Exception e)
			{
				BF.A(e, IH.A(104275), e.ToString(), "");
			}
		}
	}
}
