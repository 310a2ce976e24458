/*
 * A dialog over the host's project that either applies a chosen FX or transition plug-in to events
 * on one video track, or, when `ignore` is set, removes effects or transitions matching that
 * plug-in from the track. The caller must set `mfi` and `cfgFile` through the two Add overloads,
 * plus `reclist`, `trackindex` and `ignore`, before the form loads. Load restores the window
 * layout, lists the video tracks and picks one of two layouts. Apply and Check both route to an
 * ApplyTransitionChange overload, which reads the checkboxes at run time, writes Preset, Time and
 * fade flags back into `mfi`, and wraps its edits in one host undo block.
 */
namespace TimelineTools
{
   using System;
   using System.Drawing;
   using System.Windows.Forms;
   using Sony.Vegas;
   using A;

   public sealed class ApplyFXWindow : Form
   {
      private System.ComponentModel.IContainer components;
      private Label lblFXName;
      private ComboBox cbFXPreset;
      private ComboBox cbTrack;
      private Label lblTrackIndex;
      private GroupBox gbFXTime;
      private Label lblEventTimeUnits;
      private TextBox txtFXTime;
      private GroupBox gbTranTime;
      private TextBox txtTranTime;
      private CheckBox chkTranFadeIn;
      private CheckBox chkTranFadeOut;
      private TextBox txtTranRegion;
      private CheckBox chkTranIgnoreSel;
      private CheckBox chkFXIgnoreSel;
      private ToolTip winttip;
      private CheckBox chkApplyOpposite;
      private Button btnOk;
      private Button btnCancel;
      private Button btnApply;
      private ErrorProvider errorProvider1;
      private TextBox txtTranEvent;
      private CheckBox chkTranEventRel;
      private TextBox txtFXSel;
      private CheckBox chkTranSel;
      private CheckBox chkFXSel;
      /// <summary>
      /// Chooses removal mode: Load switches to the reduced layout, and both buttons call the
      /// three-argument overload instead of the apply path.
      /// </summary>
      public bool ignore;
      /// <summary>
      /// Passed by reference into the layout store in Load, and its M member is read there, so it
      /// must be assigned before the form is shown.
      /// </summary>
      public IXmlItem reclist;
      /// <summary>
      /// Compared against each video track's Index in LoadTracks to preselect that track in the
      /// list.
      /// </summary>
      public int trackindex;
      /// <summary>
      /// Plug-in description shared by both modes; the apply path overwrites its Preset, Time,
      /// FadeIn and FadeOut on every run.
      /// </summary>
      public PlugInOption mfi;
      /// <summary>
      /// Looked up by the key "Confirm-Arranger-Change-Transition" in both ApplyTransitionChange
      /// overloads, so it must be set through Add before either button is used.
      /// </summary>
      private CheckedOptionList cfgFile;
      /// <summary>
      /// Cached from `mfi` during Load; LoadPresets enumerates its Presets and the FX apply path
      /// hands it to TG.PutEffect.
      /// </summary>
      private PlugInNode plugInFind;
      /// <summary>
      /// Created in Load and told OnExit when the form closes, so window placement persists across
      /// openings.
      /// </summary>
      private FormMgr win_pos;
      private Control ownerControl;
      /// <summary>
      /// Overwritten from the track list on every Apply or Check click; the caller can read it back
      /// after the dialog closes.
      /// </summary>
      private TrackItem selTrack;

      public ApplyFXWindow()
      {
         InitializeComponent();
         // Clearing Parent keeps the form a top-level window rather than a child control inside
         // another form.
         this.Parent = null;
      }

      public Control owner
      { get { return ownerControl; }
        set { ownerControl = value; }
      }

      public TrackItem SelTrack
      { get { return selTrack; }
        set { selTrack = value; }
      }

      /// <summary>
      /// `components` owns the tooltip and the error provider, because both were constructed with
      /// it, so disposing it releases both.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
          if (disposing)
             if (components != null)
               components.Dispose();

          base.Dispose(disposing);
      }

      /// <summary>
      /// Builds a fixed dialog in which both time groups start hidden; Load decides which one to
      /// show. The checkbox named chkTranFadeOut is captioned Fade-In and starts checked, so a new
      /// transition run targets the Fade-In side by default. btnOk is captioned Apply and closes on
      /// success, while btnApply is captioned Check and leaves the dialog open. KeyPreview is on,
      /// so the form's KeyDown sees Ctrl+F1 before any focused child does. The three mode
      /// checkboxes get Click handlers that keep them exclusive.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new
                    System.ComponentModel.ComponentResourceManager(typeof(ApplyFXWindow));
         this.lblFXName = new Label();
         this.cbTrack = new ComboBox();
         this.cbFXPreset = new ComboBox();
         this.lblTrackIndex = new Label();
         this.gbFXTime = new GroupBox();
         this.txtFXSel = new TextBox();
         this.chkFXSel = new CheckBox();
         this.txtTranRegion = new TextBox();
         this.chkTranSel = new CheckBox();
         this.txtTranEvent = new TextBox();
         this.chkTranEventRel = new CheckBox();
         this.chkApplyOpposite = new CheckBox();
         this.lblEventTimeUnits = new Label();
         this.txtFXTime = new TextBox();
         this.gbTranTime = new GroupBox();
         this.txtTranTime = new TextBox();
         this.chkTranFadeIn = new CheckBox();
         this.chkTranFadeOut = new CheckBox();
         this.winttip = new ToolTip(this.components);
         this.chkTranIgnoreSel = new CheckBox();
         this.chkFXIgnoreSel = new CheckBox();
         this.btnOk = new Button();
         this.btnCancel = new Button();
         this.btnApply = new Button();
         this.errorProvider1 = new ErrorProvider(this.components);
         this.gbFXTime.SuspendLayout();
         this.gbTranTime.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
         this.SuspendLayout();

         this.lblFXName.AutoSize = true;
         this.lblFXName.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
         this.lblFXName.Location = new Point(9, 7);
         this.lblFXName.Name = "lblFXName";
         this.lblFXName.Size = new Size(151, 13);
         this.lblFXName.TabIndex = 0;
         this.lblFXName.Text = "Apply FX to selected tracks :";

