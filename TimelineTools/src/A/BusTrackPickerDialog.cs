/*
 * Lets the user choose one project track of the same media type as bus n, for a caller that sets o
 * and n before showing the form and reads p and q afterwards. On load the form hands its layout to
 * a FormMgr backed by o, takes the bus name as its title and lists the matching tracks, selecting
 * the first. OK stores the chosen track in p and Cancel clears it; both set q and hide the form
 * instead of closing it, so OnExit runs only on a real close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sony.Vegas;

namespace A
{
    /// <summary>
    /// Picks the track whose events a bus envelope's points select: n is the bus, p the chosen
    /// track and q how the dialog was left.
    /// </summary>
    public sealed class BusTrackPickerDialog : Form
    {
        public IXmlItem o;

        public BusTrack n;

        public Track p;

        public DialogResult q = DialogResult.Cancel;

        private FormMgr formHelper;

        private IContainer components;
        private ComboBox trackComboBox;
        private Button okButton;
        private Button cancelButton;

        public BusTrackPickerDialog()
        {
            InitializeComponent();
        }

        private void E_Load(object sender, EventArgs e)
        {
            // o must be assigned before the form loads, since it is passed by ref and its M member
            // is read here.
            formHelper = new FormMgr(this, new XmlFormLayoutStore(this, ref o, o.M));
            formHelper.Onclose(false, true);
            Text = n.Name;
            // Only tracks of the bus's own media type are offered.
            foreach (Track track in BF.ano.Project.Tracks)
            {
                if (track.MediaType == n.MediaType)
                {
                    trackComboBox.Items.Add(new TrackItem(track));
                }
            }
            trackComboBox.DisplayMember = "DisplayText";
            if (trackComboBox.Items.Count > 0)
            {
                trackComboBox.SelectedIndex = 0;
            }
            // With no matching track there is no selection to return, so OK stays disabled.
            okButton.Enabled = trackComboBox.Items.Count > 0;
        }

        private void E_FormClosing(object sender, FormClosingEventArgs e)
        {
            formHelper.OnExit();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            p = ((TrackItem)trackComboBox.SelectedItem).track;
            q = DialogResult.OK;
            DialogResult = DialogResult.OK;
            Hide();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            p = null;
            q = DialogResult.Cancel;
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
            trackComboBox = new ComboBox();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            trackComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            trackComboBox.FormattingEnabled = true;
            trackComboBox.Location = new Point(12, 12);
            trackComboBox.Name = "trackComboBox";
            trackComboBox.Size = new Size(249, 21);
            trackComboBox.TabIndex = 0;
            okButton.Location = new Point(105, 45);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(OkButton_Click);
            cancelButton.Location = new Point(186, 45);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new EventHandler(CancelButton_Click);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(273, 80);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(trackComboBox);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "E";
            StartPosition = FormStartPosition.CenterParent;
            FormClosing += new FormClosingEventHandler(E_FormClosing);
            Load += new EventHandler(E_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
