/*
 * Dialog that edits one external tool. On load it centers itself on aty, copies A into the fields,
 * then clears A. OK builds a fresh tool from the trimmed fields into A, and Cancel leaves A null.
 * Both buttons hide the form rather than close it, and the caller reads A once ShowDialog returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TimelineTools;

namespace A
{
    /// <summary>
    /// Edits one external tool. A is the tool shown on opening; after the dialog it holds a new
    /// tool when OK was pressed and null otherwise.
    /// </summary>
    public sealed class ExternalToolDialog : Form
    {
        /// <summary>
        /// Passed with the form to TG.centeringForm on load, so set it before the dialog is shown.
        /// </summary>
        public Control aty;

        public ExternalTool A;

        private IContainer components;
        private Label titleLabel;
        private TextBox titleTextBox;
        private Label pathLabel;
        private TextBox pathTextBox;
        private Button browseButton;
        private CheckBox videoToolCheckBox;
        private CheckBox multiFileInputCheckBox;
        private CheckBox keystrokeEditorCheckBox;
        private Button okButton;
        private Button cancelButton;

        public ExternalToolDialog()
        {
            InitializeComponent();
        }

        private void VG_Load(object sender, EventArgs e)
        {
            TG.centeringForm(aty, this);
            if (A != null)
            {
                titleTextBox.Text = A.Title;
                pathTextBox.Text = A.Path;
                videoToolCheckBox.Checked = A.VideoTool;
                multiFileInputCheckBox.Checked = A.MultiFileInput;
                keystrokeEditorCheckBox.Checked = A.KeystrokeEditor;
            }
            // Only OK gives A a value again, so closing the dialog any other way returns null.
            A = null;
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // Starts the file picker at the current path; CheckFileExists makes the picker
                // accept only a file that exists.
                dialog.FileName = pathTextBox.Text.Trim();
                dialog.CheckFileExists = true;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    pathTextBox.Text = dialog.FileName;
                }
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // A new object is built rather than the incoming tool being edited, so the object the
            // caller passed in is left unchanged.
            A = new ExternalTool(titleTextBox.Text.Trim(), pathTextBox.Text.Trim(), videoToolCheckBox.Checked, multiFileInputCheckBox.Checked, keystrokeEditorCheckBox.Checked);
            DialogResult = DialogResult.OK;
            Hide();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Clears A again, though Load already did, so Cancel always yields null.
            A = null;
            DialogResult = DialogResult.Cancel;
            Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            titleLabel = new Label();
            titleTextBox = new TextBox();
            pathLabel = new Label();
            pathTextBox = new TextBox();
            browseButton = new Button();
            videoToolCheckBox = new CheckBox();
            multiFileInputCheckBox = new CheckBox();
            keystrokeEditorCheckBox = new CheckBox();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            titleLabel.AutoSize = true;
            titleLabel.Location = new Point(9, 9);
            titleLabel.Name = "titleLabel";
            titleLabel.TabIndex = 0;
            titleLabel.Text = "Title";
            titleTextBox.Location = new Point(12, 25);
            titleTextBox.Name = "titleTextBox";
            titleTextBox.Size = new Size(330, 20);
            titleTextBox.TabIndex = 1;
            pathLabel.AutoSize = true;
            pathLabel.Location = new Point(9, 52);
            pathLabel.Name = "pathLabel";
            pathLabel.TabIndex = 2;
            pathLabel.Text = "Path";
            pathTextBox.Location = new Point(12, 68);
            pathTextBox.Name = "pathTextBox";
            pathTextBox.Size = new Size(295, 20);
            pathTextBox.TabIndex = 3;
            browseButton.Location = new Point(313, 66);
            browseButton.Name = "browseButton";
            browseButton.Size = new Size(29, 23);
            browseButton.TabIndex = 4;
            browseButton.Text = "...";
            browseButton.UseVisualStyleBackColor = true;
            browseButton.Click += new EventHandler(BrowseButton_Click);
            videoToolCheckBox.AutoSize = true;
            videoToolCheckBox.Location = new Point(12, 98);
            videoToolCheckBox.Name = "videoToolCheckBox";
            videoToolCheckBox.TabIndex = 5;
            videoToolCheckBox.Text = "Video";
            videoToolCheckBox.UseVisualStyleBackColor = true;
            multiFileInputCheckBox.AutoSize = true;
            multiFileInputCheckBox.Location = new Point(12, 121);
            multiFileInputCheckBox.Name = "multiFileInputCheckBox";
            multiFileInputCheckBox.TabIndex = 6;
            multiFileInputCheckBox.Text = "Several files";
            multiFileInputCheckBox.UseVisualStyleBackColor = true;
            keystrokeEditorCheckBox.AutoSize = true;
            keystrokeEditorCheckBox.Location = new Point(12, 144);
            keystrokeEditorCheckBox.Name = "keystrokeEditorCheckBox";
            keystrokeEditorCheckBox.TabIndex = 7;
            keystrokeEditorCheckBox.Text = "Ctrl+Alt+X";
            keystrokeEditorCheckBox.UseVisualStyleBackColor = true;
            okButton.Location = new Point(186, 172);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 8;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(OkButton_Click);
            cancelButton.Location = new Point(267, 172);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 9;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new EventHandler(CancelButton_Click);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(354, 207);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(keystrokeEditorCheckBox);
            Controls.Add(multiFileInputCheckBox);
            Controls.Add(videoToolCheckBox);
            Controls.Add(browseButton);
            Controls.Add(pathTextBox);
            Controls.Add(pathLabel);
            Controls.Add(titleTextBox);
            Controls.Add(titleLabel);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "VG";
            StartPosition = FormStartPosition.Manual;
            Load += new EventHandler(VG_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
