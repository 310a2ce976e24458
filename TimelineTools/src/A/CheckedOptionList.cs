/*
 * Mirrors a list of CheckedOption items into one bound control, a CheckedListBox or a ListView,
 * chosen by the constructor and recorded in Mode. Update rebuilds the control's rows from the list
 * and then calls Refresh, which copies each item's Default into its row's check state. User clicks
 * come back through the ItemCheck handler, which holds disabled rows still and otherwise raises
 * ItemCheckEv with the item's ParameterValue. Two flags tell that handler when Update or Refresh
 * is setting states. Mouse movement schedules a per-row tooltip from the item's Description
 * through a short timer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using A;

namespace A
{

	/// <summary>
	/// Keeps a list of CheckedOption items in step with either a CheckedListBox or a ListView. List index i is
	/// taken to be control row i, so items must be added and removed through this list and then
	/// pushed to the control with Update.
	/// </summary>
	public sealed class CheckedOptionList : System.Collections.Generic.List<CheckedOption>
	{
		/// <summary>
		/// Picks which of CheckedListBox or ListView every method reads and writes; the other field
		/// stays null.
		/// </summary>
		public BoundControlKind Mode;
		/// <summary>
		/// True while Update adds rows, so ItemCheck events from setting their initial state are
		/// not passed to ItemCheckEv.
		/// </summary>
		private bool _checkedFlag;
		/// <summary>
		/// True while Refresh runs, so the ItemCheck handler lets disabled rows take the state
		/// Refresh sets instead of reverting it.
		/// </summary>
		private bool _updateFlag;
		public CheckedListBox CheckedListBox;
		public ListView ListView;
		/// <summary>
		/// Listeners get the item's ParameterValue, not its display text, plus the WinForms args,
		/// whose NewValue they can read or change before it is applied.
		/// </summary>
		public delegate void QF(string ItemName, ItemCheckEventArgs e);
		private static CheckedOptionList _opts;
		public event QF ItemCheckEv;
		public static CheckedOptionList Opts{ get { return _opts; } set { _opts = value; }}
		/// <summary>
		/// Replaced by a new ToolTip each time the pointer reaches a row with a description; the
		/// timer's Tick handler reads this field when it fires, so it sees the latest one.
		/// </summary>
		private ToolTip tt = new ToolTip();
		private Timer ttTimer = new Timer();
		/// <summary>
		/// Row whose tooltip was last scheduled, -1 until the first. Only a different valid row
		/// schedules another, so moving within one row does nothing.
		/// </summary>
		private int ttPrevIndex = -1;

		public enum BoundControlKind
		{
			None,
			Checked_List_Box,
			List_View_Control,
		}

		public CheckedOptionList ( CheckedListBox f )
		{
			if(f==null)throw new InvalidOperationException();

			CheckedListBox = f;
			CheckedListBox.ItemCheck += Handle_CheckedListBox_ItemCheck_Event;
			CheckedListBox.MouseMove += Handle_CheckedListBox_MouseMove_Event;
			Mode = BoundControlKind.Checked_List_Box;

			tt.InitialDelay = 750;
			// Shows the pending tip once, 600 ms after the mouse-move handler arms the timer; Tag
			// carries both target control and text because SetToolTip needs both.
			ttTimer.Tick += (s,o)=>{
				ttTimer.Enabled = false;
				PendingToolTip ptt = tt.Tag as PendingToolTip;
				if(ptt != null)tt.SetToolTip(ptt.Control,ptt.Text);
			};

		}

		public CheckedOptionList (  ListView f )
		{
			if(f==null)throw new InvalidOperationException();

			ListView = f;
			// These settings give a headerless, single-select, non-editable checked list, so one
			// ListViewItem per option behaves like a CheckedListBox row.
			ListView.View = View.Details;
			ListView.CheckBoxes = true;
			ListView.FullRowSelect = true;
			ListView.MultiSelect = false;
			ListView.LabelEdit = false;
			ListView.LabelWrap = false;
			ListView.HeaderStyle = ColumnHeaderStyle.None;
			ListView.ItemCheck += Handle_CheckedListBox_ItemCheck_Event;
			ListView.MouseMove += Handle_CheckedListBox_MouseMove_Event;
			tt.InitialDelay = 750;
			Mode = BoundControlKind.List_View_Control;


			ttTimer.Tick += (s,o)=>{
				ttTimer.Enabled = false;
				PendingToolTip ptt = tt.Tag as PendingToolTip;
				if(ptt != null)tt.SetToolTip(ptt.Control,ptt.Text);
			};


		}

		/// <summary>
		/// Reads the list, not the control; an empty list gives false.
		/// </summary>
		public bool AnyChecked
		{
			get
			{
				bool retValue = false;
				foreach(CheckedOption x in this)
				{
					if(x.Default)
					{
						retValue = true;
						break;
					}
				}
				return retValue;
			}
		}

		/// <summary>
		/// An empty list gives true, since no item fails the test.
		/// </summary>
		public bool AllChecked
		{
			get
			{
				bool retValue = true;
				foreach(CheckedOption x in this)
				{
					if(!x.Default)
					{
						retValue = false;
						break;
					}
				}
				return retValue;
			}
		}

		public void AllUnchecked ()
		{
			foreach(CheckedOption x in this)
			{
				x.Default = false;
			}
			Refresh();
		}

		//CATCH CHECKLISTBOX MOUSEMOVE EVENT

		private void Handle_CheckedListBox_MouseMove_Event  (object sender,MouseEventArgs e)
		{


			if(Mode == BoundControlKind.None)
			{
				return;
			}

			try
			{

				// The row index from the control is used as an index into this list, so rows and
				// items must be in the same order. Over empty ListView space GetItemAt returns
				// null and the exception from .Index is absorbed by the empty catch.
				int i = Mode == BoundControlKind.Checked_List_Box ? (CheckedListBox.IndexFromPoint(e.Location)) : (GetListViewItemAtEvent(e.Location).Index);
				int count = Mode == BoundControlKind.Checked_List_Box ? (CheckedListBox.Items.Count) : (ListView.Items.Count);



				// IndexFromPoint returns -1 when the point is below the last item.
				if(i > -1 && i < count)
				{
					if(ttPrevIndex != i)
					{
						ttPrevIndex=i;
						string tt_txt = this[i].Description;
						if(!string.IsNullOrEmpty(tt_txt))
						{

							int from_item = this[i].Index;
							tt.Dispose();
							tt = new ToolTip();
							// The item's Index is used as the display time in milliseconds, with
							// -1 giving 5000.
							tt.AutoPopDelay = from_item!=-1?from_item:5000;
							Control c = Mode == BoundControlKind.Checked_List_Box ? (Control)CheckedListBox : (Control)ListView;
							// InitialDelay is zero because the 600 ms timer supplies the delay
							// before SetToolTip runs.
							tt.Tag = new PendingToolTip(c, tt_txt);
							tt.InitialDelay = 0;
							ttTimer.Interval = 600;
							ttTimer.Enabled = true;
						}
					}
				}
			}catch
			{
			}

		}

		/// <summary>
		/// Carries a tooltip target and text from the mouse-move handler to the timer through
		/// ToolTip.Tag.
		/// </summary>
		private sealed class PendingToolTip
		{
			public Control Control;
			public string Text = "";
			public PendingToolTip(Control c,string t)
			{
				Control=c; Text=t;
			}
		}

		private ListViewItem GetListViewItemAtEvent(Point p)
		{
			return ListView.GetItemAt(p.X,p.Y);
		}

		private void Handle_CheckedListBox_ItemCheck_Event ( object sender , ItemCheckEventArgs e )
		{
			// Setting NewValue back to CurrentValue cancels a click on a disabled row; only during
			// Refresh may such a row change.
			if(!this[e.Index].Enabled && !_updateFlag)
			{
				e.NewValue = e.CurrentValue; 	//cannot change as any state change is not allowed on this control.
				return;
			}
			else if(ItemCheckEv != null && !_checkedFlag)
			{
				// With undo grouping on, everything the listener changes is wrapped in one StatusTextScope
				// session on the undo host.
				if(!BF.UndoGrouping)
				{
					using(new WaitCursorScope())ItemCheckEv(this[e.Index].ParameterValue, e);
				}
				else
				{
					using(new StatusTextScope(BF.ans,"Sync Undo group "))
					{
						using(new WaitCursorScope())ItemCheckEv(this[e.Index].ParameterValue, e);
					}
				}
			}

		}

		/// <summary>
		/// Copies DisplayText, ParameterValue and Default of each item of cr into new CheckedOption
		/// objects, the other constructor arguments fixed at "", -1 and true; the control is
		/// untouched until Update.
		/// </summary>
		public void AddRange(CheckedOptionList cr)
		{
			for(int i=0;i<cr.Count;i++)
			{
				this.Add(new CheckedOption(cr[i].DisplayText,cr[i].ParameterValue,cr[i].Default,"",-1,true));
			}
		}

		/// <summary>
		/// Copies Default onto the first item with the same ParameterValue; items of from with no
		/// match are skipped. The control changes only after Refresh.
		/// </summary>
		public void RestoreFrom(CheckedOptionList from)
		{
			foreach(CheckedOption x in from)
			{
				CheckedOption dst = this[x.ParameterValue];
				if(dst!=null)
				{
					dst.Default = x.Default;
				}
			}
		}

		public void Refresh ()
		{

			try
			{


				int i=0;
				// Row i must exist in the control for item i; a shorter control throws and the
				// empty catch ends the pass early.
				_updateFlag = true;
				switch(this.Mode)
				{
				case BoundControlKind.Checked_List_Box:
					CheckedListBox.BeginUpdate();
					foreach(CheckedOption x in this)
					{
						CheckedListBox.SetItemCheckState(i,x.Default?CheckState.Checked:CheckState.Unchecked);
						i++;
					}
					CheckedListBox.EndUpdate();
					break;
				case BoundControlKind.List_View_Control:
					ListView.BeginUpdate();
					foreach(CheckedOption x in this)
					{

						ListView.Items[i].Checked = x.Default;
						ListView.Items[i].UseItemStyleForSubItems = x.Enabled;
						ListView.Items[i].ForeColor = x.Enabled ? SystemColors.WindowText : SystemColors.GrayText;
						i++;
                    }
					ListView.EndUpdate();
					ListView.Refresh();
					break;
				}
			}catch
			{
			}finally
			{
				// Cleared in finally so a failed pass cannot leave disabled rows unlocked.
				_updateFlag = false;
			}





		}

		public void Update ()
		{

			try{
				if(CheckedListBox==null && ListView==null)return;

				switch(this.Mode)
				{
				case BoundControlKind.Checked_List_Box:
					CheckedListBox.SuspendLayout();
					CheckedListBox.Items.Clear();
					CheckedListBox.DisplayMember = "ItemText";
					_checkedFlag=true;
					foreach(CheckedOption x in this)
					{
                        int idx = CheckedListBox.Items.Add(x); 
						// Disabled items are reverted by the ItemCheck handler here, since
						// _updateFlag is clear.
						CheckedListBox.SetItemCheckState(CheckedListBox.Items.Count-1,x.Default ? CheckState.Checked : CheckState.Unchecked);
					}
					CheckedListBox.ResumeLayout();
					_checkedFlag=false;
					break;
				case BoundControlKind.List_View_Control:
					ListView.BeginUpdate();
					ListView.Items.Clear();
					_checkedFlag = true;
					int i=0;
					foreach(CheckedOption x in this)
					{
						ListViewItem item = new ListViewItem();
						item.Tag = x;
						item.Checked = x.Default;
						item.Text = x.DisplayString;
						ListViewItem li = ListView.Items.Add(item);
						++i;
					}
					ListView.EndUpdate();
					ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
					_checkedFlag=false;
					break;
				}
				// Runs once rows exist and sets states under _updateFlag, which is how disabled
				// items get their Default; it also greys disabled ListView rows.
				Refresh();
			}catch(Exception err)
			{
				BF.A( err, "", err.ToString(), "");
			}

		}

		/// <summary>
		/// Linear, case-sensitive search by ParameterValue; returns the first match or null, so a
		/// duplicate value hides later items.
		/// </summary>
		public CheckedOption this [ string s ]
		{
			get
			{
				foreach(CheckedOption x in this)
				{
					if(x.ParameterValue == s)
					{
						return x;
					}
				}
				return null;
			}
		}


	}
}
