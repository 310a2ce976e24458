/*
 * A fixed dialog whose controls are all built and placed in InitializeComponent, with handlers
 * wired only for the form's own events. On load it gives the form and an XmlFormLayoutStore made
 * from asu to a FormMgr, and on closing it calls that manager's OnExit, so Load must run first.
 * Ctrl+F1 and the title-bar help button both lead to ShowHelp.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.DirectoryServices;
using Sony.Vegas;
using System.Diagnostics;
using A;



namespace TimelineTools {
  public sealed class UG : Form {
    private Button upButton;
    private Button downButton;
    private Button clearButton;
    private Button rulesBrowseButton;
    private FormMgr formHandler;
    #region Fields
    /// <summary>
    /// Passed by ref at load, so the store built there can assign a new value to this field.
    /// </summary>
    public IXmlItem asu;
    #endregion Fields

    private IContainer components;

    private ToolTip toolTip;

    private TextBox sourcePathTextBox;

    private Label sourcePathLabel;

    private Button browseButton;

    private DirectorySearcher directorySearcher;

    private FolderBrowserDialog folderBrowserDialog;

    private ListBox sourceListBox;

    private Label sourceListLabel;

    private GroupBox parsingRulesGroupBox;

    private TextBox sourceTextBox;

    private Label sourceTextLabel;

    private DataGridView rulesGridView;

    #region Constructors
    public UG() {
      this.InitializeComponent();
    }
    #endregion Constructors

    #region Private Methods
    // Form load
    private void UG_Load(Object sender, EventArgs e) {
      // asu must be assigned before the form loads, because M is read from it here.
      this.formHandler = new FormMgr(this, new XmlFormLayoutStore(this, ref this.asu, this.asu.M));
      this.formHandler.Onclose(false, true);
    }

    private void UG_FormClosing(Object sender, FormClosingEventArgs e) {
      // formHandler is set only in Load, so closing before Load would use a null reference.
      this.formHandler.OnExit();
    }

    // Ctrl+F1 - справка
    private void UG_KeyDown(Object sender, KeyEventArgs e) {
      // KeyPreview is on, so Ctrl+F1 is seen by the form even while a child control has focus.
      if (e.Control) {
        // Only F1 is handled; any other Ctrl combination passes through untouched.
        switch (e.KeyCode) {
          case Keys.F1: {
              // Help
              e.Handled = true;
              // Keeps the key from reaching the focused control as a key press.
              e.SuppressKeyPress = true;
              this.ShowHelp();
              break;
            }
        }
      }
    }

    // Открывает справку
    private void ShowHelp() {
      // The help page opens in the default browser through Process.Start.
      Process gul = Process.Start("https://wiki.example/Timeline-Tools.-Прочая-упаковка.-Инструменты-и-настройки");
    }

    /// <summary>
    /// The title-bar help button opens the same page as Ctrl+F1.
    /// </summary>
    private void UG_HelpButtonClicked(Object sender, CancelEventArgs e) {
      this.ShowHelp();
    }
    #endregion Private Methods

    #region Component Designer
    /// <summary>
    /// The tooltip is the only item created in components; the child controls added to Controls are
    /// disposed by the base form.
    /// </summary>
    protected override void Dispose(Boolean disposing) {
      if (disposing) {
        if (this.components != null) {
          this.components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended while controls are configured and resumed at the end, so it is computed
    /// once, after all sizes and positions are set.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(UG));
      this.toolTip = new ToolTip(this.components);
      this.sourcePathTextBox = new TextBox();
      this.browseButton = new Button();
      this.upButton = new Button();
      this.downButton = new Button();
      this.clearButton = new Button();
      this.rulesBrowseButton = new Button();
      this.sourcePathLabel = new Label();
      this.directorySearcher = new DirectorySearcher();
      this.folderBrowserDialog = new FolderBrowserDialog();
      this.sourceListBox = new ListBox();
      this.sourceListLabel = new Label();
      this.parsingRulesGroupBox = new GroupBox();
      this.sourceTextBox = new TextBox();
      this.sourceTextLabel = new Label();
      this.rulesGridView = new DataGridView();
      this.parsingRulesGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.rulesGridView)).BeginInit();
      this.SuspendLayout();
      // 
      // sourcePathTextBox
      // 
      this.sourcePathTextBox.Location = new System.Drawing.Point(8, 21);
      this.sourcePathTextBox.Name = "Quick";
      this.sourcePathTextBox.Size = new System.Drawing.Size(455, 21);
      this.sourcePathTextBox.TabIndex = 0;
      this.toolTip.SetToolTip(this.sourcePathTextBox, "General location and full paths where the project elements");
      // 
      // browseButton
      // 
      this.browseButton.Font = new System.Drawing.Font("Times New Roman", 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.browseButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.browseButton.Location = new System.Drawing.Point(471, 21);
      this.browseButton.Name = "AsyV";
      this.browseButton.Size = new System.Drawing.Size(39, 21);
      this.browseButton.TabIndex = 2;
      this.browseButton.Text = ">";
      this.toolTip.SetToolTip(this.browseButton, "Browse to the folder where the project is hosted.");
      this.browseButton.UseVisualStyleBackColor = true;
      // 
      // upButton
      // 
      this.upButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.upButton.Location = new System.Drawing.Point(459, 68);
      this.upButton.Name = "Quick1";
      this.upButton.Size = new System.Drawing.Size(53, 21);
      this.upButton.TabIndex = 4;
      this.upButton.Text = "----";
      this.toolTip.SetToolTip(this.upButton, "Up");
      this.upButton.UseVisualStyleBackColor = true;
      // 
      // downButton
      // 
      this.downButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.downButton.Location = new System.Drawing.Point(459, 95);
      this.downButton.Name = "FileSystemWatcher1";
      this.downButton.Size = new System.Drawing.Size(53, 21);
      this.downButton.TabIndex = 5;
      this.downButton.Text = "-1--------1";
      this.toolTip.SetToolTip(this.downButton, "Down");
      this.downButton.UseVisualStyleBackColor = true;
      // 
      // clearButton
      // 
      this.clearButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.clearButton.Location = new System.Drawing.Point(459, 139);
      this.clearButton.Name = "GroupBox1";
      this.clearButton.Size = new System.Drawing.Size(53, 21);
      this.clearButton.TabIndex = 6;
      this.clearButton.Text = "Clear";
      this.toolTip.SetToolTip(this.clearButton, "Clear the list");
      this.clearButton.UseVisualStyleBackColor = true;
      // 
      // rulesBrowseButton
      // 
      this.rulesBrowseButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.rulesBrowseButton.Font = new System.Drawing.Font("Times New Roman", 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.rulesBrowseButton.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("Quick1.Image")));
      this.rulesBrowseButton.Location = new System.Drawing.Point(470, 11);
      this.rulesBrowseButton.Name = "Quick";
      this.rulesBrowseButton.Size = new System.Drawing.Size(32, 23);
      this.rulesBrowseButton.TabIndex = 3;
      this.toolTip.SetToolTip(this.rulesBrowseButton, "Browse to the folder where the project is hosted.");
      this.rulesBrowseButton.UseVisualStyleBackColor = true;
      // 
      // sourcePathLabel
      // 
      this.sourcePathLabel.AutoSize = true;
      this.sourcePathLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.sourcePathLabel.Location = new System.Drawing.Point(7, 5);
      this.sourcePathLabel.Name = "Label2";
      this.sourcePathLabel.Size = new System.Drawing.Size(123, 13);
      this.sourcePathLabel.TabIndex = 1;
      this.sourcePathLabel.Text = "Message source path";
      // 
      // directorySearcher
      // 
      this.directorySearcher.ClientTimeout = System.TimeSpan.Parse("-00:00:00.0000001");
      this.directorySearcher.ServerPageTimeLimit = System.TimeSpan.Parse("-00:00:00.0000001");
      this.directorySearcher.ServerTimeLimit = System.TimeSpan.Parse("-00:00:00.0000001");
      // 
      // sourceListBox
      // 
      this.sourceListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.sourceListBox.FormattingEnabled = true;
      this.sourceListBox.Location = new System.Drawing.Point(8, 65);
      this.sourceListBox.Name = "lst1l";
      this.sourceListBox.Size = new System.Drawing.Size(444, 95);
      this.sourceListBox.TabIndex = 3;
      // 
      // sourceListLabel
      // 
      this.sourceListLabel.AutoSize = true;
      this.sourceListLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.sourceListLabel.Location = new System.Drawing.Point(7, 48);
      this.sourceListLabel.Name = "Lb1";
      this.sourceListLabel.Size = new System.Drawing.Size(80, 13);
      this.sourceListLabel.TabIndex = 7;
      this.sourceListLabel.Text = "Source list";
      // 
      // parsingRulesGroupBox
      // 
      this.parsingRulesGroupBox.Controls.Add(this.rulesBrowseButton);
      this.parsingRulesGroupBox.Controls.Add(this.sourceTextBox);
      this.parsingRulesGroupBox.Controls.Add(this.sourceTextLabel);
      this.parsingRulesGroupBox.Controls.Add(this.rulesGridView);
      this.parsingRulesGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.parsingRulesGroupBox.Location = new System.Drawing.Point(5, 175);
      this.parsingRulesGroupBox.Name = "txt";
      this.parsingRulesGroupBox.Size = new System.Drawing.Size(509, 284);
      this.parsingRulesGroupBox.TabIndex = 8;
      this.parsingRulesGroupBox.TabStop = false;
      this.parsingRulesGroupBox.Text = "Rules of parsing";
      // 
      // sourceTextBox
      // 
      this.sourceTextBox.Location = new System.Drawing.Point(189, 11);
      this.sourceTextBox.Name = "Quick211";
      this.sourceTextBox.Size = new System.Drawing.Size(274, 21);
      this.sourceTextBox.TabIndex = 2;
      // 
      // sourceTextLabel
      // 
      this.sourceTextLabel.AutoSize = true;
      this.sourceTextLabel.Location = new System.Drawing.Point(6, 16);
      this.sourceTextLabel.Name = "Lb";
      this.sourceTextLabel.Size = new System.Drawing.Size(178, 13);
      this.sourceTextLabel.TabIndex = 1;
      this.sourceTextLabel.Text = "What's written in the source code";
      // 
      // rulesGridView
      // 
      this.rulesGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.rulesGridView.Location = new System.Drawing.Point(6, 38);
      this.rulesGridView.Name = "DataGridView1";
      this.rulesGridView.Size = new System.Drawing.Size(495, 210);
      this.rulesGridView.TabIndex = 0;
      // 
      // UG
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(522, 488);
      this.Controls.Add(this.parsingRulesGroupBox);
      this.Controls.Add(this.sourceListLabel);
      this.Controls.Add(this.clearButton);
      this.Controls.Add(this.downButton);
      this.Controls.Add(this.upButton);
      this.Controls.Add(this.sourceListBox);
      this.Controls.Add(this.browseButton);
      this.Controls.Add(this.sourcePathLabel);
      this.Controls.Add(this.sourcePathTextBox);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.HelpButton = true;
      this.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Form1";
      this.Text = "Fixed window";
      this.toolTip.SetToolTip(this, "Windows title");
      this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.UG_HelpButtonClicked);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UG_FormClosing);
      this.Load += new System.EventHandler(this.UG_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UG_KeyDown);
      this.parsingRulesGroupBox.ResumeLayout(false);
      this.parsingRulesGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.rulesGridView)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion Component Designer
  }
}