         this.cbTrack.DropDownStyle = ComboBoxStyle.DropDownList;
         this.cbTrack.Font = new Font("MS Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
         this.cbTrack.FormattingEnabled = true;
         this.cbTrack.Location = new Point(11, 26);
         this.cbTrack.Name = "cbTrack";
         this.cbTrack.Size = new System.Drawing.Size(292, 23);
         this.cbTrack.TabIndex = 1;

         this.cbFXPreset.DropDownStyle = ComboBoxStyle.DropDownList;
         this.cbFXPreset.Font = new Font("MS Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
         this.cbFXPreset.FormattingEnabled = true;
         this.cbFXPreset.Location = new Point(11, 85);
         this.cbFXPreset.Name = "cbFXPreset";
         this.cbFXPreset.Size = new System.Drawing.Size(292, 23);
         this.cbFXPreset.TabIndex = 3;

         this.lblTrackIndex.AutoSize = true;
         this.lblTrackIndex.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
         this.lblTrackIndex.Location = new Point(8, 65);
         this.lblTrackIndex.Name = "lblTrackIndex";
         this.lblTrackIndex.Size = new System.Drawing.Size(89, 13);
         this.lblTrackIndex.TabIndex = 2;
         this.lblTrackIndex.Text = "Track (by index.)";

         this.gbFXTime.Controls.Add(this.txtFXSel);
         this.gbFXTime.Controls.Add(this.chkFXSel);
         this.gbFXTime.Controls.Add(this.txtTranRegion);
         this.gbFXTime.Controls.Add(this.chkTranSel);
         this.gbFXTime.Controls.Add(this.txtTranEvent);
         this.gbFXTime.Controls.Add(this.chkTranEventRel);
         this.gbFXTime.Controls.Add(this.chkApplyOpposite);
         this.gbFXTime.Controls.Add(this.lblEventTimeUnits);
         this.gbFXTime.Controls.Add(this.txtFXTime);
         this.gbFXTime.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
         this.gbFXTime.Location = new Point(11, 115);
         this.gbFXTime.Name = "gbFXTime";
         this.gbFXTime.Size = new System.Drawing.Size(291, 145);
         this.gbFXTime.TabIndex = 4;
         this.gbFXTime.TabStop = false;
         this.gbFXTime.Visible = false;

         this.txtFXSel.Location = new Point(147, 65);
         this.txtFXSel.Name = "txtFXSel";
         this.txtFXSel.RightToLeft = RightToLeft.No;
         this.txtFXSel.Size = new Size(42, 21);
         this.txtFXSel.TabIndex = 4;
         this.txtFXSel.Text = "0";
         this.txtFXSel.TextAlign = HorizontalAlignment.Right;
         this.winttip.SetToolTip(this.txtFXSel, "Select the fade-in/fade-out duration. 0 = a hard cut.");

         this.chkFXSel.AutoSize = true;
         this.chkFXSel.Location = new Point(7, 67);
         this.chkFXSel.Name = "chkFXSel";
         this.chkFXSel.Size = new Size(125, 17);
         this.chkFXSel.TabIndex = 3;
         this.chkFXSel.Text = "Both FX-In and FX-Out";
         this.winttip.SetToolTip(this.chkFXSel, resources.GetString("chkFXSel.ToolTip"));
         this.chkFXSel.UseVisualStyleBackColor = true;
         this.chkFXSel.Click += new EventHandler(this.chkFXSel_Click);

         this.txtTranRegion.Location = new Point(147, 115);
         this.txtTranRegion.Name = "txtTranRegion";
         this.txtTranRegion.RightToLeft = RightToLeft.No;
         this.txtTranRegion.Size = new Size(133, 21);
         this.txtTranRegion.TabIndex = 8;
         this.winttip.SetToolTip(this.txtTranRegion, "Specify region in Timecode to create a crossfade");

         this.chkTranSel.AutoSize = true;
         this.chkTranSel.Location = new Point(7, 115);
         this.chkTranSel.Name = "chkTranSel";
         this.chkTranSel.Size = new Size(131, 17);
         this.chkTranSel.TabIndex = 7;
         this.chkTranSel.Text = "Adjust across region";
         this.winttip.SetToolTip(this.chkTranSel, resources.GetString("chkTranSel.ToolTip"));
         this.chkTranSel.UseVisualStyleBackColor = true;
         this.chkTranSel.Click += new EventHandler(this.chkTranRegion_Click);

         this.txtTranEvent.Location = new Point(147, 90);
         this.txtTranEvent.Name = "txtTranEvent";
         this.txtTranEvent.RightToLeft = RightToLeft.No;
         this.txtTranEvent.Size = new Size(42, 21);
         this.txtTranEvent.TabIndex = 6;
         this.txtTranEvent.Text = "0";
         this.txtTranEvent.TextAlign = HorizontalAlignment.Right;
         this.winttip.SetToolTip(this.txtTranEvent, "Specify the new crossfade's duration in seconds. 0 = remove crossfade");

         this.chkTranEventRel.AutoSize = true;
         this.chkTranEventRel.Location = new Point(7, 91);
         this.chkTranEventRel.Name = "chkTranEventRel";
         this.chkTranEventRel.Size = new Size(135, 17);
         this.chkTranEventRel.TabIndex = 5;
         this.chkTranEventRel.Text = "Crossfade duration";
         this.winttip.SetToolTip(this.chkTranEventRel, resources.GetString("chkTranEventRel.ToolTip"));
         this.chkTranEventRel.UseVisualStyleBackColor = true;
         this.chkTranEventRel.Click += new EventHandler(this.chkTranEventRel_Click);

         this.chkApplyOpposite.AutoSize = true;
         this.chkApplyOpposite.Location = new Point(7, 43);
         this.chkApplyOpposite.Name = "chkApplyOpposite";
         this.chkApplyOpposite.Size = new Size(153, 17);
         this.chkApplyOpposite.TabIndex = 2;
         this.chkApplyOpposite.Text = "Apply into opposite events";
         this.winttip.SetToolTip(this.chkApplyOpposite, "When checked, the transition will be added as crossfade between selected events " + 
         "and its neighbor event if he overlays on them.");
         this.chkApplyOpposite.UseVisualStyleBackColor = true;

         this.lblEventTimeUnits.AutoSize = true;
         this.lblEventTimeUnits.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
         this.lblEventTimeUnits.Location = new Point(110, 16);
         this.lblEventTimeUnits.Name = "lblEventTimeUnits";
         this.lblEventTimeUnits.Size = new Size(92, 13);
         this.lblEventTimeUnits.TabIndex = 1;
         this.lblEventTimeUnits.Text = "(HH:MM:SS:FF)";

         this.txtFXTime.Location = new Point(5, 12);
         this.txtFXTime.Name = "txtFXTime";
         this.txtFXTime.Size = new Size(97, 21);
         this.txtFXTime.TabIndex = 0;
         this.txtFXTime.Text = "00:00:00:00";
         this.txtFXTime.TextAlign = HorizontalAlignment.Right;
         this.winttip.SetToolTip(this.txtFXTime, "Timecode where the FX is applied.");
         this.txtFXTime.KeyDown += new KeyEventHandler(this.txtFXTime_KeyDown);
         this.txtFXTime.Leave += new EventHandler(this.txtFXTime_LostFocus);

         this.gbTranTime.Controls.Add(this.txtTranTime);
         this.gbTranTime.Controls.Add(this.chkTranFadeIn);
         this.gbTranTime.Controls.Add(this.chkTranFadeOut);
         this.gbTranTime.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
         this.gbTranTime.Location = new Point(11, 68);
         this.gbTranTime.Name = "gbTranTime";
         this.gbTranTime.Size = new Size(291, 38);
         this.gbTranTime.TabIndex = 5;
         this.gbTranTime.TabStop = false;
         this.gbTranTime.Text = "Transition Time (HH:MM:SS:FF)";
         this.gbTranTime.Visible = false;

         this.txtTranTime.Location = new Point(188, 12);
         this.txtTranTime.Name = "txtTranTime";
         this.txtTranTime.Size = new Size(95, 21);
         this.txtTranTime.TabIndex = 2;
         this.txtTranTime.Text = "00:00:00:00";
         this.txtTranTime.TextAlign = HorizontalAlignment.Right;
         this.winttip.SetToolTip(this.txtTranTime, "Timecode whoes selected event start.");
         this.txtTranTime.KeyDown += new KeyEventHandler(this.txtTranTime_KeyDown);
         this.txtTranTime.Leave += new EventHandler(this.txtTranTime_LostFocus);

         this.chkTranFadeIn.AutoSize = true;
         this.chkTranFadeIn.Location = new Point(93, 16);
         this.chkTranFadeIn.Name = "chkTranFadeIn";
         this.chkTranFadeIn.Size = new Size(71, 17);
         this.chkTranFadeIn.TabIndex = 1;
         this.chkTranFadeIn.Text = "Fade-Out";
         this.winttip.SetToolTip(this.chkTranFadeIn, "When checked, the transition will be added to crossfade between selected events " + 
         "and its preceding events if he overlays on them.");
         this.chkTranFadeIn.UseVisualStyleBackColor = true;

         this.chkTranFadeOut.AutoSize = true;
         this.chkTranFadeOut.Checked = true;
         this.chkTranFadeOut.CheckState = CheckState.Checked;
         this.chkTranFadeOut.Location = new Point(9, 16);
         this.chkTranFadeOut.Name = "chkTranFadeOut";
         this.chkTranFadeOut.Size = new Size(77, 17);
         this.chkTranFadeOut.TabIndex = 0;
         this.chkTranFadeOut.Text = "Fade-In";
         this.winttip.SetToolTip(this.chkTranFadeOut, "Check this item when Add transitions by designating crossfade in or out.");
         this.chkTranFadeOut.UseVisualStyleBackColor = true;

         this.chkTranIgnoreSel.AutoSize = true;
         this.chkTranIgnoreSel.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
         this.chkTranIgnoreSel.Location = new Point(24, 288);
         this.chkTranIgnoreSel.Name = "chkTranIgnoreSel";
         this.chkTranIgnoreSel.Size = new Size(192, 17);
         this.chkTranIgnoreSel.TabIndex = 10;
         this.chkTranIgnoreSel.Text = "Apply if there are non-selected tracks";
         this.winttip.SetToolTip(this.chkTranIgnoreSel, "Check this item when apply the transition even if there are outside of the select" + 
         "ed events. If you remove this check, please remove selection in the project win" + 
         "dow and select events to apply the transition.");
         this.chkTranIgnoreSel.UseVisualStyleBackColor = true;

         this.chkFXIgnoreSel.AutoSize = true;
         this.chkFXIgnoreSel.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
         this.chkFXIgnoreSel.Location = new Point(24, 267);
         this.chkFXIgnoreSel.Name = "chkFXIgnoreSel";
         this.chkFXIgnoreSel.Size = new Size(162, 17);
         this.chkFXIgnoreSel.TabIndex = 6;
         this.chkFXIgnoreSel.Text = "Allow non-Select event(s)";
         this.winttip.SetToolTip(this.chkFXIgnoreSel, "When check, then this tool apply FX to non-selected events. if non-selected" + 
         " events are none, "+
         "then this item enables.");
         this.chkFXIgnoreSel.UseVisualStyleBackColor = true;

         this.btnOk.Location = new Point(26, 311);
         this.btnOk.Name = "btnOk";
         this.btnOk.Size = new Size(75, 24);
         this.btnOk.TabIndex = 7;
         this.btnOk.Text = "&Apply";
         this.btnOk.UseVisualStyleBackColor = true;
         this.btnOk.Click += new EventHandler(this.btnOk_Click);

         this.btnCancel.DialogResult = DialogResult.Cancel;
         this.btnCancel.Location = new Point(120, 311);
         this.btnCancel.Name = "btnCancel";
         this.btnCancel.Size = new Size(75, 24);
         this.btnCancel.TabIndex = 8;
         this.btnCancel.Text = "Cancel";
         this.btnCancel.UseVisualStyleBackColor = true;
         this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

         this.btnApply.Location = new Point(214, 311);
         this.btnApply.Name = "btnApply";
         this.btnApply.Size = new Size(75, 24);
         this.btnApply.TabIndex = 9;
         this.btnApply.Text = "&Check";
         this.btnApply.UseVisualStyleBackColor = true;
         this.btnApply.Click += new EventHandler(this.btnApply_Click);

         this.errorProvider1.ContainerControl = this;
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.CancelButton = this.btnCancel;
         this.ClientSize = new Size(315, 342);
         this.Controls.Add(this.chkTranIgnoreSel);
         this.Controls.Add(this.btnApply);
         this.Controls.Add(this.gbTranTime);
         this.Controls.Add(this.btnCancel);
         this.Controls.Add(this.btnOk);
         this.Controls.Add(this.chkFXIgnoreSel);
         this.Controls.Add(this.gbFXTime);
         this.Controls.Add(this.cbFXPreset);
         this.Controls.Add(this.lblTrackIndex);
         this.Controls.Add(this.lblFXName);
         this.Controls.Add(this.cbTrack);
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.HelpButton = true;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.KeyPreview = true;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "ApplyFXWindow";
         this.Text = "Apply library of FXset - prinelix's Timeline-Arranger";
         this.winttip.SetToolTip(this, "This tool apply the library of FXset to selected tracks or selected events.");
         this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ApplyFXWindow_HelpButtonClicked);
         this.FormClosing += new FormClosingEventHandler(this.ApplyFXWindow_FormClosing);
         this.Load += new EventHandler(this.ApplyFXWindow_Load);
         this.KeyDown += new KeyEventHandler(this.ApplyFXWindow_KeyDown);
         this.gbFXTime.ResumeLayout(false);
         this.gbFXTime.PerformLayout();
         this.gbTranTime.ResumeLayout(false);
         this.gbTranTime.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      /// <summary>
      /// Stores the plug-in description that drives both modes; it must be set before the form
      /// loads or Load returns early with no mode set up.
      /// </summary>
      public void Add(ref PlugInOption fxmfi)
      {
         mfi = fxmfi;
      }

      /// <summary>
      /// Window placement is restored and tracks are listed before the null check, so the track
      /// list fills even without a plug-in.
      /// </summary>
      private void ApplyFXWindow_Load(object sender, System.EventArgs e)
      {
         // Keeps the dialog above the host window while it is open.
         TopMost = true;

         // The store is built around `reclist`, and its M member is read here, so this line fails
         // if `reclist` is still null when the form loads.
         win_pos = new FormMgr(this, new XmlFormLayoutStore(this, ref reclist, reclist.M));
         win_pos.Onclose(false, true);
         // Runs before the plug-in check, so the track list is filled even when no plug-in was
         // supplied.
         LoadTracks();

         if (this.mfi == null)
            return;

         // Must be cached before LoadPresets runs below, because LoadPresets reads its Presets.
         plugInFind = this.mfi.A;

         // Hides both groups regardless of their initial state, so at most one is shown below.
         this.gbTranTime.Visible = false;
         this.gbFXTime.Visible = false;

         // ignore selects removal mode: the preset and track label are hidden and the lower
         // controls move up 200 pixels to close the gap.
         if (this.ignore)
         {
            int downsize = 200;

            this.Text = "Change transition event times - prinelix's Timeline-Arranger";
            this.lblFXName.Text = "Change transition time at the selected tracks : " + this.mfi.A.Name + ".";
            this.lblTrackIndex.Visible = false;
            this.cbFXPreset.Visible = false;
            // Example: chkFXIgnoreSel moves from 267 to 67 and btnOk from 311 to 111, so the
            // buttons sit directly under the track list.
            this.chkFXIgnoreSel.Top -= downsize;
            this.chkTranIgnoreSel.Top -= downsize;
            this.btnOk.Top -= downsize;
            this.btnCancel.Top -= downsize;
            this.btnApply.Top -= downsize;
            // The form shrinks by the same 200 pixels, so no empty band remains under the raised
            // buttons.
            this.Height = this.Height - downsize;
         }
         else
         {
            this.lblFXName.Text = "Apply FX to selected tracks : " + this.mfi.A.Name + ".";

            // Only FX and transitions are supported; any other option type leaves the Apply button
            // disabled.
            switch (this.mfi.OptionType)
            {
               case PlugInOption.PlugInOptionType.otFX:
                  this.txtFXTime.Text = BF.anz.ToString();
                  // Shows the FX group, which holds the timecode box and the duration, region and
                  // fade-both mode checkboxes.
                  this.gbFXTime.Visible = true;
                  break;

               case PlugInOption.PlugInOptionType.otTransition:
                  this.Text = "Adding transitions - prinelix's Timeline-Arranger";
                  this.txtTranTime.Text = BF.anz.ToString();
                  // The transition group takes the FX group's place, and the controls below rise
                  // 103 pixels to close the space.
                  this.gbTranTime.Location = gbFXTime.Location;
                  this.gbTranTime.Visible = true;
                  // Example: chkFXIgnoreSel rises from 267 to 164 and btnOk from 311 to 208, which
                  // fits the 38-pixel-high transition group now placed at the FX group's spot.
                  this.chkFXIgnoreSel.Top -= 103;
                  this.btnOk.Top -= 103;
                  this.btnCancel.Top -= 103;
                  this.btnApply.Top -= 103;
                  this.Height = this.Height - 103;
                  break;

               default:
                  this.btnOk.Enabled = false;
                  break;
            }

            // Presets are loaded only in apply mode; in removal mode the hidden preset list stays
            // empty and is never read.
            LoadPresets();
         }
      }

      /// <summary>
      /// Supplies the option list that both ApplyTransitionChange overloads query for the
      /// confirmation flag.
      /// </summary>
      public void Add(ref CheckedOptionList fxcfg)
      {
         cfgFile = fxcfg;
      }

      /// <summary>
      /// Tab is swallowed so focus stays in the box; Enter validates the timecode in place as if
      /// focus had left.
      /// </summary>
      private void txtTranTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs eventArgs)
      {
         // The Enter branch passes nulls, which is harmless because the LostFocus handlers never
         // read sender or e.
         switch(eventArgs.KeyCode)
         {
             case Keys.Tab:
                eventArgs.Handled = true;
                eventArgs.SuppressKeyPress = true;
                break;

             case Keys.Enter:
                this.txtTranTime_LostFocus(null, null);
                eventArgs.Handled = true;
                eventArgs.SuppressKeyPress = true;
                break;
         }
      }

