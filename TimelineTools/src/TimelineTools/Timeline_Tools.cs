/*
 * Holds the parts of a Vegas extension that show a "Timeline Tools" window and help it work with
 * the timeline. TimelineToolsModule registers one View menu command, ticks it when the dock view
 * is already open, and on invoke either brings that view forward or creates a
 * TimelineToolsDockView. The dock view keeps a single static Q control for its lifetime and passes
 * its load and close events on to it. GoToForm lists project marker or region positions and can
 * move the transport cursor as the selection changes. BeatDetect wraps the BASS and BASS_FX
 * libraries to gather beat times from an audio file into a shared static list.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using Sony.Vegas;
using A;
using System.DirectoryServices;
using System.Collections.Generic;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Fx;

namespace TimelineTools
{
   // -------------------------------------------
   // GoTo class -- for the goto dialog
   // -------------------------------------------
   public sealed class GoToForm : Form
   {
      /// <summary>
      /// Pairs a timeline position with a running number so the combo box can show "id: position"
      /// text while the item keeps the Timecode for moving the cursor.
      /// </summary>
      private sealed class PositionItem
      {
         /// <summary>
         /// Static, so numbering carries across every PositionItem made in the process until the
         /// form constructor resets it.
         /// </summary>
         public static int nextId = 0;

         public int id;
         public Timecode position;

         public PositionItem(Timecode e)
         {
            id = nextId++;
            position = e;
         }

         /// <summary>
         /// Bound through DisplayMember; the third item added reads "2: " followed by the
         /// position's ToPositionString() text.
         /// </summary>
         public string DisplayText { get { return id.ToString() + ": " + position.ToPositionString(); } }
      }

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Button cancelButton;
      private System.Windows.Forms.Button goButton;
      private System.Windows.Forms.GroupBox gotoGroupBox;
      private System.Windows.Forms.ComboBox typeComboBox;
      private System.Windows.Forms.ToolTip toolTip;
      private System.Windows.Forms.Label typeLabel;
      private System.Windows.Forms.Label timecodeLabel;
      private System.Windows.Forms.ComboBox timecodeComboBox;
      private System.Windows.Forms.Label toLabel;
      private System.Windows.Forms.CheckBox selectFollowsCheckBox;
      private System.Windows.Forms.Button helpButton;

      /// <summary>
      /// Chooses whether initializeComboBox reads project markers (true) or regions (false).
      /// </summary>
      public bool useMarkers = true;
      /// <summary>
      /// Index into typeComboBox's fixed list, so 0 is Frames and 8 is Marker; set only when Go is
      /// clicked.
      /// </summary>
      public int selectedType = 0;
      /// <summary>
      /// Index of the chosen PositionItem in timecodeComboBox, which is -1 when the list is empty.
      /// </summary>
      public int selectedPosition = 0;

      public GoToForm()
      {
         InitializeComponent();
         // Fills the position list before the type box gets its default.
         initializeComboBox();
         typeComboBox.SelectedIndex = 0; // Frames
         // The reset comes after the list is filled, so this dialog numbers from 0 and the next
         // GoToForm built will number from 0 too.
         PositionItem.nextId = 0;
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.cancelButton = new System.Windows.Forms.Button();
         this.goButton = new System.Windows.Forms.Button();
         this.gotoGroupBox = new System.Windows.Forms.GroupBox();
         this.selectFollowsCheckBox = new System.Windows.Forms.CheckBox();
         this.timecodeLabel = new System.Windows.Forms.Label();
         this.timecodeComboBox = new System.Windows.Forms.ComboBox();
         this.toLabel = new System.Windows.Forms.Label();
         this.typeComboBox = new System.Windows.Forms.ComboBox();
         this.typeLabel = new System.Windows.Forms.Label();
         this.toolTip = new System.Windows.Forms.ToolTip(this.components);
         this.helpButton = new System.Windows.Forms.Button();
         this.gotoGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // cancelButton
         // 
         this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.cancelButton.Location = new System.Drawing.Point(277, 126);
         this.cancelButton.Name = "cancelButton";
         this.cancelButton.Size = new System.Drawing.Size(75, 25);
         this.cancelButton.TabIndex = 0;
         this.cancelButton.Text = "Cancel";
         this.toolTip.SetToolTip(this.cancelButton, "Cancel Timeline Go To");
         this.cancelButton.UseVisualStyleBackColor = true;
         this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
         // 
         // goButton
         // 
         this.goButton.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.goButton.Location = new System.Drawing.Point(196, 126);
         this.goButton.Name = "goButton";
         this.goButton.Size = new System.Drawing.Size(75, 25);
         this.goButton.TabIndex = 1;
         this.goButton.Text = "Go";
         this.toolTip.SetToolTip(this.goButton, "Go To Selected Timeline Position");
         this.goButton.UseVisualStyleBackColor = true;
         this.goButton.Click += new System.EventHandler(this.goButton_Click);
         // 
         // gotogroupBox
         // 
         this.gotoGroupBox.Controls.Add(this.selectFollowsCheckBox);
         this.gotoGroupBox.Controls.Add(this.timecodeLabel);
         this.gotoGroupBox.Controls.Add(this.timecodeComboBox);
         this.gotoGroupBox.Controls.Add(this.toLabel);
         this.gotoGroupBox.Controls.Add(this.typeComboBox);
         this.gotoGroupBox.Controls.Add(this.typeLabel);
         this.gotoGroupBox.Location = new System.Drawing.Point(12, 12);
         this.gotoGroupBox.Name = "gotogroupBox";
         this.gotoGroupBox.Size = new System.Drawing.Size(340, 103);
         this.gotoGroupBox.TabIndex = 2;
         this.gotoGroupBox.TabStop = false;
         this.gotoGroupBox.Text = "Go to...";
         // 
         // selectFollowsfromComboBox
         // 
         this.selectFollowsCheckBox.AutoSize = true;
         this.selectFollowsCheckBox.Location = new System.Drawing.Point(114, 78);
         this.selectFollowsCheckBox.Name = "selectFollowsfromComboBox";
         this.selectFollowsCheckBox.Size = new System.Drawing.Size(212, 17);
         this.selectFollowsCheckBox.TabIndex = 5;
         this.selectFollowsCheckBox.Text = "Selection Follows Timeline Cursor";
         this.selectFollowsCheckBox.UseVisualStyleBackColor = true;
         // 
         // timecodeLabel
         // 
         this.timecodeLabel.AutoSize = true;
         this.timecodeLabel.Location = new System.Drawing.Point(171, 29);
         this.timecodeLabel.Name = "timecodeLabel";
         this.timecodeLabel.Size = new System.Drawing.Size(155, 13);
         this.timecodeLabel.TabIndex = 4;
         this.timecodeLabel.Text = "Seconds:Frames (ID: Timecode)";
         // 
         // timecodecomboBox
         // 
         this.timecodeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
         this.timecodeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
         this.timecodeComboBox.FormattingEnabled = true;
         this.timecodeComboBox.Location = new System.Drawing.Point(182, 48);
         this.timecodeComboBox.Name = "timecodecomboBox";
         this.timecodeComboBox.Size = new System.Drawing.Size(143, 21);
         this.timecodeComboBox.TabIndex = 3;
         this.toolTip.SetToolTip(this.timecodeComboBox, "Select the Timeline Position to Go To");
         this.timecodeComboBox.SelectedIndexChanged += new System.EventHandler(this.timecodeComboBox_SelectedIndexChanged);
         // 
         // toLabel
         // 
         this.toLabel.AutoSize = true;
         this.toLabel.Location = new System.Drawing.Point(14, 51);
         this.toLabel.Name = "toLabel";
         this.toLabel.Size = new System.Drawing.Size(24, 13);
         this.toLabel.TabIndex = 2;
         this.toLabel.Text = "To:";
         // 
         // typecomboBox
         // 
         this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.typeComboBox.FormattingEnabled = true;
         this.typeComboBox.Items.AddRange(new object[] { "Frames",
                                            "Seconds",
                                            "Timecode",
                                            "Change",
                                            "Cut",
                                            "Edit",
                                            "Envelope",
                                            "Fades",
                                            "Marker" });
         this.typeComboBox.Location = new System.Drawing.Point(44, 48);
         this.typeComboBox.Name = "typecomboBox";
         this.typeComboBox.Size = new System.Drawing.Size(121, 21);
         this.typeComboBox.TabIndex = 1;
         this.toolTip.SetToolTip(this.typeComboBox, "Make a selection for the type of position values to retrieve from the Timeline");
         // 
         // typeLabel
         // 
         this.typeLabel.AutoSize = true;
         this.typeLabel.Location = new System.Drawing.Point(41, 29);
         this.typeLabel.Name = "typeLabel";
         this.typeLabel.Size = new System.Drawing.Size(93, 13);
         this.typeLabel.TabIndex = 0;
         this.typeLabel.Text = "Type";
         // 
         // toolTip
         // 
         this.toolTip.AutoPopDelay = 7000;
         this.toolTip.InitialDelay = 500;
         this.toolTip.ReshowDelay = 100;
         // 
         // helpButton
         // 
         this.helpButton.Location = new System.Drawing.Point(12, 128);
         this.helpButton.Name = "helpButton";
         this.helpButton.Size = new System.Drawing.Size(51, 23);
         this.helpButton.TabIndex = 3;
         this.helpButton.Text = "Help";
         this.helpButton.UseVisualStyleBackColor = true;
         this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
         // 
         // GoTo
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(364, 161);
         this.Controls.Add(this.helpButton);
         this.Controls.Add(this.gotoGroupBox);
         this.Controls.Add(this.goButton);
         this.Controls.Add(this.cancelButton);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
         this.Name = "GoTo";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Timeline GoTo...";
         this.gotoGroupBox.ResumeLayout(false);
         this.gotoGroupBox.PerformLayout();
         this.ResumeLayout(false);
      }

      /// <summary>
      /// Rebuilds the position list from the project each time it is called, so the ids shown
      /// always start from the current nextId and follow project order.
      /// </summary>
      private void initializeComboBox()
      {
         //Redraw suspends painting and layout for a single control.
         timecodeComboBox.Items.Clear();//Clear the Combo Box too or this gets messier
         timecodeComboBox.SuspendLayout();//suspend a single control
         // Auto-complete is switched off while its source list is cleared and refilled, then
         // switched back on at the end with the new entries.
         timecodeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
         timecodeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
         timecodeComboBox.AutoCompleteCustomSource.Clear();

         PositionItem position = null;
         // The markers branch also picks index 0 here; the shared check below does the same for
         // both branches.
         if (useMarkers)//Markers
         {
            foreach (Marker m in BF.ano.Project.Markers)
            {
               position = new PositionItem(m.Position);
               int itemIndex = timecodeComboBox.Items.Add(position);
               // Each entry's display text goes into the custom source too, so typed text is
               // suggested from the same strings shown in the list.
               int testinsertdropdownString = timecodeComboBox.AutoCompleteCustomSource.Add(position.DisplayText);
            }

            //For the DropDown (DropDownStyle = DropDown):
            if (timecodeComboBox.Items.Count > 0)
            {
               timecodeComboBox.SelectedIndex = 0;
            }
         }
         else//Regions
         {
            foreach (Sony.Vegas.Region r in BF.ano.Project.Regions)
            {
               position = new PositionItem(r.Position);
               int itemIndex = timecodeComboBox.Items.Add(position);
               int testinsertdropdownString = timecodeComboBox.AutoCompleteCustomSource.Add(position.DisplayText);
            }
         }
         //Marker & Regions
         if (timecodeComboBox.Items.Count > 0)
         {
            // Without DisplayMember the list would show the class name, because PositionItem does
            // not override ToString.
            timecodeComboBox.DisplayMember = "DisplayText";//This is the string conversion for the PositionItem.DisplayText
            // The select-follows box starts unchecked, so choosing index 0 here does not move the
            // cursor.
            timecodeComboBox.SelectedIndex = 0;
         }
         timecodeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
         timecodeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
         timecodeComboBox.ResumeLayout();//resume for single control
      }

      /// <summary>
      /// Hiding rather than closing keeps the form and its fields alive for the caller.
      /// </summary>
      private void cancelButton_Click(object e, System.EventArgs m)
      {
         this.Hide();
      }

      /// <summary>
      /// The indices are copied only on Go, so after Cancel selectedType and selectedPosition keep
      /// their previous values.
      /// </summary>
      private void goButton_Click(object e, System.EventArgs m)
      {
         selectedType = typeComboBox.SelectedIndex;
         selectedPosition = timecodeComboBox.SelectedIndex;
         this.Hide();
      }

      /// <summary>
      /// Moves the transport cursor live while browsing the list, but only when the select-follows
      /// box is ticked and the selected item is a PositionItem.
      /// </summary>
      private void timecodeComboBox_SelectedIndexChanged(object e, System.EventArgs m)
      {
         if (selectFollowsCheckBox.Checked)
         {
            PositionItem position = timecodeComboBox.SelectedItem as PositionItem;
            if (position != null)
            {
               BF.ano.Transport.CursorPosition = position.position;
            }
         }
      }

      /// <summary>
      /// Opens the plugin's forum help page with the system's default handler for web addresses.
      /// </summary>
      private void helpButton_Click(object e, System.EventArgs m)
      {
         Process.Start("http://www.vegascreativesoftware.info/us/forum/plugin-timeline-tools-get-and-set-positions-of-events-in-timeline--24956/");
      }
   }

   // -------------------------------------------
   // DockViewModule class
   // -------------------------------------------
   public sealed class TimelineToolsModule : ICustomCommandModule
   {
      /// <summary>
      /// Set by InitializeModule; the menu and invoke handlers rely on it being non-null.
      /// </summary>
      protected Vegas myVegas = null;
      private string iconPath = "";
      /// <summary>
      /// Its DisplayName is also the key used to find, activate and load the dock view, so the two
      /// must stay the same.
      /// </summary>
      private Sony.Vegas.CustomCommand myViewCommand = new Sony.Vegas.CustomCommand(CommandCategory.View, "Timeline Tools");

      public TimelineToolsModule()
      {
      }

      public void InitializeModule(Vegas vegas)
      {
         try
         {
            myVegas = vegas;
            // BF.ano receives the same Vegas instance that GoToForm later reads its project and
            // transport from.
            BF.ano = vegas;//set a reference to Vegas
         }
         catch (Exception e)
         {	//added the e.InnerException
            MessageBox.Show(e.Message + "\n" + e.InnerException, "InitializeModule", MessageBoxButtons.OK);
            BF.A(e, "InitializeModule", e.ToString(), "");
         }
      }

      /// <summary>
      /// Attaches both handlers, points the icon at TimelineTools.ico beside the running assembly,
      /// and returns a one-element array; if any step throws, the error is shown and null is
      /// returned.
      /// </summary>
      public ICollection GetCustomCommands()
      {
         CustomCommand[] commands = null;
         try
         {
            myViewCommand.MenuPopup += new System.EventHandler(HandleMenuPopup);
            myViewCommand.Invoked += new System.EventHandler(HandleInvoked);
            myViewCommand.DisplayName = "Timeline Tools";
            myViewCommand.MenuItemName = "Timeline Tools";
            iconPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\TimelineTools.ico";
            myViewCommand.IconFile = iconPath;
            CustomCommand[] mydockview = { myViewCommand };
            commands = mydockview;
         }
         catch (Exception e)
         {			//added the e.InnerException
            MessageBox.Show(e.Message + "\n" + e.InnerException, "GetCustomCommands", MessageBoxButtons.OK);
            BF.A(e, "GetCustomCommands", e.ToString(), "");
         }
         return commands;
      }

      // Called before showing the menu that contains the DockView command.
      private void HandleMenuPopup(object e, System.EventArgs m)
      {
         try
         {
            CustomCommand command = (CustomCommand) e;
            // The menu entry shows a tick while a dock view with this command's display name
            // exists.
            command.Checked = myVegas.FindDockView(myViewCommand.DisplayName);
         }
         catch (Exception r)
         {
            MessageBox.Show(r.Message + "\n" + r.InnerException, "HandleMenuPopup", MessageBoxButtons.OK);
            BF.A(r, "HandleMenuPopup", r.ToString(), "");
         }
      }

      // Called when the DockView command is run.
      private void HandleInvoked(object e, System.EventArgs m)
      {
         try
         {
            // ActivateDockView returns false when no such view is open, and only then is a new one
            // created, so repeated invokes do not stack windows.
            if (!myVegas.ActivateDockView(myViewCommand.DisplayName))
            {
               TimelineToolsDockView view = new TimelineToolsDockView();
               // Tying the view to the command lets Vegas reopen it through this command when it
               // restores dock state.
               view.AutoLoadCommand = myViewCommand;
               myVegas.LoadDockView(view);
            }
         }
         catch (Exception r)
         {
            MessageBox.Show(r.Message + "\n" + r.InnerException, "DockView", MessageBoxButtons.OK);
            BF.A(r, "DockView", r.ToString(), "");
         }
      }
   }

   // -------------------------------------------
   //  DockView class
   // -------------------------------------------
public sealed class TimelineToolsDockView : DockableControl
   {
      /// <summary>
      /// Static, so one control instance is shared by the view; each close handler sets it to null
      /// so later handlers skip it.
      /// </summary>
      public static Q timelineToolsControl;

      public TimelineToolsDockView()
         : base("Timeline Tools")
      {
         try
         {
            this.DisplayName = "Timeline Tools";
            this.SetStyle(ControlStyles.ContainerControl, true);
            this.AutoScroll = true;
            this.PersistDockWindowState = true;
         }
         catch (Exception e)
         {			//added the e.InnerException
            MessageBox.Show(e.Message + "\n" + e.InnerException, "DockView", MessageBoxButtons.OK);
            BF.A(e, "DockView", e.ToString(), "");
         }
      }

      // Computes version number to display
      public string GetVersion()
      {
         string dockviewversion = "";
         int w = IntPtr.Size;
         try
         {
            Version dockversion = new System.Version(ProductVersion);
            string dockview = dockversion.ToString();
            dockviewversion = dockview.Substring(0, dockview.Length - 2);
         }
         catch (Exception e)
         {
            //Error computing version
            MessageBox.Show(e.Message + "\n" + e.InnerException, "GetVersion", MessageBoxButtons.OK);
            BF.A(e, "GetVersion", e.ToString(), "");
         }
         return dockviewversion;
      }

      protected override void OnBackColorChanged(System.EventArgs e)
      {
         base.OnBackColorChanged(e);
      }

      public override System.Drawing.Color BackColor
      {
         set { base.BackColor = value; }
         get { return base.BackColor; }
      }

      public override DockWindowStyle DefaultDockWindowStyle
      {
         // The view can only float, never dock, and opens at 700 by 450 pixels by default.
         get { return DockWindowStyle.FloatingOnly; }
      }

      public override Size DefaultFloatingSize
      {
         get { return new Size(700, 450); }
      }

      protected override void OnLoad(System.EventArgs args)
      {
         try
         {
            // The control is created on load rather than in the constructor and fills the whole
            // view.
            timelineToolsControl = new Q();
            timelineToolsControl.Dock = DockStyle.Fill;
            this.Controls.Add(timelineToolsControl);
         }
         catch (Exception e)
         {			//added the e.InnerException
            MessageBox.Show(e.Message + "\n" + e.InnerException, "OnLoad", MessageBoxButtons.OK);
            BF.A(e, "OnLoad", e.ToString(), "");
         }
      }

      protected override void OnLoaded(EventArgs args)
      {
         try
         {
            base.OnLoaded(args);
            // Checked because OnLoad may have failed and left the field null.
            if (timelineToolsControl != null)
               timelineToolsControl.A(args);
         }
         catch (Exception e)
         {			//added the e.InnerException
            MessageBox.Show(e.Message + "\n" + e.InnerException, "OnLoaded", MessageBoxButtons.OK);
            BF.A(e, "OnLoaded", e.ToString(), "");
         }
      }

      protected override void OnAppWindowClosing(CancelEventArgs args)
      {
         try
         {
            base.OnAppWindowClosing(args);
            if (timelineToolsControl != null)
            {
               // Passes true on application shutdown, while OnClosing passes false when only this
               // window closes.
               timelineToolsControl.A(args, true);
               timelineToolsControl = null; // for the Dispose routine
            }
         }
         catch (Exception e)
         {			//added the e.InnerException
            MessageBox.Show(e.Message + "\n" + e.InnerException, "OnAppWindowClosing", MessageBoxButtons.OK);
            BF.A(e, "OnAppWindowClosing", e.ToString(), "");
         }
      }

      protected override void OnClosing(CancelEventArgs args)
      {
         try
         {
            if (timelineToolsControl != null)
            {
               timelineToolsControl.A(args, false);
               // Removed from Controls before the field is cleared, so the view no longer holds
               // the control once its close handling has run.
               this.Controls.Remove(timelineToolsControl);
               timelineToolsControl = null; // for the Dispose routine
            }
            timelineToolsControl = null;
            base.OnClosing(args);
         }
         catch (Exception e)
         {			//added the e.InnerException
            MessageBox.Show(e.Message + "\n" + e.InnerException, "OnClosing", MessageBoxButtons.OK);
            BF.A(e, "OnClosing", e.ToString(), "");
         }
      }

      protected override void OnAppWindowClosed(EventArgs args)
      {
         try
         {
            base.OnAppWindowClosed(args);
            if (timelineToolsControl != null)
            {
               // Simulate canceled parameter.  Since we no longer have
               // access to the CloseEventArgs though, we no longer know why
               // our window closed.
               timelineToolsControl.A((CancelEventArgs)null, true);
               timelineToolsControl = null;
            }
         }
         catch (Exception e)
         {			//added the e.InnerException
            MessageBox.Show(e.Message + "\n" + e.InnerException, "OnAppWindowClosed", MessageBoxButtons.OK);
            BF.A(e, "OnAppWindowClosed", e.ToString(), "");
         }
      }
   }

   // -------------------------------------------
   //  BeatDetect
   // -------------------------------------------
   public static class BeatDetect
   {
      /// <summary>
      /// The params overloads build the message with String.Format, so ("Error detected opening
      /// Audio file: {0}", code) puts the BASS error code in the text.
      /// </summary>
      public sealed class BeatDetectException : Exception
      {
         public BeatDetectException() { }
         public BeatDetectException(string message) : base(message) { }
         public BeatDetectException(string message, Exception inner) : base(message, inner) { }
         public BeatDetectException(string message, params object[] parms) : base(String.Format(message, parms)) { }
         public BeatDetectException(string message, Exception inner, params object[] parms) : base(String.Format(message, parms), inner) { }
      }

      //Beat detection parameters
      public static float minBPM = 10f;
      /// <summary>
      /// Bounds and pass count are handed as they are to BASS_FX_BPM_BeatSetParameters on every
      /// extraction.
      /// </summary>
      public static float maxBPM = 90f;
      public static float passes = 20f;

      private static string user = "";
      private static string key = "";
      private static string copyLocation = "";
      public static Dictionary<int, string> fileMap = null;

      /// <summary>
      ///  Initialize can be called with an optional name for the bass audio dll
      ///  which will be copied to an alternate location for writing.
      /// </summary>
      /// <param name="Auser"></param>
      /// <param name="Akey"></param>
      /// <param name="Acopyname"></param>
      public static bool Initialize(string Auser, string Akey, string Acopyname)
      {
         bool result = false;
         user = Auser;
         key = Akey;
         copyLocation = Acopyname;  //temporarily stores the AppData location

         try
         {
            if (String.IsNullOrEmpty(user) || String.IsNullOrEmpty(key))
               throw new BeatDetectException("{0}", "A valid license was not provided.");

            // A true result from TG.bit() makes x64 the source subfolder; otherwise x86 is used.
            if (TG.bit())
               copyLocation = copyLocation + @"\x64";
            else
               copyLocation = copyLocation + @"\x86";
            //using files from the AppData location instead of the Vegas installation.
            string[] psourceDLLs = Directory.Exists(copyLocation) ? Directory.GetFiles(copyLocation) : new string[0];
            List<string> lsourceFiles = new List<string>(psourceDLLs);

            //Let's delete them first before starting Bass
            foreach (string sourceFile in lsourceFiles)
            {
               // Old copies are deleted first because File.Copy without the overwrite flag fails
               // when the target already exists; a failed delete or copy is ignored.
               string destinationFile = Acopyname + @"\" + Path.GetFileName(sourceFile);
               try
               {
                  File.Delete(destinationFile);
               }
               catch { }
            }


            //Copy the bass and bass_fx files into the AppData location
            foreach (string sourceFile in lsourceFiles)
            {
               string destinationFile = Acopyname + @"\" + Path.GetFileName(sourceFile);
               try
               {
                  File.Copy(sourceFile, destinationFile);
               }
               catch { }
            }

            //Initialize Bass Library
            BassNet.Registration(user, key);

            //initialize the default device
            if (Bass.BASS_Init(-1, 44100, BASSInit.BASS_DEVICE_DEFAULT, IntPtr.Zero) == false)
            {
               BASSError bassError = Bass.BASS_ErrorGetCode();
               throw new BeatDetectException("Error detected opening Audio file: {0}", bassError);
            }
            result = true;
         }
         catch (Exception e)
         {
            throw e;
         }
         return result;
      }

      /// <summary>
      /// Call this to stop the Bass Library when done.
      /// </summary>
      public static void Free()
      {
         try
         {
            Bass.BASS_Free();
         }
         catch { }
      }

      //Path is required to be set before calling any extract methods
      public static string audioFilePath = "";
      //These values can be set to limit the analysis range.
      public static double analysisStart = 0.0D;   //start analysis - default is 0 = at start
      public static double analysisEnd = 3600.0D;//end analysis - default is 1 hour

      /// <summary>
      /// Filled by OnBeat and cleared at the start of every ExtractRange, so it holds only the
      /// beats of the latest run.
      /// </summary>
      public static List<double> beats = new List<double>();

      /// <summary>
      /// Call this to extract using analysis values from audioFilePath.
      /// </summary>
      public static void Extract()
      {
         if (String.IsNullOrEmpty(audioFilePath))
            throw new BeatDetectException("{0}", "Audio file was not specified.");

         ExtractRange(audioFilePath, analysisStart, analysisEnd);
      }

      /// <summary>
      /// Call this to extract using the analysis range provided
      /// </summary>
      public static void Extract(string filepath)
      {
         ExtractRange(filepath, analysisStart, analysisEnd);
      }

      /// <summary>
      /// Call this to extract the audio beats using a specific analysis range
      /// and file path
      /// </summary>
      public static void ExtractRange(string filepath, double start = 0.0D, double end = 3600.0D)
      {
         // Clearing happens before the stream is opened, so if the file cannot be opened the
         // method returns quietly with an empty list.
         beats.Clear();
         //Create the stream decoding!!
         int bassstream = Bass.BASS_StreamCreateFile(filepath, 0L, 0L, BASSFlag.BASS_STREAM_DECODE);//This is less data to read so its quick

         if (bassstream != 0)
         {
            //Extract the beats which will "populate" the beats member object
            BPMBEATPROC beatprocCB = OnBeat;

            // The same delegate is registered here and passed to BeatDecodeGet, and each beat
            // found calls OnBeat.
            bool pluginonoff = BassFx.BASS_FX_BPM_BeatCallbackSet(bassstream, beatprocCB, IntPtr.Zero);

            //a. Set Parameters
            bool set = BassFx.BASS_FX_BPM_BeatSetParameters(bassstream, minBPM, maxBPM, passes);
            //b.Extract Beats using callback
            bool getresult = BassFx.BASS_FX_BPM_BeatDecodeGet(bassstream, start, end,
                BASSFXBpm.BASS_FX_BPM_DEFAULT,
                beatprocCB, IntPtr.Zero);

            //Free all memory
            bool freeresult1 = BassFx.BASS_FX_BPM_BeatFree(bassstream);
            bool freeresult2 = Bass.BASS_StreamFree(bassstream);

            if (getresult == false)
            {
               throw new BeatDetectException("Error detected during Beat Detection analysis: {0}", Bass.BASS_ErrorGetCode());
            }
         }
      }

      //callback processing - In C#, methods names or pointers ARE NOT garanteed to be the same object being passed around
      //So we have to cache the beats object inside the BeatDetect class and then process the information there.
      private static void OnBeat(int handle, double beatposition, IntPtr user)
      {
         beats.Add(beatposition);
      }
   }

   /// <summary>
   /// Repeats, as constants, the message texts that the code above writes out inline.
   /// </summary>
   internal static class BeatDetectMessages
   {
      public const string A = "Object initialization failed: Could not load Bass Library module";    // error message
      public const string B = "Error detected during Beat Detection analysis: {0}";
      public const string C = "Error detected opening Audio file: {0}";
      public const string D = "Audio file was not specified.";
      public const string E = "A valid license was not provided.";
   }
}
