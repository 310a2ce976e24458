/*
 * Asks for a step and a first index. OK copies the two spinner values into avo and avp, sets
 * DialogResult and hides the form, so the caller reads the fields after it returns; Cancel only
 * sets the result. Load picks the title from avn, so avn must be set before the form is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// Asks how the marker (avn) or region list is thinned: avo is the step and avp the index of
    /// the first item, both read after OK.
    /// </summary>
    public sealed class SelectEveryNthDialog : Form
    {
        public bool avn;

        public int avo;

        /// <summary>
        /// Stays -1, and avo stays 0, unless OK is clicked.
        /// </summary>
        public int avp = -1;

        private IContainer components;
        private Label stepLabel;
        /// <summary>
        /// Both spinners run from the default minimum of 0 up to 100000.
        /// </summary>
        private NumericUpDown stepUpDown;
        private Label firstLabel;
        private NumericUpDown firstUpDown;
        private Button okButton;
        private Button cancelButton;

        public SelectEveryNthDialog()
        {
            InitializeComponent();
        }

        private void ZG_Load(object sender, EventArgs e)
        {
            Text = avn ? "Markers" : "Regions";
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            avo = (int)stepUpDown.Value;
            avp = (int)firstUpDown.Value;
            DialogResult = DialogResult.OK;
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
            stepLabel = new Label();
            stepUpDown = new NumericUpDown();
            firstLabel = new Label();
            firstUpDown = new NumericUpDown();
            okButton = new Button();
            cancelButton = new Button();
            ((ISupportInitialize)stepUpDown).BeginInit();
            ((ISupportInitialize)firstUpDown).BeginInit();
            SuspendLayout();
            stepLabel.AutoSize = true;
            stepLabel.Location = new Point(9, 14);
            stepLabel.Name = "stepLabel";
            stepLabel.TabIndex = 0;
            stepLabel.Text = "Step";
            stepUpDown.Location = new Point(80, 12);
            stepUpDown.Maximum = 100000;
            stepUpDown.Name = "stepUpDown";
            stepUpDown.Size = new Size(80, 20);
            stepUpDown.TabIndex = 1;
            firstLabel.AutoSize = true;
            firstLabel.Location = new Point(9, 40);
            firstLabel.Name = "firstLabel";
            firstLabel.TabIndex = 2;
            firstLabel.Text = "First";
            firstUpDown.Location = new Point(80, 38);
            firstUpDown.Maximum = 100000;
            firstUpDown.Name = "firstUpDown";
            firstUpDown.Size = new Size(80, 20);
            firstUpDown.TabIndex = 3;
            okButton.Location = new Point(12, 70);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 4;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(OkButton_Click);
            cancelButton.Location = new Point(93, 70);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 5;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new EventHandler(CancelButton_Click);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(180, 105);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(firstUpDown);
            Controls.Add(firstLabel);
            Controls.Add(stepUpDown);
            Controls.Add(stepLabel);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ZG";
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(ZG_Load);
            ((ISupportInitialize)stepUpDown).EndInit();
            ((ISupportInitialize)firstUpDown).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