      /// <summary>
      /// Same key handling as the transition box: Tab is swallowed and Enter validates the FX
      /// timecode in place.
      /// </summary>
      private void txtFXTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs eventArgs)
      {
         switch(eventArgs.KeyCode)
         {
             case Keys.Tab:
                eventArgs.Handled = true;
                eventArgs.SuppressKeyPress = true;
                break;

             case Keys.Enter:
                this.txtFXTime_LostFocus(null, null);
                eventArgs.Handled = true;
                eventArgs.SuppressKeyPress = true;
                break;
         }
      }

      private void ApplyFXWindow_FormClosing(object sender, FormClosingEventArgs e)
      {
         // Gives the layout manager created in Load the chance to save the window placement before
         // the form goes away.
         win_pos.OnExit();
      }

      private void LoadTracks()
      {
         // Clearing first keeps a repeated load from listing any track twice.
         this.cbTrack.Items.Clear();
         TrackItem AllTargetTrack = null;

         // Any exception while walking the tracks is swallowed, leaving whatever had already been
         // listed and selected.
         try
         {
            foreach (Sony.Vegas.Track sonytrk in BF.ano.Project.Tracks)
            {
               // Each list item is a TrackItem wrapper; Apply and Check later read its track field
               // to find the host track they act on.
               TrackItem tmptrk = new TrackItem(sonytrk);

               if (sonytrk.IsVideo())
               {
                  this.cbTrack.Items.Add(tmptrk);

                  // trackindex preselects the matching video track; without a match the first
                  // video track is chosen.
                  if (this.trackindex == sonytrk.Index)
                     AllTargetTrack = tmptrk;
               }
            }

            // On a project with no video tracks the list stays empty with nothing selected.
            if (this.cbTrack.Items.Count > 0)
            {
               if (AllTargetTrack != null)
                  this.cbTrack.SelectedItem = AllTargetTrack;
               else
                  this.cbTrack.SelectedIndex = 0;
            }

            // The list shows each TrackItem's DisplayText property instead of its ToString result.
            this.cbTrack.DisplayMember = "DisplayText";
         }
         catch
         {
         }
      }

      /// <summary>
      /// The preset list stays disabled when the plug-in has no presets; ApplyTransitionChange then
      /// stores a null preset.
      /// </summary>
      private void LoadPresets()
      {
         this.cbFXPreset.Items.Clear();
         // Starts disabled, so a plug-in without presets leaves an empty, disabled list.
         this.cbFXPreset.Enabled = false;

         if (this.mfi != null)
         {
            // plugInFind was cached in Load just before this call.
            foreach (EffectPreset preset in this.plugInFind.Presets)
            {
               this.cbFXPreset.Items.Add(preset.Name);
            }

            if (this.cbFXPreset.Items.Count > 0)
            {
               this.cbFXPreset.Enabled = true;
               // Preselecting the first preset keeps SelectedItem non-null whenever the list has
               // items, and the apply path relies on that when it reads the preset.
               this.cbFXPreset.SelectedIndex = 0;
            }
         }
      }

      /// <summary>
      /// Closes only when ApplyTransitionChange returns true; otherwise the dialog stays open so
      /// the settings can be changed and retried.
      /// </summary>
      private void btnOk_Click(object sender, System.EventArgs e)
      {
         // The track chosen in the list is the one acted on; it starts at the caller's track.
         this.SelTrack = (TrackItem)this.cbTrack.SelectedItem;
         if (this.ignore)
         {
            // The "Allow non-Select" box is negated here: checked passes false, so every event on
            // the track is processed, and clear passes true, so only selected events are.
            if (!this.ApplyTransitionChange(this.SelTrack.track, this.mfi, !this.chkFXIgnoreSel.Checked))
               return;
         }
         else if (!this.ApplyTransitionChange(this.SelTrack.track, this.mfi))
            return;

         // Closing raises FormClosing, which saves the window placement.
         this.Close();
      }

      private void btnCancel_Click(object sender, System.EventArgs e)
      {
         // btnCancel is also the form's CancelButton, so Escape reaches the same close.
         this.Close();
      }

      /// <summary>
      /// Check runs the same action as Apply but keeps the dialog open whatever the result.
      /// </summary>
      private void btnApply_Click(object sender, System.EventArgs e)
      {
         // Same dispatch as Apply, but the returned result is ignored, so the dialog stays open
         // whatever happens.
         this.SelTrack = (TrackItem)this.cbTrack.SelectedItem;
         if (this.ignore)
         {
            bool re_b = this.ApplyTransitionChange(this.SelTrack.track, this.mfi, !this.chkFXIgnoreSel.Checked);
         }
         else
         {
            bool re_b = this.ApplyTransitionChange(this.SelTrack.track, this.mfi);
         }
      }

      private void txtFXTime_LostFocus(object sender, System.EventArgs e)
      {
         try
         {
            // Round-tripping through Timecode normalises the text; invalid input keeps the text
            // and flags the field instead.
            this.txtFXTime.Text = (new Timecode(this.txtFXTime.Text.Trim())).ToString();
         }
         catch
         {
            this.errorProvider1.SetError(this.txtFXTime, "Timecode error. Please input 00:00:00:00");
            return;
         }

         // Clear drops every error on this provider, including any still shown on the transition
         // time box.
         this.errorProvider1.Clear();
      }

      private void txtTranTime_LostFocus(object sender, System.EventArgs e)
      {
         try
         {
            // Same normalisation as the FX box; the apply path parses this text again, so an
            // unfixed error also stops the run.
            this.txtTranTime.Text = (new Timecode(this.txtTranTime.Text.Trim())).ToString();
         }
         catch
         {
            this.errorProvider1.SetError(this.txtTranTime, "Timecode error. Please input 00:00:00:00");
            return;
         }

         this.errorProvider1.Clear();
      }

      /// <summary>
      /// Apply path. It stores the preset, checks the fade sides, picks a placement mode from the
      /// checkboxes, optionally confirms, and then edits the selected or all events inside one undo
      /// block. It returns true when any FX event reports a change, or for transitions when the
      /// last processed event's call returned true. Confirmation cancels, bad input and timecode
      /// errors all return false.
      /// </summary>
      private bool ApplyTransitionChange(Sony.Vegas.Track mtrack, PlugInOption fxmfi)
      {
         bool ret_status = false;
         bool matched = false;
         // Without any mode box ticked the run uses atTimeline, which never shows a failure
         // message.
         AdjMoveType adMoveType = AdjMoveType.atTimeline;

         // With no presets this stores null; in the prompts below null concatenates as an empty
         // string, so "Name " + null gives "Name ".
         fxmfi.Preset = (this.cbFXPreset.Items.Count > 0) ? this.cbFXPreset.SelectedItem.ToString().Trim(): null;
         // Example: a track named " Titles " gives " Titles" and an unnamed track gives "", which
         // is appended after the track number in the prompts.
         string tracklbl = string.IsNullOrEmpty(mtrack.Name) ? "": " " + mtrack.Name.Trim();

         // Transitions need at least one side; with both boxes clear the run stops here before any
         // prompt or undo block is opened.
         if (fxmfi.OptionType == PlugInOption.PlugInOptionType.otTransition)
             if (!this.chkTranFadeOut.Checked)
                 if (!this.chkTranFadeIn.Checked)
                 {
                      MessageBox.Show(this, 
                          "Please select fade-in or fade-out at least one",
                          "Change Transition - prinelix's Timeline-Arranger", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                      return ret_status;
                 }

         // The three mode checkboxes are made mutually exclusive by their Click handlers, but the
         // order here still decides precedence if more than one is set: event duration, then
         // region, then fade-both.
         if (this.chkTranEventRel.Checked)
             adMoveType = AdjMoveType.atEvent;
         else if (this.chkTranSel.Checked)
             adMoveType = AdjMoveType.atRegion;
         else if (this.chkFXSel.Checked)
             adMoveType = AdjMoveType.atFadeBoth;

         // Holds the parsed duration only for the confirmation text; the event loop parses the
         // boxes again on its own.
         int OutTimeMoveVal = 0;
         try
         {
            // When the config flag is set, the confirmation is skipped entirely; an option list
            // without that flag asks. Any exception here, including a non-numeric duration from
            // Int32.Parse, aborts the run and returns false with no message.
            if (cfgFile["Confirm-Arranger-Change-Transition"] == null || !cfgFile["Confirm-Arranger-Change-Transition"].Default)
            {
                // Only the selected placement mode picks which prompt appears; in each prompt No
                // is the default button and answering it returns false.
                switch (adMoveType)
                {
                case AdjMoveType.atTimeline:
                    DialogResult ret_a = MessageBox.Show(this, "Apply FX to selected tracks : " + fxmfi.Name + " " + fxmfi.Preset +
                        "\n\nAre you sure that you want to apply it as specified by your settings to the track " + mtrack.DisplayIndex.ToString() + tracklbl, 
                        "Change Transition - prinelix's Timeline-Arranger",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (ret_a == DialogResult.No)
                        return ret_status;

                    break;

                case AdjMoveType.atFadeBoth:
                    // Math.Abs turns a negative entry such as "-12" into 12 frames. Int32.Parse
                    // throws on empty text, which lands in the catch below and cancels the run.
                    OutTimeMoveVal = Math.Abs(Int32.Parse(this.txtFXSel.Text.Trim(), System.Globalization.NumberStyles.Integer));
                    DialogResult ret_d = MessageBox.Show(this, "Selected FX name is " + fxmfi.Name + " " + fxmfi.Preset +
                        "\nTransition duration is " + OutTimeMoveVal.ToString() +
                        " frames.\n\nAre you sure that you want to add the transition as specified by your settings to track " + mtrack.DisplayIndex.ToString() + tracklbl, 
                        "Change Transition - prinelix's Timeline-Arranger - Track " + mtrack.DisplayIndex.ToString(),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (ret_d == DialogResult.No)
                        return ret_status;

                    break;

                case AdjMoveType.atEvent:
                    // Example: "5" or "-5" both become 5 frames in the prompt.
                    OutTimeMoveVal = Math.Abs(Int32.Parse(this.txtTranEvent.Text.Trim(), System.Globalization.NumberStyles.Integer));
                    DialogResult ret_b = MessageBox.Show(this, "Selected transition name is " + fxmfi.Name + " " + fxmfi.Preset +
                        "\nTransition duration is " + OutTimeMoveVal.ToString() +
                        " frames.\n\nAre you sure that you want to add the transition as specified by your settings to track " + mtrack.DisplayIndex.ToString() + tracklbl, 
                        "Change Transition - prinelix's Timeline-Arranger",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (ret_b == DialogResult.No)
                        return ret_status;

                    break;

                case AdjMoveType.atRegion:
                    // The region text is only echoed here; it is passed on as a trimmed string to
                    // TG.PutEffect without being parsed in this method.
                    DialogResult ret_c = MessageBox.Show(this, "Transition region is " + this.txtTranRegion.Text.Trim() +
                        "\nSelected transition name is " + fxmfi.Name + " " + fxmfi.Preset +
                        "\n\nAre you sure that you want to add the transition across this region to track " + mtrack.DisplayIndex.ToString() + tracklbl, 
                        "Change Transition - prinelix's Timeline-Arranger",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (ret_c == DialogResult.No)
                        return ret_status;

                    break;
                }
            }
         }
         catch
         {
            return ret_status;
         }

         // Everything from here to the finally block is one undo step in the host. Disposing the
         // block closes it, so it must happen even when an event edit throws.
         Sony.Vegas.UndoBlock trackundo = new Sony.Vegas.UndoBlock("Add Transitions");
         try
         {
            switch (fxmfi.OptionType)
            {
            case PlugInOption.PlugInOptionType.otFX:
                try
                {
                    // The timecode is parsed again here, so text that was never normalised still
                    // gets checked. A bad value flags the box and returns false, while the finally
                    // still closes the undo block.
                    fxmfi.Time = new Timecode(this.txtFXTime.Text.Trim());
                }
                catch
                {
                    this.errorProvider1.SetError(this.txtFXTime, "Timecode error. Please input 00:00:00:00");
                    return ret_status;
                }
                break;

            case PlugInOption.PlugInOptionType.otTransition:
                try
                {
                    fxmfi.Time = new Timecode(this.txtTranTime.Text.Trim());
                }
                catch
                {
                    this.errorProvider1.SetError(this.txtTranTime, "Timecode error. Please input 00:00:00:00");
                    return ret_status;
                }
                // The checkbox named FadeOut feeds FadeIn and vice versa; this matches the UI,
                // where chkTranFadeOut is captioned "Fade-In" and chkTranFadeIn "Fade-Out".
                // Swapping these assignments would invert what the user ticked.
                fxmfi.FadeIn  = this.chkTranFadeOut.Checked;
                fxmfi.FadeOut = this.chkTranFadeIn.Checked;
                break;
            }

            // edit each event of the track
            using (StatusTextScope writer = new StatusTextScope(BF.ans, "Event-Transitions"))
            {
               // Events are visited in the track's own order, and only the per-event option type
               // decides which call handles each event.
               foreach (Sony.Vegas.TrackEvent i in mtrack.Events)
               {
                  // With the "Allow non-Select" box checked, every event on the track is processed;
                  // only when it is clear does the selection filter events.
                  if (i.Selected || this.chkFXIgnoreSel.Checked)
                  {
                     // The cast assumes every event is a VideoEvent; LoadTracks only lists video
                     // tracks, which is what keeps this cast valid.
                     Sony.Vegas.VideoEvent evt = (Sony.Vegas.VideoEvent)i;

                     switch (fxmfi.OptionType)
                     {
                     case PlugInOption.PlugInOptionType.otNotSupported:
                     case PlugInOption.PlugInOptionType.otFX:
                         // adMoveType is recomputed per event from the checkboxes, so its value
                         // after the loop reflects the last FX event processed and drives the
                         // failure messages below.
                         adMoveType = AdjMoveType.atTimeline;
                         // moveValue is a boxed int for duration or fade-both, a trimmed string
                         // for region, and null for atTimeline.
                         object moveValue = null;

                         if (this.chkTranEventRel.Checked)
                         {
                             adMoveType = AdjMoveType.atEvent;
                             // This parse runs even when the confirmation was skipped, so
                             // non-numeric text throws out of the method here; the finally still
                             // disposes the undo block.
                             moveValue = Math.Abs(Int32.Parse(this.txtTranEvent.Text.Trim(), System.Globalization.NumberStyles.Integer));
                         }
                         else if (this.chkTranSel.Checked)
                         {
                             adMoveType = AdjMoveType.atRegion;
                             moveValue = this.txtTranRegion.Text.Trim();
                         }
                         else if (this.chkFXSel.Checked)
                         {
                             adMoveType = AdjMoveType.atFadeBoth;
                             moveValue = Math.Abs(Int32.Parse(this.txtFXSel.Text.Trim(), System.Globalization.NumberStyles.Integer));
                         }

                         // The enum cast maps by numeric value, so each AdjMoveType member must
                         // share its number with the matching EffectPlacement member.
                         bool tmpmatched = TG.PutEffect(this.chkTranIgnoreSel.Checked, evt, this.plugInFind, fxmfi,
                                     this.chkApplyOpposite.Checked, (EffectPlacement)adMoveType, moveValue);

                         // matched latches true once any event reports a change; later events
                         // returning false cannot clear it.
                         if (!matched)
                             if (tmpmatched)
                                 matched = true;

                         break;

                     case PlugInOption.PlugInOptionType.otTransition:
                         // For transitions ret_status takes the result of the last event only;
                         // matched stays false, so the final check leaves that value untouched.
                         ret_status = TG.PutEffectFade(evt, fxmfi);
                         break;
                     }
                  }
               }
            }

            // Runs once after the event loop and after the status scope has been disposed,
            // whatever the option type.
            BF.ans.E();

            // The region message is shown only when no event overlapped the region; atTimeline
            // never reports failure.
            if (adMoveType == AdjMoveType.atRegion && !matched)
            {
               MessageBox.Show(this, "Failed to perform any changes.\n\nSet transition preferences are ltd Timecode etc region " + 
                   this.txtTranRegion.Text.Trim() +
                   ".\n\nIn this time is not event overlapping region on selected track.",
                   "Change Transition - prinelix's Timeline-Arranger - Track Index: " + mtrack.DisplayIndex.ToString(), 
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (adMoveType != AdjMoveType.atTimeline && !matched)
            {
               // Covers the duration and fade-both modes when no event reported a change; the text
               // does not name a region.
               MessageBox.Show(this, "Failed to perform any changes.\n\nSet transition preferences are ltd Timecode etc region\n.\n\nIn this time is not event overlapping region on selected track.",
                   "Change Transition - prinelix's Timeline-Arranger - Track Index: " + mtrack.DisplayIndex.ToString(), 
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
         }
         finally
         {
            if (trackundo != null)
               trackundo.Dispose();
         }

         // For FX runs this replaces the initial false; for transitions `matched` is never set, so
         // the last event's result stands.
         if (matched)
            ret_status = true;

         return ret_status;
      }

      /// <summary>
      /// Removal mode. ignoreselected true restricts removal to selected events, false covers every
      /// event on the track. Returns true only if at least one effect or transition was removed.
      /// </summary>
      private bool ApplyTransitionChange(Sony.Vegas.Track mtrack, PlugInOption fxmfi, bool ignoreselected)
      {
         // `checked1` records that any removal ran on any event; `matched` becomes true only after
         // the loop completes, so the return value reports both.
         bool matched = false;
         bool checked1 = false;

         // Only this plug-in's Name is used below; it is compared with effect plug-in names and
         // transition descriptions.
         PlugInNode sonyplugin = fxmfi.A;
         string tracklbl = string.IsNullOrEmpty(mtrack.Name) ? "": " " + mtrack.Name.Trim();

         try
         {
            // Same confirmation gate as the apply path: the prompt appears only when the flag is
            // missing or its Default is false.
            if (cfgFile["Confirm-Arranger-Change-Transition"] == null || !cfgFile["Confirm-Arranger-Change-Transition"].Default)
            {
               DialogResult ret_a = MessageBox.Show(this, "Remove the FX set from " +
                              ((ignoreselected) ? "the selected events" : "all events") +
                              " of the track number " + mtrack.DisplayIndex.ToString() +
                              "\nTrack :" + tracklbl,
                              "Change transition event times - prinelix's Timeline-Arranger", 
                              MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

               if (ret_a == DialogResult.No)
                  return matched;
            }
         }
         catch
         {
            return matched;
         }

         using (StatusTextScope writer = new StatusTextScope(BF.ans, "Event-Transitions"))
         {
            // An exception escaping the loop, such as an event that is not a VideoEvent, skips the
            // checked1 step below, so the method returns false.
            try
            {
               // The undo label records whether selected or all events were targeted.
               Sony.Vegas.UndoBlock trackundo = new Sony.Vegas.UndoBlock("FX set list - " +
                              ((ignoreselected) ? "selected events" : "all events") + " - change transition");
               try
               {
                  foreach (Sony.Vegas.TrackEvent i in mtrack.Events)
                  {
                     // The filter here is the opposite form of the apply path: unselected events
                     // are skipped only when ignoreselected is true.
                     if (!ignoreselected || i.Selected)
                     {
                        Sony.Vegas.VideoEvent evt = (Sony.Vegas.VideoEvent)i;

                        // Errors while removing from one event are swallowed, so the remaining
                        // events are still visited and any earlier checked1 stays set.
                        try
                        {
                           if (fxmfi.OptionType == PlugInOption.PlugInOptionType.otFX)
                           {
                              // The "Apply if there are non-selected tracks" box switches between
                              // the media's effects, shared by every event using that media, and
                              // the event's own effects.
                              if (this.chkTranIgnoreSel.Checked)
                              {
                                 // Effects on the media are shared by every event that uses that
                                 // media, so one removal here affects all of those events, not
                                 // just this one.
                                 foreach (Sony.Vegas.Effect ex in evt.ActiveTake.Media.Effects)
                                 {
                                    if (ex.PlugIn != null)
                                    {
                                       // Matching is by plug-in name and only the first match per
                                       // event is removed; the break also avoids continuing to
                                       // enumerate a collection just modified.
                                       if (ex.PlugIn.Name.Equals(sonyplugin.Name))
                                       {
                                          bool planA = evt.ActiveTake.Media.Effects.Remove(ex);
                                          checked1 = true;
                                          break;
                                       }
                                    }
                                 }
                              }
                              else
                              {
                                 foreach (Sony.Vegas.Effect ex in evt.Effects)
                                 {
                                    if (ex.PlugIn != null)
                                    {
                                       if (ex.PlugIn.Name.Equals(sonyplugin.Name))
                                       {
                                          bool planB = evt.Effects.Remove(ex);
                                          checked1 = true;
                                          break;
                                       }
                                    }
                                 }
                              }
                           }
                           else
                           {
                              // A missing transition on either end is skipped rather than
                              // compared, which keeps Description from being read on null.
                              if (evt.FadeIn.Transition != null)
                              {
                                 // Transitions are matched by Description against the plug-in
                                 // Name, and fade-in and fade-out are checked independently, so
                                 // both ends can be removed in one pass.
                                 if (evt.FadeIn.Transition.Description.Equals(sonyplugin.Name))
                                 {
                                    bool planC = evt.FadeIn.RemoveTransition();
                                    checked1 = true;
                                 }
                              }

                              if (evt.FadeOut.Transition != null)
                              {
                                 if (evt.FadeOut.Transition.Description.Equals(sonyplugin.Name))
                                 {
                                    bool planD = evt.FadeOut.RemoveTransition();
                                    checked1 = true;
                                 }
                              }
                           }
                        }
                        catch
                        {}
                     }
                  }

                  // The config is flushed only when something was removed.
                  if (checked1)
                  {
                     // Called only when at least one removal ran, and before `matched` is set.
                     BF.ans.E();
                     matched = true;
                  }
               }
               finally
               {
                  if (trackundo != null)
                     trackundo.Dispose();
               }
            }
            catch
            {
            }
         }

         return matched;
      }


      /// <summary>
      /// These three handlers keep the duration, region and fade-both options mutually exclusive.
      /// </summary>
      private void chkFXSel_Click(object sender, EventArgs e)
      {
         // Click fires after the box has toggled. Setting the other boxes' Checked in code does
         // not raise their Click, so these handlers never trigger one another.
         this.chkTranEventRel.Checked = false;
         this.chkTranSel.Checked = false;
      }

      private void chkTranRegion_Click(object sender, EventArgs e)
      {
         this.chkTranEventRel.Checked = false;
         this.chkFXSel.Checked = false;
      }

      private void chkTranEventRel_Click(object sender, EventArgs e)
      {
         this.chkFXSel.Checked = false;
         this.chkTranSel.Checked = false;
      }



      /// <summary>
      /// Only Ctrl+F1 is handled; KeyPreview lets it work even while a text box or list has focus.
      /// </summary>
      private void ApplyFXWindow_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.Control)
         {
            switch(e.KeyCode)
            {
                case Keys.F1:
                   e.Handled = true;
                   e.SuppressKeyPress = true;
                   this.love_plugin();
                   break;
            }
         }
      }

      private void love_plugin()
      {
         // Hands the address to the shell, which opens it in the default browser.
         System.Diagnostics.Process.Start(@"http://timeline-arranger.example/vegas/");
      }


      private void ApplyFXWindow_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
      {
         // The title-bar help button opens the same page as Ctrl+F1.
         love_plugin();
      }
   }
}
