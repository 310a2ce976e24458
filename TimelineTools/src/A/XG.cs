/*
 * Runs a fixed-size, top-most dialog that adds, renames, removes, copies and pastes text tags,
 * either on every item that BF.ans.A returns as a selection or, when there is none, on one current
 * target. The public flag auu picks where tags live: when true, in a StoredMediaTags object kept
 * in the media's CustomData under BF.anm; when false, in MediaTag records reached through
 * MediaTags, with aut as the current record. XG_Load hooks handlers onto BF.ans that replace the
 * current take or record and rebuild the list, answer whether a take or record is current, focus
 * the tag box and answer edit-state queries. XG_FormClosing removes those handlers and raises
 * DialogClosed. Each editing handler changes tags, rebuilds the list box and auto-complete source,
 * then calls BF.ans.E().
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Sony.Vegas;
using TimelineTools;

namespace A
{
	/// <summary>
	/// Callers set aus before the form loads, because XG_Load reads aus.M. They also set Take or
	/// aut for the chosen mode, because the refresh methods read them.
	/// </summary>
	public sealed class XG : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox tagTextBox;
		private System.Windows.Forms.Label editLabel;
		private System.Windows.Forms.Label takeNameLabel;
		private System.Windows.Forms.ListBox tagListBox;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button updateButton;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.Button removeAllButton;
		private System.Windows.Forms.Button closeButton;
		private A.DynamicContextMenu tagContextMenu;
		private System.Windows.Forms.ToolStripMenuItem copyAllMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;
		private System.Windows.Forms.Label mediaLabel;
		private System.Windows.Forms.ToolStripMenuItem copySelectedMenuItem;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Timer focusTimer;

		
		/// <summary>
		/// Holds the tag names used for auto-complete when auu is true. Keys and values are both
		/// the tag text. A can swap in another dictionary.
		/// </summary>
		private Dictionary<string,string> storedTagNames = new Dictionary<string,string>();
		
		public delegate void WG();
		/// <summary>
		/// Raised at the end of XG_FormClosing, after the hub handlers have been removed.
		/// </summary>
		public event WG DialogClosed;
		
		/// <summary>
		/// Passed by reference to XmlFormLayoutStore, together with aus.M, when the form loads.
		/// </summary>
		public IXmlItem aus;
		/// <summary>
		/// The current MediaTag record in list mode. The MediaTagShown handler replaces it, and
		/// IsCurrentMediaTag compares against it.
		/// </summary>
		public MediaTag aut;
		/// <summary>
		/// True keeps tags in the media's CustomData under BF.anm. False keeps them in MediaTag
		/// records.
		/// </summary>
		public bool auu;
		
		/// <summary>
		/// Only 0 and 1 occur: the edit-state query sets it to 1, and TagTextBox_TextChanged puts
		/// it back to 0.
		/// </summary>
		private int editState;
		private FormMgr windowHelper;
		private MediaTagList mediaTags;
		private Take take;
		/// <summary>
		/// Starts true to match the empty box. It is recomputed on every text change and every
		/// edit-state query.
		/// </summary>
		private bool tagTextEmpty = true;
		
		/// <summary>
		/// MediaTags and Take start null, so the caller must assign them, and aut, before Load.
		/// RefreshAutoComplete dereferences MediaTags with no try/catch.
		/// </summary>
		public XG()
		{
			InitializeComponent();
			
			MediaTags = null;
			Take = null;
		}

		/// <summary>
		/// Disposing the designer container also disposes the tool tip, context menu and timer,
		/// which were created with it.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Layout notes: the list box is sorted, and Add, Update and both Remove buttons start
		/// disabled. CancelButton maps Escape to Close. KeyPreview lets XG_KeyDown see keys before
		/// the focused control.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(A.XG));
			this.tagTextBox = new System.Windows.Forms.TextBox();
			this.editLabel = new System.Windows.Forms.Label();
			this.takeNameLabel = new System.Windows.Forms.Label();
			this.addButton = new System.Windows.Forms.Button();
			this.updateButton = new System.Windows.Forms.Button();
			this.removeButton = new System.Windows.Forms.Button();
			this.removeAllButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.mediaLabel = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.tagListBox = new System.Windows.Forms.ListBox();
			this.tagContextMenu = new A.DynamicContextMenu(this.components);
			this.copyAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copySelectedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.focusTimer = new System.Windows.Forms.Timer(this.components);
			this.tagContextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// tagTextBox
			// 
			this.tagTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.tagTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.tagTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tagTextBox.Location = new System.Drawing.Point(11, 45);
			this.tagTextBox.Name = "tiePieceTextBox";
			this.tagTextBox.Size = new System.Drawing.Size(207, 21);
			this.tagTextBox.TabIndex = 2;
			this.toolTip.SetToolTip(this.tagTextBox, "the text of the tag you wish to add to the selected media instances.");
			this.tagTextBox.TextChanged += new System.EventHandler(this.TagTextBox_TextChanged);
			this.tagTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TagTextBox_KeyDown);
			// 
			// editLabel
			// 
			this.editLabel.AutoSize = true;
			this.editLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editLabel.Location = new System.Drawing.Point(10, 26);
			this.editLabel.Name = "editLabel";
			this.editLabel.Size = new System.Drawing.Size(22, 13);
			this.editLabel.TabIndex = 1;
			this.editLabel.Text = "Edit";
			// 
			// takeNameLabel
			// 
			this.takeNameLabel.AutoEllipsis = true;
			this.takeNameLabel.AutoSize = true;
			this.takeNameLabel.Location = new System.Drawing.Point(79, 9);
			this.takeNameLabel.Name = "takeNameLabel";
			this.takeNameLabel.Size = new System.Drawing.Size(34, 13);
			this.takeNameLabel.TabIndex = 0;
			this.takeNameLabel.Text = "name";
			// 
			// addButton
			// 
			this.addButton.Enabled = false;
			this.addButton.Location = new System.Drawing.Point(236, 44);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(75, 25);
			this.addButton.TabIndex = 4;
			this.addButton.Text = "&Add";
			this.toolTip.SetToolTip(this.addButton, "Add your media tag/s to the media of the selected take/s.");
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.Click += new System.EventHandler(this.AddButton_Click);
			// 
			// updateButton
			// 
			this.updateButton.Enabled = false;
			this.updateButton.Location = new System.Drawing.Point(236, 77);
			this.updateButton.Name = "updateButton";
			this.updateButton.Size = new System.Drawing.Size(75, 21);
			this.updateButton.TabIndex = 5;
			this.updateButton.Text = "Update";
			this.toolTip.SetToolTip(this.updateButton, "Rename the selected tag to the text above.");
			this.updateButton.UseVisualStyleBackColor = true;
			this.updateButton.Click += new System.EventHandler(this.UpdateButton_Click);
			// 
			// removeButton
			// 
			this.removeButton.Enabled = false;
			this.removeButton.Location = new System.Drawing.Point(236, 106);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(75, 21);
			this.removeButton.TabIndex = 6;
			this.removeButton.Text = "Remove";
			this.toolTip.SetToolTip(this.removeButton, "Remove the selected tag/s from the media of the selected take/s.");
			this.removeButton.UseVisualStyleBackColor = true;
			this.removeButton.Click += new System.EventHandler(this.RemoveButton_Click);
			// 
			// removeAllButton
			// 
			this.removeAllButton.Enabled = false;
			this.removeAllButton.Location = new System.Drawing.Point(236, 135);
			this.removeAllButton.Name = "removeAllButton";
			this.removeAllButton.Size = new System.Drawing.Size(75, 21);
			this.removeAllButton.TabIndex = 7;
			this.removeAllButton.Text = "Remove All";
			this.toolTip.SetToolTip(this.removeAllButton, "Remove all tags from the media of the selected take/s.");
			this.removeAllButton.UseVisualStyleBackColor = true;
			this.removeAllButton.Click += new System.EventHandler(this.RemoveAllButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point(236, 222);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 22);
			this.closeButton.TabIndex = 8;
			this.closeButton.Text = "&Close";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// mediaLabel
			// 
			this.mediaLabel.AutoSize = true;
			this.mediaLabel.Location = new System.Drawing.Point(6, 9);
			this.mediaLabel.Name = "mediaLabel";
			this.mediaLabel.Size = new System.Drawing.Size(70, 13);
			this.mediaLabel.TabIndex = 10;
			this.mediaLabel.Text = "Selected Media";
			// 
			// tagListBox
			//
			this.tagListBox.ContextMenuStrip = this.tagContextMenu;
			this.tagListBox.FormattingEnabled = true;
			this.tagListBox.Location = new System.Drawing.Point(11, 73);
			this.tagListBox.Name = "tagListBox";
			this.tagListBox.Size = new System.Drawing.Size(207, 173);
			this.tagListBox.Sorted = true;
			this.tagListBox.TabIndex = 3;
			this.toolTip.SetToolTip(this.tagListBox, "The tags used by the selected media instances (if any).");
			this.tagListBox.Click += new System.EventHandler(this.TagListBox_Click);
			this.tagListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TagListBox_KeyDown);
			// 
			// tagContextMenu
			// 
			this.tagContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyAllMenuItem,
            this.copySelectedMenuItem,
            this.pasteMenuItem});
			this.tagContextMenu.Name = "cmsTag";
			this.tagContextMenu.Size = new System.Drawing.Size(210, 70);
			this.tagContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.TagContextMenu_Opening);
			// 
			// copyAllMenuItem
			//
			this.copyAllMenuItem.Name = "tsmiCopySelected";
			this.copyAllMenuItem.Size = new System.Drawing.Size(209, 22);
			this.copyAllMenuItem.Text = "Copy All Tags";
			this.copyAllMenuItem.Click += new System.EventHandler(this.CopyAllMenuItem_Click);
			// 
			// copySelectedMenuItem
			//
			this.copySelectedMenuItem.Name = "tsmiCopyToList";
			this.copySelectedMenuItem.Size = new System.Drawing.Size(209, 22);
			this.copySelectedMenuItem.Text = "Copy Selected Tags";
			this.copySelectedMenuItem.Click += new System.EventHandler(this.CopySelectedMenuItem_Click);
			// 
			// pasteMenuItem
			//
			this.pasteMenuItem.Name = "tsmiCopyAll";
			this.pasteMenuItem.Size = new System.Drawing.Size(209, 22);
			this.pasteMenuItem.Text = "Paste Tags";
			this.pasteMenuItem.Click += new System.EventHandler(this.PasteMenuItem_Click);
			// 
			// focusTimer
			// 
			this.focusTimer.Interval = 500;
			this.focusTimer.Tick += new System.EventHandler(this.FocusTimer_Tick);
			// 
			// XG
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(329, 262);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.mediaLabel);
			this.Controls.Add(this.removeAllButton);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.updateButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.tagListBox);
			this.Controls.Add(this.editLabel);
			this.Controls.Add(this.takeNameLabel);
			this.Controls.Add(this.tagTextBox);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "XG";
			this.Text = "Timeline Tools: Manage Tags";
			this.toolTip.SetToolTip(this, "Hold down the Control key and the double F1 keys to open a web page describing th" +
        "e usage of this tool.");
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.XG_HelpButtonClicked);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XG_FormClosing);
			this.Load += new System.EventHandler(this.XG_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.XG_KeyDown);
			this.tagContextMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		/// <summary>
		/// MediaTags.ain supplies the auto-complete names when auu is false. AddMediaTag adds new
		/// names to it.
		/// </summary>
		public MediaTagList MediaTags
		{
			get
			{
				return mediaTags;
			}
			set
			{
				mediaTags = value;
			}
		}
		
		/// <summary>
		/// The take whose media is read in CustomData mode and whenever no selection is returned.
		/// </summary>
		public Take Take
		{
			get
			{
				return take;
			}
			set
			{
				take = value;
			}
		}
		
		/// <summary>
		/// Stores the caller's dictionary reference rather than copying its entries. Later
		/// AddStoredTag calls therefore add names to the caller's dictionary.
		/// </summary>
		public void A(ref Dictionary<string,string> tagNames)
		{
			storedTagNames = tagNames;
		}
		
		/// <summary>
		/// TakeShown handler: makes the given take current, then rebuilds the list and the
		/// suggestions.
		/// </summary>
		private void OnNavigatorChanged(Take selectedTake)
		{
			Take = selectedTake;
			RefreshTagList();
			RefreshAutoComplete();
		}
		/// <summary>
		/// MediaTagShown handler: makes the given record current, then rebuilds both views.
		/// </summary>
		private void OnNavigatorChanged(MediaTag mediaTag)
		{
			aut = mediaTag;
			RefreshTagList();
			RefreshAutoComplete();
		}
		/// <summary>
		/// Sets up the layout store and hub subscriptions before the first refresh. Every
		/// subscription added here has a matching removal in XG_FormClosing.
		/// </summary>
		private void XG_Load(object sender, System.EventArgs e)
		{
			TopMost = true;
			
			// aus is read here, so a null aus throws during Load.
			windowHelper = new FormMgr(this, new XmlFormLayoutStore(this, ref aus, aus.M));
			windowHelper.Onclose(false, true);
			BF.ans.TakeShown += new PanelEventHub.GC(OnNavigatorChanged);
			BF.ans.IsMediaTagShown += new PanelEventHub.HC(IsCurrentMediaTag);
			BF.ans.MediaTagShown += new PanelEventHub.IC(OnNavigatorChanged);
			BF.ans.IsTakeShown += new PanelEventHub.JC(IsCurrentTake);
			BF.ans.TagTextFocusRequested += new PanelEventHub.SC(FocusTagTextBox);
			BF.ans.EditStateQueried += new PanelEventHub.RC(OnNavigatorChanged);
			
			RefreshTagList();
			RefreshAutoComplete();
			
			bool focused = tagTextBox.Focus();
		}
		/// <summary>
		/// While the text box holds text, a mode of TagEditState.A is turned into TagEditState.B and editState is set
		/// to 1. TagTextBox_TextChanged sends TagEditState.C once the box is emptied again.
		/// </summary>
		private void OnNavigatorChanged(ref PanelEventHub.TagEditState mode)
		{
			// Read again here, so the answer reflects the box at query time rather than at the
			// last TextChanged.
			tagTextEmpty = tagTextBox.Text.Length == 0;
			
			// Only mode A can change. B, C and other values, and A with an empty box, are passed
			// back unchanged.
			if(mode == PanelEventHub.TagEditState.A)
			{
				if(!tagTextEmpty)
				{
					mode = PanelEventHub.TagEditState.B;
					editState = 1;
				}
			}
		}
		/// <summary>
		/// TagTextFocusRequested handler. It does not call Focus when the box already has focus.
		/// </summary>
		private void FocusTagTextBox()
		{
			if(!tagTextBox.Focused)
			{
				bool focused = tagTextBox.Focus();
			}
		}
		
		private bool IsCurrentMediaTag(MediaTag mediaTag)
		{
			// object.Equals is true when both are null, so with no current record a null query
			// also counts as current.
			return object.Equals(mediaTag, aut);
		}
		/// <summary>
		/// As well as answering, sets takeNameLabel to the queried take's name, or to blank for
		/// null. Every IsTakeShown query therefore rewrites the label.
		/// </summary>
		private bool IsCurrentTake(Take take)
		{
			takeNameLabel.Text = take == (Take) null ? "" : take.Name;
			return object.Equals(take, Take);
		}
		private void XG_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			windowHelper.OnExit();
			
			// New delegate instances remove the earlier ones because delegate equality compares
			// target and method.
			BF.ans.TakeShown -= new PanelEventHub.GC(OnNavigatorChanged);
			BF.ans.IsMediaTagShown -= new PanelEventHub.HC(IsCurrentMediaTag);
			BF.ans.MediaTagShown -= new PanelEventHub.IC(OnNavigatorChanged);
			BF.ans.IsTakeShown -= new PanelEventHub.JC(IsCurrentTake);
			BF.ans.TagTextFocusRequested -= new PanelEventHub.SC(FocusTagTextBox);
			BF.ans.EditStateQueried -= new PanelEventHub.RC(OnNavigatorChanged);
			
			BF.ans.E();
			
			if(DialogClosed != null)
			{
				DialogClosed();
			}
		}
		/// <summary>
		/// Splits the box text on commas and applies each trimmed tag, skipping targets that
		/// already have it. If BF.ans.A returns a selection, each selected item's media or record
		/// gets the tag. Otherwise Take.Media or aut does.
		/// </summary>
		private void AddButton_Click(object sender,System.EventArgs e)
		{
			using(WaitCursorScope busy = new WaitCursorScope())
			{
				try
				{
					SelectedEventTakeList selection = null;
					string text = tagTextBox.Text.Trim();
					string originalText = text;
					
					// Strips straight and typographic double quotes so the length test below can
					// tell whether any were present.
					text = text.Replace("\"", "");
					text = text.Replace("“", "");
					text = text.Replace("”", "");
					text = text.Replace("”", "");
					
					// A shorter string means at least one quote was typed. The method returns
					// before applying anything and leaves the box text as typed.
					if(originalText.Length != text.Length)
					{
						MessageBox.Show(this, "Quotation marks in tags are not supported and have been removed.", "Remove Quotation Marks?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return ;
					}
					
					// Example: "a, b,,c" splits into "a", " b" and "c", because RemoveEmptyEntries
					// drops the empty piece; Trim then gives a, b and c.
					List<string> entries = new List<string>(text.Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries));
					
					foreach(string entry in entries)
					{
						string tag = entry.Trim();
						
						// The selection is requested again for each entry. That branch ends in
						// continue, so the single-target code below runs only when no selection
						// comes back.
						if(BF.ans.A(ref selection) && selection != null)
						{
							// One undo block is opened per tag, so "a,b" applied to a selection
							// produces two undo blocks.
							using(Sony.Vegas.UndoBlock undo = new Sony.Vegas.UndoBlock("Apply Media Tag..."))
							{
								foreach(SelectedEventTake item in selection)
								{
									if(auu)
									{
										try
										{
											Media media = item.Take.Media;
											
											if(media != (Media) null)
											{
												// The as cast gives null when nothing, or another
												// type, is stored under BF.anm. The separate null
												// test below then creates a fresh object.
												StoredMediaTags stored = media.CustomData.GetObject(BF.anm) as StoredMediaTags;
												
												if(stored != null)
												{
													if(!stored.Tags.Contains(tag))
													{
														AddStoredTag(stored.Tags, tag);
														
														media.CustomData.SetObject(BF.anm, stored);
													}
												}
												
												// This is not an else. A non-null stored object from
												// the first test stays non-null, so only a missing
												// or foreign object reaches this block.
												if(stored == (StoredMediaTags) null)
												{
													stored = new StoredMediaTags();
													AddStoredTag(stored.Tags, tag);
													
													media.CustomData.SetObject(BF.anm, stored);
												}
											}
										}
										catch
										{
											// A failure on one media skips that item, and the loop
											// goes on with the rest.
											continue;
										}
									}
									else
									{
										// The MediaTag that MediaTags.A returns for this event and
										// take receives the tag unless it already holds it.
										MediaTag mediaTag = MediaTags.A(item.Event, item.Take, true);
										
										if(!mediaTag.Tags.Contains(tag))
										{
											AddMediaTag(mediaTag, tag);
										}
									}
								}
							}
							
							continue;
						}
						
						// Reached only when no selection was returned: the tag goes to the shown
						// take's media, or to aut.
						if(auu)
						{
							try
							{
								using(Sony.Vegas.UndoBlock undo = new Sony.Vegas.UndoBlock("Apply Media Tag..."))
								{
									Media media = Take.Media;
									
									if(media != (Media) null)
									{
										StoredMediaTags stored = media.CustomData.GetObject(BF.anm) as StoredMediaTags;
										
										if(stored != null)
										{
											if(!stored.Tags.Contains(tag))
											{
												AddStoredTag(stored.Tags, tag);
												
												media.CustomData.SetObject(BF.anm, stored);
											}
										}
										
										if(stored == (StoredMediaTags) null)
										{
											stored = new StoredMediaTags();
											AddStoredTag(stored.Tags, tag);
											
											media.CustomData.SetObject(BF.anm, stored);
										}
									}
								}
							}
							catch
							{
								continue;
							}
						}
						else
						{
							if(!aut.Tags.Contains(tag))
							{
								AddMediaTag(aut, tag);
							}
						}
					}
					
					// Clearing the box fires TextChanged, which disables Add again.
					tagTextBox.Text = "";
					
					// RefreshTagList, just below, resets both buttons from the list count.
					removeButton.Enabled = true;
					removeAllButton.Enabled = true;
					
					RefreshTagList();
					BF.ans.E();
					
					// Add, Remove, Remove All and Update all end with this step: aim is set only
					// while ail is false.
					if(!MediaTagList.ail)
					{
						MediaTagList.aim = true;
					}
				}
				catch(Exception ex)
				{
					// Exceptions that escape the per-item catches are passed to BF.A with these
					// texts.
					BF.A(ex, "Unhandled Exception", "Applying Media Tag...", "");
				}
			}
		}
		
		/// <summary>
		/// Appends the tag and re-sorts, so stored lists stay ordered. New names go into
		/// storedTagNames and the live suggestions. ContainsValue matches the key Add would use,
		/// because keys and values are the same text.
		/// </summary>
		private void AddStoredTag(List<string> tags, string tag)
		{
			tags.Add(tag);
			tags.Sort();
			
			if(!storedTagNames.ContainsValue(tag))
			{				
				storedTagNames.Add(tag, tag);
				
				int index = tagTextBox.AutoCompleteCustomSource.Add(tag);
			}
		}
		/// <summary>
		/// List-mode counterpart of AddStoredTag. It sorts the record's tags and registers new
		/// names in MediaTags.ain and the suggestions.
		/// </summary>
		private void AddMediaTag(MediaTag mediaTag, string tag)
		{
			mediaTag.Tags.Add(tag);
			mediaTag.Tags.Sort();
			
			if(!MediaTags.ain.ContainsKey(tag))
			{
				MediaTags.ain.Add(tag, tag);
				
				int index = tagTextBox.AutoCompleteCustomSource.Add(tag);
			}
		}
		/// <summary>
		/// Removes the list box's selected tag from every selected item, or, with no selection,
		/// from the current target. MediaTags.D() runs only in the no-selection list-mode branch.
		/// </summary>
		private void RemoveButton_Click(object sender, System.EventArgs e)
		{
			using(WaitCursorScope busy = new WaitCursorScope())
			{
				try
				{
					SelectedEventTakeList selection = null;
					
					// The list box uses the default single selection, so one tag is removed. With
					// nothing selected this is null, and the Contains and Remove calls below then
					// change nothing.
					string selectedTag = (string) tagListBox.SelectedItem;
					
					if(BF.ans.A(ref selection) && selection != null)
					{
						using(Sony.Vegas.UndoBlock undo = new Sony.Vegas.UndoBlock("Remove Selected Media Tag..."))
						{
							foreach(SelectedEventTake item in selection)
							{
								if(auu)
								{
									try
									{										
										Media media = item.Take.Media;
										
										if(media != (Media) null)
										{
											StoredMediaTags stored = media.CustomData.GetObject(BF.anm) as StoredMediaTags;
											
											if(stored != null)
											{
												if(stored.Tags.Contains(selectedTag))
												{
													bool removed = stored.Tags.Remove(selectedTag);
													stored.Tags.Sort();
													
													media.CustomData.SetObject(BF.anm, stored);
												}
											}
										}
									}
									catch
									{
										continue;
									}
								}
								else
								{
									MediaTag mediaTag = MediaTags.A(item.Event, item.Take, true);
									
									if(mediaTag.Tags.Contains(selectedTag))
									{
										bool removed = mediaTag.Tags.Remove(selectedTag);
										mediaTag.Tags.Sort();
									}
								}
							}
							
							// Called once, after all selected items are processed, while the undo
							// block is still open.
							BF.axu(selectedTag);
						}
					}
					else
					{
						if(auu)
						{
							try
							{
								using(Sony.Vegas.UndoBlock undo = new Sony.Vegas.UndoBlock("Remove Selected Media Tag..."))
								{
									Media media = Take.Media;
									
									if(media != (Media) null)
									{
										StoredMediaTags stored = media.CustomData.GetObject(BF.anm) as StoredMediaTags;
										
										if(stored != null)
										{
											if(stored.Tags.Contains(selectedTag))
											{
												bool removed = stored.Tags.Remove(selectedTag);
												stored.Tags.Sort();
												
												media.CustomData.SetObject(BF.anm, stored);
											}
										}
									}
								}
							}
							catch
							{
							}
						}
						else
						{
							bool removed = aut.Tags.Remove(selectedTag);
							aut.Tags.Sort();
							
							MediaTags.D();
						}
					}
					
					tagTextBox.Text = "";
					
					RefreshTagList();
					RefreshAutoComplete();
					BF.ans.E();
					
					// These follow the rebuilt count, so removing the last tag disables Update and
					// both Remove buttons.
					updateButton.Enabled = tagListBox.Items.Count > 0;
					
					removeButton.Enabled = tagListBox.Items.Count > 0;
					removeAllButton.Enabled = tagListBox.Items.Count > 0;
					
					if(!MediaTagList.ail)
					{
						MediaTagList.aim = true;
					}
				}
				catch(Exception ex)
				{
					BF.A(ex, "Unhandled Exception", "Applying Media Tag...", "");
				}
			}
		}
		/// <summary>
		/// After confirmation, deletes the whole CustomData entry for each media, or clears each
		/// record's tags. It uses the same selection-or-current pattern as Add.
		/// </summary>
		private void RemoveAllButton_Click(object sender, System.EventArgs e)
		{
			// Button2 is the default button, so pressing Enter on the prompt cancels.
			if(MessageBox.Show(this, "Are you sure you wish to remove all media tags from the selected media?", "Remove All Media Tags?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
			{
				return ;
			}
			
			using(WaitCursorScope busy = new WaitCursorScope())
			{
				try
				{
					SelectedEventTakeList selection = null;
					
					if(BF.ans.A(ref selection) && selection != null)
					{
						if(auu)
						{
							try
							{
								using(Sony.Vegas.UndoBlock undo = new Sony.Vegas.UndoBlock("Remove All Media Tags..."))
								{
									foreach(SelectedEventTake item in selection)
									{
										Media media = item.Take.Media;
										
										if(media != (Media) null)
										{
											// DeleteData drops the stored object itself rather
											// than leaving an empty tag list.
											media.CustomData.DeleteData(BF.anm);
										}
									}
								}
							}
							catch
							{
							}
						}
						else
						{
							foreach(SelectedEventTake item in selection)
							{
								MediaTag mediaTag = MediaTags.A(item.Event, item.Take, true);
								
								if(mediaTag != (MediaTag) null)
								{
									mediaTag.Tags.Clear();
								}
							}
						}
					}
					else
					{
						if(auu)
						{
							try
							{
								using(Sony.Vegas.UndoBlock undo = new Sony.Vegas.UndoBlock("Remove All Media Tags..."))
								{
									Media media = Take.Media;
									
									if(media != (Media) null)
									{
										media.CustomData.DeleteData(BF.anm);
									}
								}
							}
							catch
							{
							}
						}
						else
						{
							aut.Tags.Clear();
							
							MediaTags.D();
						}
					}
					
					tagTextBox.Text = "";
					
					RefreshTagList();
					RefreshAutoComplete();
					BF.ans.E();
					
					removeButton.Enabled = false;
					removeAllButton.Enabled = false;
					
					if(!MediaTagList.ail)
					{
						MediaTagList.aim = true;
					}
				}
				catch(Exception ex)
				{
					BF.A(ex, "Unhandled Exception", "Removing All Media Tags...", "");
				}
			}
		}
		
		/// <summary>
		/// Refills the list from Take.Media's stored tags when auu is true, and from aut's tags
		/// otherwise. It keeps the earlier selection index when that index still fits. Example:
		/// index 4 with 3 items left selects 0, and index -1 also selects 0.
		/// </summary>
		private void RefreshTagList()
		{
			try
			{
				// Read before Clear, because clearing the items drops the selection.
				int selectedIndex = tagListBox.SelectedIndex;
				
				tagListBox.SuspendLayout();
				
				tagListBox.Items.Clear();
				
				if(auu)
				{
					try
					{
						Media media = Take.Media;
						
						if(media != (Media) null)
						{
							StoredMediaTags stored = media.CustomData.GetObject(BF.anm) as StoredMediaTags;
							
							if(stored != null)
							{
								foreach(string tag in stored.Tags)
								{
									int index = tagListBox.Items.Add(tag);
								}
								
								if(tagListBox.Items.Count > 0)
								{
									tagListBox.SelectedIndex = selectedIndex >= 0 ? selectedIndex < tagListBox.Items.Count ? selectedIndex : 0 : 0;
								}
								
								// In CustomData mode the take label is updated only when a stored
								// object exists.
								takeNameLabel.Text = Take.Name;
							}
						}
					}
					catch
					{
					}
				}
				else
				{
					foreach(string tag in aut.Tags)
					{
						int index = tagListBox.Items.Add(tag);
					}
					
					if(tagListBox.Items.Count > 0)
					{
						tagListBox.SelectedIndex = selectedIndex >= 0 ? selectedIndex < tagListBox.Items.Count ? selectedIndex : 0 : 0;
					}
					
					takeNameLabel.Text = aut.Take.Name;
				}
				
				// These three buttons are enabled exactly when at least one tag is listed.
				updateButton.Enabled = tagListBox.Items.Count > 0;
				
				removeButton.Enabled = tagListBox.Items.Count > 0;
				removeAllButton.Enabled = tagListBox.Items.Count > 0;
				
				tagListBox.ResumeLayout();
			}
			catch
			{
			}
		}
		/// <summary>
		/// Refills the suggestions from storedTagNames or MediaTags.ain, depending on auu.
		/// Auto-complete is switched off while the custom source is cleared and refilled, then set
		/// back to Suggest from the custom source.
		/// </summary>
		private void RefreshAutoComplete()
		{
			tagTextBox.SuspendLayout();
			
			tagTextBox.AutoCompleteMode = AutoCompleteMode.None;
			tagTextBox.AutoCompleteSource = AutoCompleteSource.None;
			
			tagTextBox.AutoCompleteCustomSource.Clear();
			
			if(auu)
			{
				foreach(string tag in storedTagNames.Values)
				{
					int index = tagTextBox.AutoCompleteCustomSource.Add(tag);
				}
			}
			else
			{
				foreach(string tag in MediaTags.ain.Values)
				{
					int index = tagTextBox.AutoCompleteCustomSource.Add(tag);
				}
			}
			
			tagTextBox.AutoCompleteMode = AutoCompleteMode.Suggest;
			tagTextBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
			
			tagTextBox.ResumeLayout();
		}
		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			// Closing runs XG_FormClosing, which detaches the hub handlers and raises
			// DialogClosed.
			Close();
		}
		/// <summary>
		/// Renames the list selection to the trimmed box text. Each target holding the old tag
		/// loses it and gains the new one through AddStoredTag or AddMediaTag, which re-sort. An
		/// empty box skips the rename, but the refresh, E() call and aim step at the end still run.
		/// </summary>
		private void UpdateButton_Click(object sender, System.EventArgs e)
		{
			string newTag = tagTextBox.Text.Trim();
			
			string selectedTag = (string) tagListBox.SelectedItem;
			
			if(newTag.Length > 0)
			{
				try
				{					
					SelectedEventTakeList selection = null;
					
					if(BF.ans.A(ref selection) && selection != null)
					{
						using(Sony.Vegas.UndoBlock undo = new Sony.Vegas.UndoBlock("Update Selected Media Tag..."))
						{						
							foreach(SelectedEventTake item in selection)
							{
								if(auu)
								{
									try
									{
										Media media = item.Take.Media;
										
										if(media != (Media) null)
										{
											StoredMediaTags stored = media.CustomData.GetObject(BF.anm) as StoredMediaTags;
											
											if(stored != null)
											{
												if(stored.Tags.Contains(selectedTag))
												{
													bool removed = stored.Tags.Remove(selectedTag);
													AddStoredTag(stored.Tags, newTag);
													
													media.CustomData.SetObject(BF.anm, stored);
												}
											}
										}
									}
									catch
									{
										continue;
									}
								}
								else
								{
									MediaTag mediaTag = MediaTags.A(item.Event, item.Take, true);
									
									// Records without the old tag are left alone, so the new name
									// is added only where the old one was.
									if(mediaTag.Tags.Contains(selectedTag))
									{
										bool removed = mediaTag.Tags.Remove(selectedTag);
										
										AddMediaTag(mediaTag, newTag);
									}
								}
							}
						}
					}
					else if(auu)
					{
						try
						{
							using(Sony.Vegas.UndoBlock undo = new Sony.Vegas.UndoBlock("Update Selected Media Tag..."))
							{							
								Media media = Take.Media;
								
								if(media != (Media) null)
								{
									StoredMediaTags stored = media.CustomData.GetObject(BF.anm) as StoredMediaTags;
									
									if(stored != null)
									{
										if(stored.Tags.Contains(selectedTag))
										{
											bool removed = stored.Tags.Remove(selectedTag);
											AddStoredTag(stored.Tags, newTag);
											
											media.CustomData.SetObject(BF.anm, stored);
										}
									}
								}
							}
						}
						catch
						{
						}
					}
					else
					{
						// Here MediaTags.D() runs even when aut did not hold the old tag.
						if(aut.Tags.Contains(selectedTag))
						{
							bool removed = aut.Tags.Remove(selectedTag);
							AddMediaTag(aut, newTag);
						}
						
						MediaTags.D();
					}
				
					tagTextBox.Text = "";
					
					RefreshTagList();
					RefreshAutoComplete();
					BF.ans.E();
					
					updateButton.Enabled = tagListBox.Items.Count > 0;
					
					removeButton.Enabled = tagListBox.Items.Count > 0;
					removeAllButton.Enabled = tagListBox.Items.Count > 0;
					
					if(!MediaTagList.ail)
					{
						MediaTagList.aim = true;
					}
				}
				catch(Exception ex)
				{
					BF.A(ex, "Unhandled Exception", "Updating Selected Media Tag...", "");
				}
			}
			
			// Runs on both paths, so after a successful rename the list is rebuilt a second time.
			RefreshTagList();
			BF.ans.E();
			
			if(!MediaTagList.ail)
			{
				MediaTagList.aim = true;
			}
		}
		private void TagTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Add needs at least one non-space character. tagTextEmpty uses the raw length, so a
			// box holding only spaces counts as not empty.
			addButton.Enabled = tagTextBox.Text.Trim().Length > 0;
			
			tagTextEmpty = tagTextBox.Text.Length == 0;
			
			// Only after OnNavigatorChanged raised editState does clearing the box report TagEditState.C,
			// and it does so once before editState returns to 0.
			if(editState > 0)
			{
				if(tagTextEmpty)
				{
					editState = 0;
					PanelEventHub.TagEditState mode = PanelEventHub.TagEditState.C;
					BF.ans.A(ref mode);
				}
			}
		}
		private void CopyAllMenuItem_Click(object sender, System.EventArgs e)
		{
			// This handler picks the storage by MediaTagList.ail, not by auu.
			if(MediaTagList.ail)
			{
				try
				{
					// Calls B(null) on the shown media's stored object, or A(null) on aut. When
					// ail is true and no object is stored, neither call is made.
					Media media = Take.Media;
					
					if(media != (Media) null)
					{
						StoredMediaTags stored = media.CustomData.GetObject(BF.anm) as StoredMediaTags;
						
						if(stored != null)
						{
							stored.B(null);
						}
					}
				}
				catch
				{
				}
			}
			else
			{
				aut.A(null);
			}
			
			bool focused = tagTextBox.Focus();
		}
		private void CopySelectedMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With single selection this collection holds at most one tag. The tag goes into a
				// fresh container, which is passed to StoredMediaTags.B or to aut.A.
				System.Windows.Forms.ListBox.SelectedObjectCollection selectedItems = tagListBox.SelectedItems;
				
				if(MediaTagList.ail)
				{
					StoredMediaTags stored = new StoredMediaTags();
					
					foreach(string tag in selectedItems)
					{
						stored.Tags.Add(tag);
					}
					
					stored.B(null);
				}
				else
				{
					MediaTag mediaTag = new MediaTag();
					
					foreach(string tag in selectedItems)
					{
						mediaTag.Tags.Add(tag);
					}
					
					aut.A(mediaTag);
				}
				
				bool focused = tagTextBox.Focus();
			}
			catch
			{
			}
		}
		/// <summary>
		/// Merges tags from StoredMediaTags.axg() or MediaTag.axh() into the targets, adding only
		/// missing names. A null result leaves the targets untouched. The selection path picks
		/// storage by auu, and the single-target paths by MediaTagList.ail.
		/// </summary>
		private void PasteMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				SelectedEventTakeList selection = null;
				
				if(BF.ans.A(ref selection) && selection != null)
				{
					using(Sony.Vegas.UndoBlock undo = new Sony.Vegas.UndoBlock("Apply Clipboard Media Tags..."))
					{
						foreach(SelectedEventTake item in selection)
						{
							if(auu)
							{
								try
								{
									Media media = item.Take.Media;
									
									if(media != (Media) null)
									{
										StoredMediaTags stored = media.CustomData.GetObject(BF.anm) as StoredMediaTags;
										// Fetched inside the loop, once for each selected item.
										StoredMediaTags clipboard = StoredMediaTags.axg();
										
										if(clipboard != null)
										{
											// When every clipboard tag is already present, changed
											// stays false. That skips SetObject and, in the
											// single-target path, the undo block.
											bool changed = false;
											
											if(stored == null)
											{
												stored = new StoredMediaTags();
											}
											
											foreach(string tag in clipboard.Tags)
											{
												if(!stored.Tags.Contains(tag))
												{
													AddStoredTag(stored.Tags, tag);
													changed = true;
												}
											}
												
											if(changed)
											{
												media.CustomData.SetObject(BF.anm, stored);
											}
										}
									}
								}
								catch
								{
								}
							}
							else
							{
								MediaTag clipboard = MediaTag.axh();
								// Each selected item's own record, as Add uses in list mode.
								MediaTag mediaTag = MediaTags.A(item.Event, item.Take, true);
								
								if(clipboard != null)
								{
									foreach(string tag in clipboard.Tags)
									{
										if(!mediaTag.Tags.Contains(tag))
										{
											// Added directly rather than through AddMediaTag, so
											// MediaTags.ain and the suggestions are not updated.
											// One sort follows the loop.
											mediaTag.Tags.Add(tag);
										}
									}
									
									mediaTag.Tags.Sort();
								}
							}
						}
					}
				}
				else if(MediaTagList.ail)
				{
					Media media = Take.Media;
					
					if(media != (Media) null)
					{						
						StoredMediaTags stored = media.CustomData.GetObject(BF.anm) as StoredMediaTags;
						StoredMediaTags clipboard = StoredMediaTags.axg();
						
						if(clipboard != null)
						{							
							bool changed = false;
							
							if(stored == null)
							{
								stored = new StoredMediaTags();
							}
							
							foreach(string tag in clipboard.Tags)
							{
								if(!stored.Tags.Contains(tag))
								{
									AddStoredTag(stored.Tags, tag);
									changed = true;
								}
							}
								
							if(changed)
							{
								using(Sony.Vegas.UndoBlock undo = new Sony.Vegas.UndoBlock("Apply Clipboard Media Tags..."))
								{
									media.CustomData.SetObject(BF.anm, stored);
								}
							}
						}
					}
				}
				else
				{
					MediaTag clipboard = MediaTag.axh();
					
					if(clipboard != null)
					{
						foreach(string tag in clipboard.Tags)
						{
							if(!aut.Tags.Contains(tag))
							{
								aut.Tags.Add(tag);
							}
						}
						
						aut.Tags.Sort();
					}
				}
				
				// Only the list is rebuilt. The suggestion source is not rebuilt here.
				RefreshTagList();
				BF.ans.E();
				
				bool focused = tagTextBox.Focus();
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Enter adds, Ctrl+C copies all tags and Ctrl+V pastes. Page Up, Page Down and the arrow
		/// keys go to BF.ans.A along with the box. SuppressKeyPress keeps each handled key away
		/// from the text box, so Ctrl+C does not copy the box's own text.
		/// </summary>
		private void TagTextBox_KeyDown(object sender, KeyEventArgs kea)
		{
			bool focused;
			
			switch(kea.KeyCode)
			{
				case Keys.Return:
				{
					// Runs Add only when it is enabled. The box is cleared afterwards even when
					// Add returned early because of quotes.
					kea.Handled = true; kea.SuppressKeyPress = true; if(addButton.Enabled){AddButton_Click(null, null); tagTextBox.Text = "";} focused = tagTextBox.Focus(); return ;
				}
				
				case Keys.Prior:
				case Keys.Next:
				{
					kea.Handled = true; kea.SuppressKeyPress = true;
					
					BF.ans.A(kea, tagTextBox);
					
					// Besides focusing now, arms focusTimer, which focuses the box once more after
					// 500 ms.
					focused = tagTextBox.Focus(); focusTimer.Enabled = true;
					
					return ;
				}
				
				case Keys.Up:
				case Keys.Down:
				{
					kea.Handled = true; kea.SuppressKeyPress = true;
					
					BF.ans.A(kea, tagTextBox);
					
					focused = tagTextBox.Focus(); focusTimer.Enabled = true;
					
					return ;
				}
				
				// Without Control, C falls through and is typed as usual.
				case Keys.C: if(kea.Control){kea.Handled = true; kea.SuppressKeyPress = true; CopyAllMenuItem_Click(null, null); focused = tagTextBox.Focus(); return ;} break; 
				
				case Keys.V: 
				{
					if(kea.Control)
					{
						kea.Handled = true; 
						kea.SuppressKeyPress = true;
				
						PasteMenuItem_Click(null, null);
					
						focused = tagTextBox.Focus();
					}
				} break; 
			}
		}
		private void TagListBox_KeyDown(object sender, KeyEventArgs kea)
		{
			switch(kea.KeyCode)
			{
				case Keys.Delete:
				{
                    // Delete removes the tag only when the selected index is in range. Focus moves
                    // to the text box either way.
                    kea.Handled = true; kea.SuppressKeyPress = true; if (tagListBox.SelectedIndex >= 0 && tagListBox.SelectedIndex < tagListBox.Items.Count) { RemoveButton_Click(null, null); } bool focused = tagTextBox.Focus(); 
				} break;
			}
		}
		private void XG_KeyDown(object sender, KeyEventArgs kea)
		{
			// A fresh copy is offered to BF.A, so flags set there do not change kea. Ctrl+F1 opens
			// help only when the copy comes back unhandled.
			KeyEventArgs forwarded = new KeyEventArgs(kea.KeyData);
			
			BF.A(ref forwarded);
			
			if(!forwarded.Handled)
			{
				if(kea.Control)
				{
					switch(kea.KeyCode)
					{
						case Keys.F1: kea.Handled = true; kea.SuppressKeyPress = true; ShowHelp();  break; 
					}
				}
			}
			
			// With KeyPreview on, every key pressed on the form pulls focus back to the tag box.
			bool focused = tagTextBox.Focus();
		}
		private void ShowHelp()
		{
			// Hands the help address to the shell through Process.Start. The returned process is
			// not waited on.
			Process process = Process.Start("https://timelinetools.example/help/manage-tags");
		}
		/// <summary>
		/// The copy items show when the current target has tags, and Paste shows when a clipboard
		/// object exists. visibleCount counts these two conditions, not the three items. With
		/// neither, the menu is cancelled rather than shown empty.
		/// </summary>
		private void TagContextMenu_Opening(object sender, CancelEventArgs cea)
		{
			int visibleCount = 0;
			
			bool hasTags = false;
			bool hasClipboard = false;
			
			if(MediaTagList.ail)
			{
				try
				{
					Media media = Take.Media;
					
					if(media != (Media) null)
					{
						StoredMediaTags stored = media.CustomData.GetObject(BF.anm) as StoredMediaTags;
						
						if(stored != null)
						{
							hasTags = stored.Tags.Count > 0;
						}
					}
				}
				catch
				{
				}
				
				hasClipboard = StoredMediaTags.axg() != null;
			}
			else
			{
				hasTags = aut.Tags.Count > 0;
				hasClipboard = MediaTag.axh() != null;
			}
			
			copyAllMenuItem.Visible = hasTags;
			copySelectedMenuItem.Visible = hasTags;
			
			pasteMenuItem.Visible = hasClipboard;
			
			visibleCount += hasTags ? 1 : 0;
			visibleCount += hasClipboard ? 1 : 0;
			
			if(visibleCount == 0)
			{
				cea.Cancel = true;
			}
		}
		private void TagListBox_Click(object sender, System.EventArgs e)
		{
			string selectedTag = (string) tagListBox.SelectedItem;
			if(selectedTag != null)
			{
				// Copies the clicked tag into the box. This enables Add through TextChanged and
				// supplies text for Update.
				tagTextBox.Text = selectedTag.Trim();
			}
		}
		private void FocusTimer_Tick(object sender, System.EventArgs e)
		{
			// Disabling first makes each arming of the timer give exactly one extra focus call.
			focusTimer.Enabled = false;
			
			bool focused = tagTextBox.Focus();
		}
		private void XG_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The title-bar help button opens the same page as Ctrl+F1.
			ShowHelp();
		}
	}
}
