using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Sony.Vegas;
using TimelineTools;

namespace A
{
    /// <summary>
    /// The user interface for the custom plugin.
    /// </summary>
	public sealed class KG : Form
	{
        public string ara = "";

		private IContainer components;

		private PropertyGrid propertyGrid;

        public TrackEventItemList arb;

        public IXmlItem arc;

        private FormMgr formHelper;

        private UndoBlock undoBlock = new UndoBlock(IH.A(144533));


        /// <summary>
        /// Initializes the class.
        /// </summary>
        public KG()
		{
			this.InitializeComponent();

            // The grid's tool strip is its fourth control in the .NET Framework; Mono places it
            // elsewhere, and there the buttons stay as they are.
            if (this.propertyGrid.Controls[3] is ToolStrip)
            {
                ((ToolStrip)this.propertyGrid.Controls[3]).Items[3].Visible = false;
                ((ToolStrip)this.propertyGrid.Controls[3]).Items[4].Visible = false;
            }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(KG));
			this.propertyGrid = new PropertyGrid();
			base.SuspendLayout();
			this.propertyGrid.Dock = DockStyle.Fill;
			this.propertyGrid.Location = new Point(0, 0);
			this.propertyGrid.Name = IH.A(144010);
			this.propertyGrid.Size = new Size(417, 455);
			this.propertyGrid.TabIndex = 0;
			this.propertyGrid.PropertyValueChanged += this.propertyGrid_PropertyValueChanged;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(417, 455);
			base.Controls.Add(this.propertyGrid);
			this.HelpButton = true;
			this.Icon = ((Icon)componentResourceManager.GetObject(IH.A(1898)));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = IH.A(144037);
			this.Text = IH.A(144074);
			this.HelpButtonClicked += this.KG_HelpButtonClicked;
			base.FormClosing += this.KG_FormClosing;
			base.Load += this.KG_Load;
			this.KeyDown += this.KG_KeyDown;
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Retrieves the selected medias in the environment and makes them available
		/// for edit in the interface.
		/// </summary>
		private void KG_Load(object sender, EventArgs e)
		{
			// The helper is given the track by reference, so this.arc must be set before the form
			// loads.
			this.formHelper = new FormMgr(this, new XmlFormLayoutStore(this, ref this.arc, this.arc.M));
			this.formHelper.Onclose(true, true);

			// The title reads the first item, so it is built only when arb holds at least one item.
			if (this.arb != null && this.arb.Count > 0)
			{
				this.Text = ((this.arb.Count == 1) ? (IH.A(144179) + this.ara + IH.A(144146)) : (IH.A(144117) + this.ara + IH.A(144146)));
				// The first item's media type decides the whole title, so a mixed selection takes the
				// type of its first item.
				this.Text = (this.arb[0].Evnt.IsVideo() ? this.Text.Replace(IH.A(5976), IH.A(144213)) : this.Text.Replace(IH.A(5976), IH.A(144190)));
			}

            try
            {
                if (this.arb != null)
                {
                    List<VideoEventProperties> videoItems = new List<VideoEventProperties>();
                    List<AudioEventProperties> audioItems = new List<AudioEventProperties>();

                    // A selection of one media type gets that type's wrapper; a mixed selection gets
                    // the shared event properties only.
                    if (this.arb.TrueForAll(item => item.Evnt.IsVideo()))
                    {
                        foreach (TrackEventItem item in this.arb)
                        {
                            videoItems.Add(new VideoEventProperties(this, (VideoEvent)item.Evnt));
                        }

                        this.propertyGrid.SelectedObjects = videoItems.ToArray();
                    }
                    else if (this.arb.TrueForAll(item => item.Evnt.IsAudio()))
                    {
                        foreach (TrackEventItem item in this.arb)
                        {
                            audioItems.Add(new AudioEventProperties(this, (AudioEvent)item.Evnt));
                        }

                        this.propertyGrid.SelectedObjects = audioItems.ToArray();
                    }
                    else
                    {
                        List<EventProperties> mixedItems = new List<EventProperties>();
                        foreach (TrackEventItem item in this.arb)
                        {
                            mixedItems.Add(new EventProperties(item.Evnt));
                        }

                        this.propertyGrid.SelectedObjects = mixedItems.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is built but never shown, so a load failure is silent.
                BF.A(ex, IH.A(144236), ex.Message, IH.A(0));
            }
        }

        /// <summary>
        /// Handle the closing of the window.
        /// </summary>
        private void KG_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.formHelper.OnExit();
            // Disposing the undo block ends the block opened when the form was created, so all
            // edits made in the grid form one undo step.
            this.undoBlock.Dispose();
        }

        /// <summary>
        /// Handles the change in the value of one property.
        /// </summary>
        private void propertyGrid_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            BF.ans.E();
        }

        #region Help method

        /// <summary>
        /// Handles the help request.
        /// </summary>
        private void KG_KeyDown(object sender, KeyEventArgs e)
		{
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F1:
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        this.ShowHelp();
                        break;
                }
            }
		}

		/// <summary>
		/// Opens the help.
		/// </summary>
		private void ShowHelp()
		{
			Process.Start(IH.A(144361));
		}

		/// <summary>
		/// Handles the help button of the window.
		/// </summary>
		private void KG_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			this.ShowHelp();
		}

        #endregion
    }
}
