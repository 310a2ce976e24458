/*
 * Browses the host's plug-ins as a tree, builds a list of chosen plug-ins in he, and shows that
 * list in a second tree. QC walks BF.ano.PlugIns under one "Scripts" root and hands each container
 * to the recursive A. A keeps only nodes that pass the audio/video filter, and it gives each
 * supported leaf a PlugInOption in its Tag. C reacts to the selected node by filling the preset
 * box and showing the FX or transition fields. KG then copies that node's option, reads its time
 * and fade settings, settles transition conflicts and adds it to he. RC rebuilds mh from he and
 * recomputes the enable states that C, G and the other handlers also set. PC resets all of this,
 * and OG runs cz inside one undo block.
 */
using Microsoft.VisualBasic;
using Sony.Vegas;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace A
{
    public sealed partial class Q : UserControl
    {
		
		#region Other Function
		
		/// <summary>
		/// Context-menu opening handler for the selected-plugins tree. The menu opens only on a
		/// choice node (Tag is PlugInOption) or the "Selected PlugIns" root; otherwise it is cancelled.
		/// </summary>
		private void G(object sender, CancelEventArgs e)
		{
			TreeNode selected = mh.SelectedNode;
			
			// Every item is hidden first, so each opening starts from the same state before the
			// node type picks what to show.
			js.Visible = false;
			ii.Visible = false;
			il.Visible = false;
			im.Visible = false;
			ik.Visible = false;
			ij.Visible = false;

			if(selected == null)
			{
				e.Cancel = true;
				return;
			}

			// Only choice nodes carry a PlugInOption. The root and the preset and time children
			// built by RC have a null Tag.
			PlugInOption zd = selected.Tag as PlugInOption;
			
			if(zd != null)
			{
				js.Visible = true;
				ii.Visible = true;
				il.Visible = true;
				im.Visible = true;
			}else
				if(selected.Text.Equals("Selected PlugIns"))
			{
				// On the root the four choice items stay hidden, and the menu still opens so that
				// ij and ik can be shown below.
				js.Visible = false;
				ii.Visible = false;
				il.Visible = false;
				im.Visible = false;
				ik.Visible = false;
				ij.Visible = false;
			}else
			{
				// Preset and time child nodes fall through to here, so no menu opens on them.
				e.Cancel = true;
				return;
			}
			
			// For both choice and root nodes, ij and ik are shown only when he.axl and he.axm
			// accept the node text.
			ij.Visible = he.axl(mh.SelectedNode.Text);
			ik.Visible = he.axm(mh.SelectedNode.Text);
			
			return;
		}
		
		private void B(Object sender, TreeViewEventArgs e)
		{
			// mf is enabled only when the node carries a PlugInOption. Group and detail nodes have a null
			// Tag.
			PlugInOption option = e.Node.Tag != null ? e.Node.Tag as PlugInOption : null;
			mf.Enabled = option != null;
		}
		
		private void C(Object sender, TreeViewEventArgs e)
		{
			try
			{
				// Old presets and fields are cleared first. A group or untagged node returns early
				// and leaves them all disabled.
				mi.Items.Clear();
				mi.Enabled = false;
				
				lx.Visible = false;
				ls.Visible = false;
				su.Enabled = false;
				mg.Enabled = false;
				mf.Enabled = false;
				// me stays enabled while he holds entries or lr is checked.
				me.Enabled = !(he.Count <= 0 && !lr.Checked);
				mh.Enabled = he.Count > 0;
				
				
				if (e.Node.Tag == null) return;
				
				PlugInOption option = e.Node.Tag as PlugInOption;
				if (option == null) return;

				// lx is shown for FX choices and ls for transitions. Any other type shows neither.
				switch(option.OptionType)
				{
					case PlugInOption.PlugInOptionType.otFX:
						lx.Visible = true;
						ls.Visible = false;
					break;
					case PlugInOption.PlugInOptionType.otTransition:
						lx.Visible = false;
						ls.Visible = true;
					break;
					default:
						lx.Visible = false;
						ls.Visible = false;
					break;
				}
				
				su.Enabled = true;
				mg.Enabled = true;
				
				if(option.A.Presets.Count > 0)
				{
					foreach(Sony.Vegas.EffectPreset ep in option.A.Presets)
					{
						mi.Items.Add(ep.Name);
					}
						
					// Selecting index 0 matters because KG casts mi.SelectedItem whenever mi has
					// items.
					if(mi.Items.Count > 0)
					{
						mi.Enabled = true;
						mi.SelectedIndex = 0;
					}
				}
			}catch{}
		}

        #region LoadPlugInList
        /// <summary>
        /// Resets the control: it calls he.A() (the same call MG makes), clears the browse tree and
        /// presets, disables the add and edit controls, and checks lw and lq.
        /// </summary>
        public void PC()
		{
			try
			{
				he.A();

				mi.Items.Clear();
				mi.Enabled = false;
				
				lx.Visible = false;
				ls.Visible = false;
				
				lw.Checked = true;
				
				// hb is the local path with a trailing backslash, and hc is the same path without
				// one.
				hb = ef.LocalPath + "\\";
				hc = ef.LocalPath;

                try
                {
                    // This inner try keeps a failed clear from skipping the resets below.
                    mo.Nodes.Clear();
                }catch{}

				su.Enabled = false;
				mg.Enabled = false;
				mf.Enabled = false;
				me.Enabled = false;

				lr.Checked = false;
				lq.Checked = true;
				mh.Enabled = false;
			}catch(Exception o)
			{
				BF.A(o,"Timeline Tools - Q.PC",o.ToString(),"");
			}
        }

        /// <summary>
        /// Fills tn with the children of parentNode. supported and optionType pass down from the
        /// caller unless a container's name overrides them.
        /// </summary>
        private void A(TreeNode tn, PlugInNode parentNode, bool supported, PlugInOption.PlugInOptionType optionType)
        {
            try
            {
                // Leaves are held back and appended after the loop, while containers are added at
                // once. For children [Leaf1, Folder, Leaf2], tn gets Folder, Leaf1, Leaf2.
                List<TreeNode> Nodes = new List<TreeNode>();
                foreach (Sony.Vegas.PlugInNode node in parentNode)
                {
                    TreeNode tnn = new TreeNode();

                    tnn.Text = node.Name;

					// mn admits both kinds. A node that is both audio and video passes if either
					// check matches.
					bool audioShown = node.IsAudio && (mm.Checked || mn.Checked);
					bool videoShown = node.IsVideo && (ml.Checked || mn.Checked);
					if (!audioShown && !videoShown) continue;
					
                    if (node.IsContainer)
                    {
                        tn.Nodes.Add(tnn);
						// A child container starts with its parent's type and only the video names
						// below change it.
						PlugInOption.PlugInOptionType oType = optionType;
						bool bFlag = supported;
						
						if(node.IsVideo)
						{
							// Any video container named exactly "Color Corrector", or whose name
							// contains "Track Motion" or "Straighten", becomes supported.
							// Straighten gets the transition type and the others get FX.
							if((node.Name.Equals("Color Corrector"))||(node.Name.Contains("Track Motion"))||(node.Name.Contains("Straighten")))
							{
								bFlag = true;
								oType = PlugInOption.PlugInOptionType.otFX;
								if(node.Name.Contains("Straighten"))
								{
									oType = PlugInOption.PlugInOptionType.otTransition;
								}else
								if(node.Name.Contains("Track Motion"))
								{
									oType = PlugInOption.PlugInOptionType.otFX;
								}
							}else
							{
								// Any other container turns supported unless its name contains "No
								// FX", but it keeps the inherited type. Under QC's
								// false/otNotSupported start, leaves directly under a top-level
								// container stay black, while leaves one level deeper turn blue
								// with otNotSupported.
								bFlag = (node.Name.Contains("No FX")) ? false:true;
							}
						}else
						{
							bFlag = (node.Name.Contains("No FX")) ? false:true;
						}
						
                        A(tnn, node, bFlag, oType);
                    }
                    else
                    {
						// Leaves whose names contain these two phrases stay black even inside a
						// supported container.
						bool b_1 = !node.Name.Contains("PQ End Of Line");
						bool b_2 = !node.Name.Contains("PQ Self-Cancelling");
                        if ((supported) && (b_1) && (b_2))
                        {
                            // Blue marks a selectable leaf that carries a PlugInOption. Black leaves have a
                            // null Tag and are ignored by the select handlers.
                            tnn.ForeColor = Color.Blue;
                            // The foreach variable cannot be passed by ref, so a local copy goes
                            // to the constructor.
                            PlugInNode plugInNode = node;
                            tnn.Tag = new PlugInOption(ref plugInNode, optionType);
                        }else
						{
							tnn.Tag = null;
                            tnn.ForeColor = Color.Black;
                        }
                        Nodes.Add(tnn);
                    }
                }

                foreach (TreeNode treeNode in Nodes)
                {
                    tn.Nodes.Add(treeNode);
                }
            }
            catch (Exception exception)
            {
                // On an exception, the containers already added remain, but the held-back leaves
                // are lost.
                BF.A(exception, "Timeline Tools - Q.A", exception.Message, "");
            }
        }

        public void QC()
        {
            try
            {
                using (new WaitCursorScope())
                {
                    StatusTextScope xf;
                    try
                    {
                        using (xf = new StatusTextScope(kc, "Searching Scripts..."))
                        {
                            try
                            {
                                mo.Nodes.Clear();
                            }catch{}
                            // All results hang under this single root.
                            TreeNode tn = new TreeNode("Scripts");
                            
                            mo.Nodes.Add(tn);
                            
                            foreach (Sony.Vegas.PlugInNode plugInNode in BF.ano.PlugIns)
                            {
								TreeNode tnn = new TreeNode();

								bool audioShown = plugInNode.IsAudio && (mm.Checked || mn.Checked);
								bool videoShown = plugInNode.IsVideo && (ml.Checked || mn.Checked);
								if (!audioShown && !videoShown) continue;

								// Top-level containers get their own node. For a non-container, A
								// runs over plugInNode with the root as its target, and tnn is
								// discarded.
								if (plugInNode.IsContainer)
								{
									tnn.Text = plugInNode.Name;
									tn.Nodes.Add(tnn);
									this.A(tnn, plugInNode, false, PlugInOption.PlugInOptionType.otNotSupported);
								}
								else
								{
									this.A(tn, plugInNode, false, PlugInOption.PlugInOptionType.otNotSupported);
								}
                            }
							mo.ExpandAll();
							tn.EnsureVisible();
                        }
                    }
                    catch (Exception exception)
                    {
						// Scan errors show in eh instead of reaching the outer handler.
						eh.Text = "Searching Scripts... " + exception.Message;
                    }
                }
            }
            catch (Exception ex)
            {
                BF.A(ex, "Timeline Tools - Q.QC", ex.Message, "");
            }
        }
		
		/// <summary>
		/// Like IG and JG, this rebuilds the whole browse tree, and QC rereads mm, ml and mn each
		/// time.
		/// </summary>
		private void HG(object sender, EventArgs e)
		{
			QC();
		}
		
		private void IG(object sender, EventArgs e)
		{
			QC();
		}

		private void JG(object sender, EventArgs e)
		{
			QC();
		}
		#endregion
		
		#region Add/Modify Option to ProjectList
		
		/// <summary>
		/// Returns false and warns when both options use the same edge. Example: first FadeIn and
		/// second FadeIn gives false, while first FadeIn and second FadeOut gives true. An
		/// exception also gives false.
		/// </summary>
		private bool B(PlugInOption first, PlugInOption second)
        {
            bool result = false;
            try
            {
                if (first.FadeIn && second.FadeIn || first.FadeOut && second.FadeOut)
                {
                    MessageBox.Show("Two Trasition PlugIn can NOT process to the same clip!", "Timeline Tools - Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    result = true;
                }
            }
            catch{}
            return result;
        }
		
		private void KG(object sender, EventArgs e)
		{
			PlugInOption zd;
            // A black leaf or group node has a null Tag, so nothing is added, but RC still runs at
            // the end.
            if (mo.SelectedNode.Tag != null)
            {
                // Each entry is a new PlugInOption, so adding the plug-in again leaves the listed entry as
                // it is.
                PlugInNode node = ((PlugInOption)mo.SelectedNode.Tag).A;
                zd = new PlugInOption(ref node, ((PlugInOption)mo.SelectedNode.Tag).OptionType);
                if (zd != null)
                {
                    // The preset name is trimmed. It is null when the plug-in has no presets.
                    zd.Preset = mi.Items.Count > 0 ? ((string)mi.SelectedItem).Trim() : null;
                    switch (zd.OptionType)
                    {
                        case PlugInOption.PlugInOptionType.otFX:
                            try
                            {
                                // When the time text does not parse, su is passed to ta.SetError
                                // and the method returns before anything is added.
                                zd.Time = new Timecode(su.Text.Trim());
                            }
                            catch
                            {
                                ta.SetError(su, "");
                                return;
                            }
                            break;
                        case PlugInOption.PlugInOptionType.otTransition:
                            try
                            {
                                zd.Time = new Timecode(lu.Text.Trim());
                            }
                            catch
                            {
                                ta.SetError(lu, "");
                                return;
                            }
                            // FadeIn and FadeOut are taken from lw and lv. PC leaves lw checked.
                            zd.FadeIn = lw.Checked;
                            zd.FadeOut = lv.Checked;
                            PlugInSelection transitions = new PlugInSelection(he, PlugInOption.PlugInOptionType.otTransition);
                            // The prompt comes up only when the list already holds exactly
                            // two transitions. "No" adds the choice only if B finds no
                            // fade conflict. "Yes" replaces the transition on the same edge,
                            // or the first transition when none shares the edge.
                            if (transitions.Count == 2)
                            {
                                switch (MessageBox.Show(this, "You selected 2 transition, but TimelineTools will just process one.\r\n Pressing \"Yes\" to update current transition. Pressing \"No\" to add this transition. (Please see ReadMe.pdf for more detaiil.)\r\nPressing \"Cancel\" to give up.", "Timeline Tools - Update Transition", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                                {
                                    case DialogResult.Cancel:
                                        return;
                                    case DialogResult.Yes:
                                        PlugInOption current = null;
                                        foreach (PlugInOption zf in he)
                                        {
                                            // The first transition is taken, then replaced by any
                                            // later one sharing an edge with zd, so the last match
                                            // wins. Example: [T1 fade-in, T2 fade-in] with a new
                                            // fade-in removes T2.
                                            if (zf.OptionType == PlugInOption.PlugInOptionType.otTransition && (current == null || zf.FadeIn && zd.FadeIn || zf.FadeOut && zd.FadeOut))
                                            {
                                                current = zf;
                                            }
                                        }
                                        if (current != null)
                                        {
                                            he.Remove(current);
                                        }
                                        break;
                                    case DialogResult.No:
                                        foreach (PlugInOption zf in he)
                                        {
                                            // Any existing transition that B rejects cancels the
                                            // add and skips RC.
                                            if (zf.OptionType == PlugInOption.PlugInOptionType.otTransition && !this.B(zf,zd))
                                            {
                                                return;
                                            }
                                        }
                                        break;
                                }
                            }
                            // Fade-out only brings a warning, and the option is still added with
                            // FadeOut set.
                            if (zd.FadeOut)
                            {
                                MessageBox.Show("Trasition PlugIn not support Fade-Out, your selection will ignore this option. Please see ReadMe.pdf for more detail.", "Timeline Tools - Not Support", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                    }
                    // When he.A(zd) returns true, the add is dropped with a duplicate message and
                    // RC is skipped.
                    if (he.A(zd))
                    {
                        MessageBox.Show("PlugIn has no options, it has already exist in the list.\r\nNothing changed.\r\n\r\nPlease see ReadMe.pdf for more detail.", "Timeline Tools - Duplicate Command", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    he.Add(zd);
                }
            }
            RC();
		}
		#endregion
		
		#region ProjectList
		/// <summary>
		/// Rebuilds the selected-list tree. Each choice node (Tag = PlugInOption) gets a preset child and a
		/// time child, and those children have no Tag.
		/// </summary>
		private void RC()
		{
			TreeNode tn=null;
			TreeNode ts=null;
			
			try
			{
				try
				{
					mh.Nodes.Clear();
				}catch{}
				
				// With he empty, mh stays empty and no root is created, so G cancels its menu.
				if(he.Count > 0)
				{
				tn = new TreeNode("Selected PlugIns");
				mh.Nodes.Add(tn);
				
				foreach(PlugInOption zo in he)
				{
					ts = new TreeNode(zo.Name);
					ts.Tag = zo;
					tn.Nodes.Add(ts);
					
					// The preset child's text is the stored preset name, which is null when none
					// was chosen.
					ts = new TreeNode(zo.Preset);
					ts.Tag = null;
					tn.LastNode.Nodes.Add(ts);
					
					switch(zo.OptionType)
					{
						// Unsupported and FX entries share the plain time label.
						case PlugInOption.PlugInOptionType.otNotSupported:
						case PlugInOption.PlugInOptionType.otFX:
							ts = new TreeNode("Time/Length: " + zo.Time.ToString());
							ts.Tag = null;
							tn.LastNode.Nodes.Add(ts);
						break;
						case PlugInOption.PlugInOptionType.otTransition:
							// The label shows "Fade-Out" whenever FadeIn is false, even if FadeOut
							// was never checked.
							ts = new TreeNode("Time/Length: " + zo.Time.ToString() + ", " + (zo.FadeIn ? "Fade-In":"Fade-Out"));
							ts.Tag = null;
							tn.LastNode.Nodes.Add(ts);
						break;
					}
					
				}
				
				mh.ExpandAll();
				tn.EnsureVisible();
				}
				
				mh.Enabled = he.Count > 0;
				
				PlugInOption selectedOption = null;
				if(mh.SelectedNode != null)
					selectedOption = mh.SelectedNode.Tag as PlugInOption;
					
				lz.Enabled = he.Count > 0;
				// mf needs both a non-empty list and a choice node selected in mh.
				mf.Enabled = he.Count > 0 && selectedOption != null;
				me.Enabled = he.Count > 0 || lr.Checked;
			}catch{}
		}
		
		private void LG(object sender, EventArgs e)
		{
			// The selected node's display text is passed, so he.A works from names rather than the
			// PlugInOption in Tag.
			he.A(mh.SelectedNode.Text);
			RC();
		}
		
		private void MG(object sender, EventArgs e)
		{
			he.A();
			RC();
		}
		
		private void A(object sender, ControlEventArgs e)
		{
			// This is the same recompute as B below: mf follows whether mh has nodes, and me also
			// follows lr.
			bool hasNodes = mh.Nodes.Count > 0;
			mf.Enabled = hasNodes;
			me.Enabled = hasNodes || lr.Checked;
		}
		
		private void B(object sender, ControlEventArgs e)
		{
			bool hasNodes = mh.Nodes.Count > 0;
			mf.Enabled = hasNodes;
			me.Enabled = hasNodes || lr.Checked;
		}
		#endregion
		
		private void N(object sender, KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case Keys.Tab:
					// Tab and Enter are marked handled and their KeyPress is suppressed. Enter
					// also calls NG.
					e.Handled = e.SuppressKeyPress = true;
					break;
				case Keys.Enter:
					NG(null,null);
                    e.Handled = e.SuppressKeyPress = true;
					break;
			}
		}
		
		private void NG(object sender, EventArgs e)
		{
		}
		
		private void OG(object sender, EventArgs e)
		{
			using(new WaitCursorScope())
			{
                // The changes made below form one undo step named "TimelineTools-Options". The
                // finally block disposes the block even if cz throws.
                Sony.Vegas.UndoBlock undo = new Sony.Vegas.UndoBlock("TimelineTools-Options");
				try
				{
					try
					{
						// A failure here is swallowed so that cz still runs.
						A(tq.Checked, me);
					}catch{}
					
					// dl is true only while cz runs.
					dl = true;
					cz();
					dl = false;
				}finally
				{
					if(undo != null)
					{
						undo.Dispose();
					}
				}
			}
		}
		#endregion Other Function
	}
}
