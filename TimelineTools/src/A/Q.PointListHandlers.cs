using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sony.Vegas;
using TimelineTools;
namespace A
{
	public sealed partial class Q : UserControl
	{
		/// <summary>
		/// Opens the feedback form, which mails to the address the link shows.
		/// </summary>
		private void FeedbackLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ku.LinkVisited = true;
			FeedbackForm feedbackForm = new FeedbackForm();
			feedbackForm.HostControl = this;
			feedbackForm.Settings = ec;
			DialogResult dialogResult = feedbackForm.ShowDialog(this);
			feedbackForm.Close();
			// The form ends itself with Hide(), which under Mono leaves the window that showed it disabled.
			FindForm().Enabled = true;
		}

		private void CheckForUpdatesButton_Click(object sender, EventArgs e)
		{
			C(true);
		}

		/// <summary>
		/// Runs after the fix options dz change: the run button og is enabled only while an option is
		/// checked.
		/// </summary>
		private void HC(object sender, EventArgs e)
		{
			og.Enabled = dz.AnyChecked;
		}

		private void EnvelopeTrackCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			XB();
			G(true);
		}

		private void EnvelopeCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			G(true);
		}

		/// <summary>
		/// The point modes nu and nv take a value in nt, ng does not.
		/// </summary>
		private void PointMode_Changed(object sender, EventArgs e)
		{
			H(!ng.Checked);
		}

		private void EnvelopeAllPointsButton_Click(object sender, EventArgs e)
		{
			try
			{
				nc.SelectedIndex = 0;
				A(global::A.Q.PointListSource.A);
			}
			catch (Exception ex)
			{
				BF.A(ex, IH.A(16522), ex.Message, "");
			}
		}

		private void SelectAllPointsButton_Click(object sender, EventArgs e)
		{
			int topIndex = nx.TopIndex;
			try
			{
				nx.BeginUpdate();
				for (int i = 0; i < nx.Items.Count; i++)
				{
					nx.SetSelected(i, true);
				}
			}
			catch
			{
			}
			finally
			{
				nx.EndUpdate();
				nx.TopIndex = topIndex;
			}
		}

		/// <summary>
		/// In the first mode of nc (any value) the number in nj is not a filter limit: it becomes the
		/// value of every selected point.
		/// </summary>
		private void LD(object sender, EventArgs e)
		{
			double value;
			if (nx.SelectedItems.Count == 0 || !double.TryParse(nj.Text.Trim(), out value))
			{
				return;
			}
			using (new UndoBlock("TimelineTools-Envelope points"))
			{
				foreach (EnvelopePointItem point in nx.SelectedItems)
				{
					point.Value = value;
				}
			}
			G(true);
		}

		private void GroupsRefreshButton_Click(object sender, EventArgs e)
		{
			I(false);
		}

		/// <summary>
		/// A right click selects the node under the mouse, so the menu acts on it.
		/// </summary>
		private void GroupsTree_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				mx.SelectedNode = mx.GetNodeAt(e.X, e.Y);
			}
		}

		/// <summary>
		/// The group item sc (TE) is shown only for a node that carries its event (EventGroupNodeTag).
		/// </summary>
		private void GroupsMenu_Opening(object sender, CancelEventArgs e)
		{
			bool visible = mx.SelectedNode != null && mx.SelectedNode.Tag is EventGroupNodeTag;
			vj.Visible = visible;
			sc.Visible = visible;
		}

		private void SpacingValue_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Tab)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				return;
			}
			if (e.KeyCode != Keys.Return)
			{
				return;
			}
			J(false);
			e.Handled = true;
			e.SuppressKeyPress = true;
		}

		private void SpacingValue_Leave(object sender, EventArgs e)
		{
			J(false);
		}

		/// <summary>
		/// Applies the take-name filter in qt as Enter in the box does.
		/// </summary>
		private void TakeFilterButton_Click(object sender, EventArgs e)
		{
			B(qt, new KeyEventArgs(Keys.Return));
		}
	}
}
