/*
 * Lets the user edit a multiline note. Load builds the layout helper from av and copies at into
 * the text box. OK copies the text back into at, while Cancel leaves at as it was; both hide the
 * form. The caller sets av and at first, then reads DialogResult and at.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// Edits an event's note: at holds the text on opening and, after OK, the edited text.
    /// </summary>
    public sealed class EventNoteDialog : Form
    {
        /// <summary>
        /// Must be set before the form loads, since H_Load reads av.M.
        /// </summary>
        public IXmlItem av;

        public string at = "";

        private FormMgr formHelper;

        private IContainer components;
        private TextBox noteTextBox;
        private Button okButton;
        private Button cancelButton;

        public EventNoteDialog()
        {
            InitializeComponent();
        }

        private void H_Load(object sender, EventArgs e)
        {
            formHelper = new FormMgr(this, new XmlFormLayoutStore(this, ref av, av.M));
            formHelper.Onclose(true, true);
            noteTextBox.Text = at;
        }

        private void H_FormClosing(object sender, FormClosingEventArgs e)
        {
            formHelper.OnExit();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            at = noteTextBox.Text;
            DialogResult = DialogResult.OK;
            // Hiding does not dispose the form, so the caller can still read at.
            Hide();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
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
            noteTextBox = new TextBox();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            noteTextBox.AcceptsReturn = true;
            noteTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            noteTextBox.Location = new Point(12, 12);
            noteTextBox.Multiline = true;
            noteTextBox.Name = "noteTextBox";
            noteTextBox.ScrollBars = ScrollBars.Vertical;
            noteTextBox.Size = new Size(330, 120);
            noteTextBox.TabIndex = 0;
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.Location = new Point(186, 142);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(OkButton_Click);
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelButton.Location = new Point(267, 142);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new EventHandler(CancelButton_Click);
            CancelButton = cancelButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(354, 177);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(noteTextBox);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "H";
            StartPosition = FormStartPosition.CenterParent;
            FormClosing += new FormClosingEventHandler(H_FormClosing);
            Load += new EventHandler(H_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
