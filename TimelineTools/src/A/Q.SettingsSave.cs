/*
 * Copies the control's current option values, lists and check states into the nodes of two
 * document objects, ec and ea, and then hands a file path to each object's N method. It also
 * rebuilds the track lists from the open project's tracks. GD fills ec and passes the path from
 * BF.aob. D(string) fills ea and first sets up a side copy next to xmlPath. C runs the list
 * rebuilders in a fixed order. Most of those rebuilders first note the list's old selected index
 * and set a flag (wq, ws, wr, wt or wu) while they refill the list, then clear the flag again.
 */
namespace A
{
    using Microsoft.VisualBasic;
    using Microsoft.Win32;
    using Sony.Vegas;
    using System;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml.XPath;

    public sealed partial class Q : UserControl
    {
        /// <summary>
        /// 保存编辑器数据
        /// </summary>
        private void GD()
        {
            // Without ef.LocalPath the method only calls BF.A and returns, before any node of ec
            // is touched.
            if (string.IsNullOrEmpty(ef.LocalPath))
            {
                BF.A(null, IH.A(104346), IH.A(86160), "");
                return;
            }
            // text is the target path. Both the path and its parent directory must exist before
            // anything is written.
            string text = BF.aob;
            if (string.IsNullOrEmpty(text) || !Directory.Exists(Path.GetDirectoryName(text)))
            {
                // At this point the first Boolean is always False, because the check above has
                // just failed. The second is True only when text is null or empty. For example, a
                // null text gives "False" + separator + "True", and a path whose directory is
                // missing gives "False" + separator + "False".
                string text2 = string.Concat(new object[] { !string.IsNullOrEmpty(text) && Directory.Exists(Path.GetDirectoryName(text)), IH.A(15494), string.IsNullOrEmpty(text) });
                BF.A(null, IH.A(104346), text2, "");
                return;
            }
            try
            {
                // A missing node just skips this block, and the save goes on with the next node.
                IXmlItem mg = ec.FindChild(IH.A(86274), true);
                if (mg != null)
                {
                    // U is called here outside any try. If it throws, the outer catch ends the
                    // whole method and ec.N is never called.
                    mg.U();
                    // Each option in dx writes its Default under an attribute named by its own
                    // ParameterValue. Each write has its own try, so one failing option loses only
                    // its own attribute.
                    foreach (CheckedOption nf in dx)
                    {
                        try
                        {
                            mg.SetAttributeValue(nf.ParameterValue, nf.Default);
                        }
                        catch
                        {
                        }
                    }
                }
                // If this node is missing, no tool entries are written, but the beat detection
                // step and the last node still run.
                IXmlItem mg2 = ec.FindChild(IH.A(86289), true);
                if (mg2 != null)
                {
                    try
                    {
                        // Cleared before the tool list is rebuilt. Each ExternalTool in ed becomes a new
                        // child, preceded by its count.
                        mg2.U();
                    }
                    catch
                    {
                    }
                    try
                    {
                        // The two check states and the tool count are written as attributes of the
                        // same node that holds the tool children.
                        mg2.SetAttributeValue(IH.A(63596), tc.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        mg2.SetAttributeValue(IH.A(63808), td.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        mg2.SetAttributeValue(IH.A(28737), ed.Count);
                    }
                    catch
                    {
                    }
                    // mg3 is replaced on every pass, so each tool's five attributes go to the node
                    // that QB returned for that tool.
                    IXmlItem mg3 = null;
                    foreach (ExternalTool nb in ed)
                    {
                        // QB is called outside a try, unlike the attribute writes. If it throws,
                        // the loop stops and control jumps to the outer catch, and the file is not
                        // written.
                        mg3 = mg2.QB(IH.A(104383));
                        try
                        {
                            // The five tool attributes are written one by one. A failure on one of
                            // them, such as a null Title, drops only that attribute.
                            mg3.SetAttributeValue(IH.A(86316), nb.Title);
                        }
                        catch
                        {
                        }
                        try
                        {
                            mg3.SetAttributeValue(IH.A(86327), nb.Path);
                        }
                        catch
                        {
                        }
                        try
                        {
                            mg3.SetAttributeValue(IH.A(86336), nb.VideoTool);
                        }
                        catch
                        {
                        }
                        try
                        {
                            mg3.SetAttributeValue(IH.A(86351), nb.MultiFileInput);
                        }
                        catch
                        {
                        }
                        try
                        {
                            mg3.SetAttributeValue(IH.A(86372), nb.KeystrokeEditor);
                        }
                        catch
                        {
                        }
                    }
                }
                // The beat detection presets are handed ec and en here. This runs whether or not
                // the two nodes above were found.
                bool flag = BeatDetectionPresetList.SaveMementos(ec, en);
                // mg2 is reused for a third, separate node.
                mg2 = ec.FindChild(IH.A(86403), true);
                if (mg2 != null)
                {
                    try
                    {
                        mg2.SetAttributeValue(IH.A(86418), mr.Checked);
                    }
                    catch
                    {
                    }
                    // When mr is unchecked, these two attributes are not written at all. Whatever
                    // values this node already held for them stay as they were.
                    if (mr.Checked)
                    {
                        try
                        {
                            mg2.SetAttributeValue(IH.A(86435), mu.Checked);
                        }
                        catch
                        {
                        }
                        try
                        {
                            mg2.SetAttributeValue(IH.A(86448), mt.Text.Trim());
                        }
                        catch
                        {
                        }
                    }
                    try
                    {
                        // The four fields are written on every save, whatever the check states
                        // are.
                        mg2.SetAttributeValue(IH.A(86472), fk);
                    }
                    catch
                    {
                    }
                    try
                    {
                        mg2.SetAttributeValue(IH.A(86505), fl);
                    }
                    catch
                    {
                    }
                    try
                    {
                        mg2.SetAttributeValue(IH.A(86534), fm);
                    }
                    catch
                    {
                    }
                    try
                    {
                        mg2.SetAttributeValue(IH.A(86559), gq);
                    }
                    catch
                    {
                    }
                }
                // ec.N is reached only when every step outside the per-attribute try blocks has
                // succeeded.
                ec.N(text);
            }
            catch (Exception exception)
            {
                // This catch gets failures from FindChild, the unguarded U call, QB, SaveMementos
                // and ec.N. The message names the target path, and the exception is not rethrown.
                string str2 = IH.A(104392) + text;
                BF.A(exception, str2, exception.Message, "");
            }
        }

        /// <param name="xmlPath"> xml文件路径 </param>
        private void D(string xmlPath)
        {
            // 如果数据不对 就提前关门了
            if (ea == null || (string.IsNullOrEmpty(xmlPath) || !Directory.Exists(Path.GetDirectoryName(xmlPath))))
            {
                xmlPath = string.IsNullOrEmpty(xmlPath) ? "" : xmlPath;
                return;
            }

            // Each node below is looked up again through m, and every block is guarded by its own
            // null check. A missing node therefore skips only that group of settings.
            try
            {
                IXmlItem m = ea.FindChild(IH.A(86967), true);
                if (m != null)
                {
                    try
                    {
                        m.SetAttributeValue(IH.A(14266), ez);
                    }
                    catch
                    {
                    }
                    try
                    {
                        // A list with nothing selected gives -1, and that -1 is written as the
                        // value.
                        m.SetAttributeValue(IH.A(87067), qx.SelectedIndex);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(87699), qb.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(87368), qt.Text.Trim());
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(104489), qq.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(104506), qs.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(104529), qr.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(104558), qp.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        // The cursor position is stored as the string from ToString, not as a
                        // number.
                        m.SetAttributeValue(IH.A(87829), dw.CursorPosition.ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(87478), sr.Checked);
                    }
                    catch
                    {
                    }
                }
                m = ea.FindChild(IH.A(87929), true);
                if (m != null)
                {
                    try
                    {
                        // Unlike the first node in GD, this U call is wrapped in a try. A failure
                        // here still lets the count and the entries be written.
                        m.U();
                    }
                    catch
                    {
                    }
                    try
                    {
                        // The count is taken from dw before the loop, and then each SavedPosition
                        // in dw adds one entry.
                        m.SetAttributeValue(IH.A(28737), dw.Count);
                    }
                    catch
                    {
                    }
                    IXmlItem mg2 = null;
                    foreach (SavedPosition yd in dw)
                    {
                        try
                        {
                            // If QB throws, mg2 still holds the node from the previous pass, or
                            // null on the first pass. The writes below then either go to that
                            // earlier node or fail inside their own try.
                            mg2 = m.QB(IH.A(104581));
                        }
                        catch
                        {
                        }
                        try
                        {
                            // The position is stored as the value returned by ToMilliseconds.
                            mg2.SetAttributeValue(IH.A(88049), yd.ToMilliseconds());
                        }
                        catch
                        {
                        }
                        // A null or empty label is stored as an empty string. Any other label is
                        // trimmed, so "  Intro " is stored as "Intro".
                        string str = string.IsNullOrEmpty(yd.Text) ? "" : yd.Text.Trim();
                        try
                        {
                            mg2.SetAttributeValue(IH.A(88070), str);
                        }
                        catch
                        {
                        }
                    }
                }
                m = ea.FindChild(IH.A(88164), true);
                if (m != null)
                {
                    try
                    {
                        m.SetAttributeValue(IH.A(88185), sj.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        // The same attribute name used for qx's index in the first node is used
                        // here under a different node, to hold pz's index.
                        m.SetAttributeValue(IH.A(87067), pz.SelectedIndex);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88229), pq.Text.Trim());
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88520), oy.Text.Trim());
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88206), sk.Text.Trim());
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88248), pn.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88285), pm.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88316), ps.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88399), pr.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88337), tv.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88370), tz.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88442), pj.Text.Trim());
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88461), ph.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88480), pg.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        // pl holds the curve types listed by HD, so this index points into that
                        // list after HD has removed one entry.
                        m.SetAttributeValue(IH.A(88501), pl.SelectedIndex);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88542), pd.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88569), pc.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88594), tn.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88627), pb.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88648), sl.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88675), sm.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88710), sn.Checked);
                    }
                    catch
                    {
                    }
                }
                // This node holds three check states and a nested child. Each CheckedOption in dy
                // is written into that child under its ParameterValue.
                m = ea.FindChild(IH.A(33270), true);
                if (m != null)
                {
                    try
                    {
                        m.SetAttributeValue(IH.A(104594), rr.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(104607), rh.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(55938), ri.Checked);
                    }
                    catch
                    {
                    }
                    // If the nested child is missing, the three check states above are still kept,
                    // but no dy options are written.
                    IXmlItem mg3 = m.FindChild(IH.A(88739), true);
                    if (mg3 != null)
                    {
                        foreach (CheckedOption nf2 in dy)
                        {
                            try
                            {
                                mg3.SetAttributeValue(nf2.ParameterValue, nf2.Default);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                // The nine fields ge to gm are written as they are, without any trimming or
                // conversion.
                m = ea.FindChild(IH.A(88766), true);
                if (m != null)
                {
                    try
                    {
                        m.SetAttributeValue(IH.A(88795), ge);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88824), gf);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88853), gg);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88880), gi);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88903), gj);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88932), gh);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88955), gk);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(88986), gl);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(89019), gm);
                    }
                    catch
                    {
                    }
                }
                m = ea.FindChild(IH.A(89036), true);
                if (m != null)
                {
                    try
                    {
                        m.SetAttributeValue(IH.A(89055), nh.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(89084), nj.Text.Trim());
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(89108), nt.Text.Trim());
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(89131), nu.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(89158), nv.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(89261), ng.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(89181), ne.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        // The value is read from dy by a string key. If that lookup throws or
                        // yields null, the exception is caught and only this attribute is skipped.
                        m.SetAttributeValue(IH.A(24514), dy[IH.A(24514)].Default);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(89202), ob.SelectedIndex);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(89219), nz.SelectedIndex);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(89242), nc.SelectedIndex);
                    }
                    catch
                    {
                    }
                }
                // This node is looked up by the same string that GD uses as an attribute name for
                // mr. Here mu and mt are written without checking mr, whereas GD writes them only
                // when mr is checked.
                m = ea.FindChild(IH.A(86418), true);
                if (m != null)
                {
                    try
                    {
                        m.SetAttributeValue(IH.A(86435), mu.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(86448), mt.Text.Trim());
                    }
                    catch
                    {
                    }
                }
                m = ea.FindChild(IH.A(14251), true);
                if (m != null)
                {
                    // This U call has no try. If it throws, the outer catch skips the rest of this
                    // method, including the side copy and both ea.N calls.
                    m.U();
                    try
                    {
                        m.SetAttributeValue(IH.A(89288), lo.Text);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(89312), lm.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(89329), ll.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(89348), lk.Checked);
                    }
                    catch
                    {
                    }
                    try
                    {
                        m.SetAttributeValue(IH.A(89371), gr);
                    }
                    catch
                    {
                    }
                    try
                    {
                        // The count of he is written before the loop. After that, each
                        // PlugInOption adds one entry through QB.
                        m.SetAttributeValue(IH.A(28737), he.Count);
                    }
                    catch
                    {
                    }
                    IXmlItem mg2;
                    foreach (PlugInOption zd in he)
                    {
                        // Here a null result from QB is checked. When it is null, that option is
                        // skipped and the loop moves on to the next one.
                        mg2 = m.QB(IH.A(28748));
                        if (mg2 != null)
                        {
                            try
                            {
                                mg2.SetAttributeValue(IH.A(28472), zd.Name);
                            }
                            catch
                            {
                            }
                            // A null or empty preset is stored as an empty string. Name, time,
                            // fades and type are stored as they are.
                            string str7 = string.IsNullOrEmpty(zd.Preset) ? "" : zd.Preset;
                            try
                            {
                                mg2.SetAttributeValue(IH.A(28481), str7);
                            }
                            catch
                            {
                            }
                            try
                            {
                                mg2.SetAttributeValue(IH.A(28494), zd.Time);
                            }
                            catch
                            {
                            }
                            try
                            {
                                mg2.SetAttributeValue(IH.A(28503), zd.FadeIn);
                            }
                            catch
                            {
                            }
                            try
                            {
                                mg2.SetAttributeValue(IH.A(28516), zd.FadeOut);
                            }
                            catch
                            {
                            }
                            try
                            {
                                mg2.SetAttributeValue(IH.A(28463), zd.OptionType);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                string directoryName = Path.GetDirectoryName(xmlPath);
                // The side path is built from xmlPath's directory, a separator string, xmlPath's
                // file name without its extension, and a suffix string.
                string path = directoryName + IH.A(738) + Path.GetFileNameWithoutExtension(xmlPath) + IH.A(86745);
                // When the side file already exists, it is deleted and the current xmlPath file is
                // moved into its place. The file saved last time thus becomes the side copy before
                // ea.N is called with xmlPath. If the delete fails, File.Move throws because the
                // target still exists. That exception is swallowed, so the old side copy stays.
                if (File.Exists(path))
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch
                    {
                    }
                    if (File.Exists(xmlPath))
                    {
                        try
                        {
                            File.Move(xmlPath, path);
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    // When no side file exists yet, ea.N is called with the side path first. On
                    // that call both paths receive ea.N.
                    ea.N(path);
                }
                ea.N(xmlPath);
            }
            catch (Exception exception)
            {
                // Only failures outside the inner try blocks reach this catch: the unguarded U
                // call, FindChild, or ea.N. Nothing is rethrown.
                BF.A(exception, IH.A(104630), exception.Message, "");
            }
        }

        /// <summary>
        /// Returns the parent of the per-user local application data folder when that folder can be
        /// removed. Otherwise it returns the folder itself, or an empty string if even reading the
        /// property fails.
        /// </summary>
        public string awt()
        {
            string localUserAppDataPath = string.Empty;

            try
            {
                localUserAppDataPath = Application.LocalUserAppDataPath;
                // Directory.Delete removes only an empty folder and throws otherwise. In that case
                // the catch skips the parent step, and the full per-version path is returned
                // instead.
                Directory.Delete(localUserAppDataPath);
                DirectoryInfo parent = Directory.GetParent(localUserAppDataPath);
                // On success the last path segment, the version folder, is dropped.
                localUserAppDataPath = parent.FullName;
            }
            catch
            { }

            return localUserAppDataPath;
        }

        private void B(int e, bool m)
        {
            try
            {
                // Rebuilds dw using the index and flag passed in, together with a value taken from
                // dx. A failure is ignored, but countUpdateBoardTriggered still runs afterwards.
                dw.Select(e, m, null, false, dx[IH.A(6423)].Default);
            }
            catch
            {
            }

            this.countUpdateBoardTriggered();
        }

        private void HD()
        {
            try
            {
                // pl is cleared and then handed to BF.A together with typeof(CurveType).
                pl.Items.Clear();
                BF.A(typeof(CurveType), pl);
                if (pl.Items.Count > 0)
                {
                    // The entry whose text equals the enum value -10 as a string is removed. If
                    // BF.A returns -1 for it, RemoveAt throws, the catch runs and no selection is
                    // set.
                    int index = BF.A(pl, ((CurveType)(-10)).ToString());
                    pl.Items.RemoveAt(index);
                    pl.SelectedIndex = BF.A(pl, IH.A(104719));
                }
            }
            catch (Exception exception)
            {
                // This catch passes exception.ToString(), the full text with its stack trace,
                // instead of Message as the other catches do.
                BF.A(exception, IH.A(104740), exception.ToString(), "");
            }
        }

        /// <summary>
        /// 获取已经选中的轨道编号
        /// </summary>
        /// <returns></returns>
        public int awq()
        {
            // -1 stays when there is no project or no track is selected. When several tracks are
            // selected, only the first in collection order counts: with tracks 0 to 3 and tracks 1
            // and 3 selected, the result is 1.
            int index = -1;
            Project project = BF.ano.Project;
            if (project != null)
            {
                foreach (Sony.Vegas.Track track in project.Tracks)
                {
                    if (track.Selected)
                    {
                        index = track.Index;
                        break;
                    }
                }
            }
            return index;
        }

        private void C(int e, bool m = false)
        {
            try
            {
                // The steps run in this order, and a throw in any of them skips all the later
                // ones. LD refills ue after KD has filled it, so ue always ends with LD's choice
                // of index 0.
                this.AD();
                this.KD();
                this.LD();
                this.D(e, m);
                this.ND();
                this.OD();
                this.CB();
            }
            catch (Exception exception)
            {
                BF.A(exception, IH.A(104823), exception.Message, "");
            }
        }

        private void E(int e)
        {
            md.Refresh();
            pz.Refresh();
            // di is true only while D rebuilds qx and while qx.Refresh runs. It is reset before ob
            // and oi are refreshed.
            di = true;
            this.D(e, false);
            qx.Refresh();
            di = false;
            ob.Refresh();
            oi.Refresh();
        }

        private void JD()
        {
            // Runs only in the ProjectOpen state; any other state returns without changes.
            if (ef.ProjectState == VegasEventMonitor.EventState.ProjectOpen)
            {
                this.RC();
                this.PD();
                dw.ReFill(false);
                this.countUpdateBoardTriggered();
                this.I(false);
                this.FC();
            }
            else
            {
                return;
            }
        }

        private void KD()
        {
            try
            {
                // num keeps pz's old index. wq is set only when something was selected, and it is
                // reset at the end even after a failure.
                int num = -1;
                if (pz.SelectedIndex >= 0)
                {
                    num = pz.SelectedIndex;
                    this.wq = true;
                }
                pz.Items.Clear();
                ue.Items.Clear();
                if (BF.ano.Project.Tracks.Count > 0)
                {
                    foreach (Sony.Vegas.Track trk in BF.ano.Project.Tracks)
                    {
                        // Every track goes into pz. Audio tracks are also added to ue, so ue is a
                        // subset of pz.
                        int num2 = pz.Items.Add(new TrackItem(trk));
                        if (trk.IsAudio())
                        {
                            int num3 = ue.Items.Add(new TrackItem(trk));
                        }
                    }
                    pz.DisplayMember = IH.A(1);
                    // With no earlier selection, the first entry is chosen. Otherwise the old
                    // index is passed to BF.A with 0 and the last valid index.
                    pz.SelectedIndex = (num != -1) ? BF.A<int>(num, 0, pz.Items.Count - 1) : 0;
                    ue.DisplayMember = IH.A(1);
                    if (ue.Items.Count > 0)
                    {
                        // ue reuses pz's old index num, bounded by ue's own count, not an index
                        // from ue's own earlier selection.
                        ue.SelectedIndex = (num != -1) ? BF.A<int>(num, 0, ue.Items.Count - 1) : 0;
                    }
                }
                // up is enabled only when pz has items. With no tracks, both lists stay empty and
                // up is disabled.
                up.Enabled = pz.Items.Count > 0;
            }
            catch
            {
            }
            this.wq = false;
        }

        private void LD()
        {
            try
            {
                // num is never changed from -1. The first branch at the selection below is never
                // taken, so ue always lands on index 0.
                int num = -1;
                ue.Items.Clear();
                if (BF.ano.Project.Tracks.Count > 0)
                {
                    foreach (Sony.Vegas.Track trk in BF.ano.Project.Tracks)
                    {
                        if (trk.IsAudio())
                        {
                            int num2 = ue.Items.Add(new TrackItem(trk));
                        }
                    }
                    ue.DisplayMember = IH.A(1);
                    if (ue.Items.Count > 0)
                    {
                        ue.SelectedIndex = (num != -1) ? BF.A<int>(num, 0, pz.Items.Count - 1) : 0;
                    }
                }
            }
            catch
            {
            }
        }

        private void D(int e, bool m = false)
        {
            // ws's earlier value is saved here and restored at the end, instead of ws being set to
            // false. wr, by contrast, always ends as false.
            bool flag = this.ws;
            try
            {
                int index = -1;
                // An explicit index e has priority over qx's current selection. With m true, both
                // are replaced by the selected track's index from awq, and a result of -1 leads to
                // index 0.
                if (e != -1)
                {
                    index = e;
                    this.ws = true;
                }
                else if (qx.SelectedIndex >= 0)
                {
                    index = qx.SelectedIndex;
                    this.wr = true;
                }
                if (m)
                {
                    index = this.awq();
                }
                qx.Items.Clear();
                int num2 = 0;
                int num3 = 0;
                // Audio and video tracks are counted first, so the loop below knows whether to add
                // the combined entries.
                foreach (Sony.Vegas.Track track in BF.ano.Project.Tracks)
                {
                    if (track.IsAudio())
                    {
                        num2++;
                    }
                    if (track.IsVideo())
                    {
                        num3++;
                    }
                }
                if (BF.ano.Project.Tracks.Count > 0)
                {
                    foreach (Sony.Vegas.Track track2 in BF.ano.Project.Tracks)
                    {
                        int num4 = qx.Items.Add(new TrackItem(track2));
                    }
                    // An all-video entry is added only when there are at least two video tracks.
                    // An all-audio entry needs at least two audio tracks, and the video entry
                    // always comes first. For example, 2 video and 1 audio track give 3 track
                    // items plus one all-video entry, 4 items in total.
                    if (num3 > 1)
                    {
                        TrackItem re = new TrackItem();
                        re.AllVideoTracks = true;
                        int num5 = qx.Items.Add(re) ;
                    }
                    if (num2 > 1)
                    {
                        TrackItem re2 = new TrackItem();
                        re2.AllAudioTracks = true;
                        int num6 = qx.Items.Add(re2);
                    }
                    qx.DisplayMember = IH.A(1);
                    // The chosen index is passed to BF.A with 0 and the last valid index, so the
                    // last items can be the combined entries.
                    qx.SelectedIndex = (index != -1) ? BF.A<int>(index, 0, qx.Items.Count - 1) : 0;
                }
            }
            catch (Exception exception)
            {
                // Any failure is passed to BF.A. The flags below are reset whether or not one
                // occurred.
                BF.A(exception, IH.A(104920), exception.Message, "");
            }
            this.wr = false;
            this.ws = flag;
        }

        private void MD()
        {
            // The six filters are added in the order A to F. The first one is selected, and this
            // method has no try around it.
            nc.Items.Clear();
            int num = nc.Items.Add(new PointValueFilter(PointValueFilter.ValueCompareMethod.A));
            int num2 = nc.Items.Add(new PointValueFilter(PointValueFilter.ValueCompareMethod.B));
            int num3 = nc.Items.Add(new PointValueFilter(PointValueFilter.ValueCompareMethod.C));
            int num4 = nc.Items.Add(new PointValueFilter(PointValueFilter.ValueCompareMethod.D));
            int num5 = nc.Items.Add(new PointValueFilter(PointValueFilter.ValueCompareMethod.E));
            int num6 = nc.Items.Add(new PointValueFilter(PointValueFilter.ValueCompareMethod.F));
            nc.DisplayMember = IH.A(1);
            nc.SelectedIndex = 0;
            nc.Enabled = true;
        }

        private void ND()
        {
            try
            {
                int num = -1;
                // num keeps ob's old index, and wt is set only when something was selected.
                if (ob.SelectedIndex >= 0)
                {
                    num = ob.SelectedIndex;
                    this.wt = true;
                }
                ob.Items.Clear();
                // Both early returns leave ob empty. They also leave the method before wt is
                // reset, so wt keeps whatever value it was given above.
                if (BF.ano.Project.Tracks.Count == 0)
                {
                    return;
                }
                if (BF.ano.Project.BusTracks.Count == 0)
                {
                    return;
                }
                if (BF.ano.Project.Tracks.Count > 0)
                {
                    foreach (Sony.Vegas.Track track in BF.ano.Project.Tracks)
                    {
                        int num2 = ob.Items.Add(new TrackItem(track));
                    }
                    // A bus track is listed only when its Envelopes collection exists and is not
                    // empty. A failure while reading one bus track skips only that bus track.
                    foreach (Sony.Vegas.BusTrack track2 in BF.ano.Project.BusTracks)
                    {
                        try
                        {
                            if (track2.Envelopes != null)
                            {
                                if (track2.Envelopes.Count > 0)
                                {
                                    int num3 = ob.Items.Add(new BusTrackItem(track2));
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    // Regular tracks always come before bus tracks, so the restored index counts
                    // over the combined list.
                    if (ob.Items.Count > 0)
                    {
                        ob.DisplayMember = IH.A(1);
                        ob.SelectedIndex = (num != -1) ? BF.A<int>(num, 0, ob.Items.Count - 1) : 0;
                    }
                }
            }
            catch
            {
            }
            this.wt = false;
        }

        private void OD()
        {
            try
            {
                // num keeps oi's old index, and wu is set only when something was selected. wu is
                // reset after the try, even when it fails.
                int num = -1;
                if (this.oi.SelectedIndex >= 0)
                {
                    num = this.oi.SelectedIndex;
                    this.wu = true;
                }
                this.oi.Items.Clear();
                this.ru.Items.Clear();
                if (BF.ano.Project.Tracks.Count > 0)
                {
                    foreach (Sony.Vegas.Track track in BF.ano.Project.Tracks)
                    {
                        // oi takes only video tracks, while ru takes every track and always resets
                        // to the first entry. Only oi keeps its previous selection.
                        if (track.MediaType == MediaType.Video)
                        {
                            int num2 = this.oi.Items.Add(new TrackItem(track));
                        }
                        int num3 = this.ru.Items.Add(new TrackItem(track));
                    }
                    this.ru.DisplayMember = IH.A(1);
                    this.oi.DisplayMember = IH.A(1);
                    // With no video tracks, oi stays empty and keeps the -1 it got from Clear.
                    this.ru.SelectedIndex = 0;
                    if (this.oi.Items.Count > 0)
                    {
                        this.oi.SelectedIndex = (num != -1) ? BF.A<int>(num, 0, this.oi.Items.Count - 1) : 0;
                    }
                }
            }
            catch
            {
            }
            this.wu = false;
        }
    }
}
