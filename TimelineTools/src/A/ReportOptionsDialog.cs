/*
 * Lets the user pick one of two report kinds and an RTF output path, passing both in and out
 * through public fields. The caller sets ad, af and ag before showing the form. Load copies af and
 * ag into the controls, OK copies them back, and both OK and Cancel set DialogResult and hide the
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// Chooses the project report and the file it is written to: af true asks for the list of
    /// plug-ins, false for the report of every track's effects; ag is the RTF path.
    /// </summary>
    public sealed class ReportOptionsDialog : Form
    {
        public IXmlItem ad;

        public bool af;

        public string ag = "";

        private FormMgr formHelper;

        private IContainer components;
        private RadioButton plugInListRadioButton;
        private RadioButton effectsReportRadioButton;
        private TextBox pathTextBox;
        private Button browseButton;
        private Button okButton;
        private Button cancelButton;

        public ReportOptionsDialog()
        {
            InitializeComponent();
        }

        private void G_Load(object sender, EventArgs e)
        {
            // ad must be assigned before the form loads, since ad.M is read here.
            formHelper = new FormMgr(this, new XmlFormLayoutStore(this, ref ad, ad.M));
            formHelper.Onclose(false, true);
            // Both buttons are set from af, so exactly one starts checked.
            plugInListRadioButton.Checked = af;
            effectsReportRadioButton.Checked = !af;
            pathTextBox.Text = ag;
        }

        private void G_FormClosing(object sender, FormClosingEventArgs e)
        {
            formHelper.OnExit();
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.DefaultExt = "rtf";
                dialog.Filter = "*.rtf|*.rtf";
                dialog.AddExtension = true;
                // With DefaultExt and AddExtension set, a typed name of "report" comes back as
                // "report.rtf".
                dialog.FileName = pathTextBox.Text.Trim();
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    pathTextBox.Text = dialog.FileName;
                }
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            af = plugInListRadioButton.Checked;
            // On Cancel this line is skipped, so af and ag keep the caller's values.
            ag = pathTextBox.Text.Trim();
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
            plugInListRadioButton = new RadioButton();
            effectsReportRadioButton = new RadioButton();
            pathTextBox = new TextBox();
            browseButton = new Button();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            plugInListRadioButton.AutoSize = true;
            plugInListRadioButton.Location = new Point(12, 12);
            plugInListRadioButton.Name = "plugInListRadioButton";
            plugInListRadioButton.TabIndex = 0;
            plugInListRadioButton.Text = "Plug-ins";
            plugInListRadioButton.UseVisualStyleBackColor = true;
            effectsReportRadioButton.AutoSize = true;
            effectsReportRadioButton.Location = new Point(12, 35);
            effectsReportRadioButton.Name = "effectsReportRadioButton";
            effectsReportRadioButton.TabIndex = 1;
            effectsReportRadioButton.Text = "Tracks and effects";
            effectsReportRadioButton.UseVisualStyleBackColor = true;
            pathTextBox.Location = new Point(12, 64);
            pathTextBox.Name = "pathTextBox";
            pathTextBox.Size = new Size(295, 20);
            pathTextBox.TabIndex = 2;
            browseButton.Location = new Point(313, 62);
            browseButton.Name = "browseButton";
            browseButton.Size = new Size(29, 23);
            browseButton.TabIndex = 3;
            browseButton.Text = "...";
            browseButton.UseVisualStyleBackColor = true;
            browseButton.Click += new EventHandler(BrowseButton_Click);
            okButton.Location = new Point(186, 96);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 4;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(OkButton_Click);
            cancelButton.Location = new Point(267, 96);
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
            ClientSize = new Size(354, 131);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(browseButton);
            Controls.Add(pathTextBox);
            Controls.Add(effectsReportRadioButton);
            Controls.Add(plugInListRadioButton);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "G";
            StartPosition = FormStartPosition.CenterParent;
            FormClosing += new FormClosingEventHandler(G_FormClosing);
            Load += new EventHandler(G_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
