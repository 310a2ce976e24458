/*
 * Lets the user choose one envelope on a project track or bus track and, on OK, builds an
 * EnvelopePlateau for each entry in the events list, passing the valid ones to an
 * EnvelopePlateauList. The caller fills the public fields (events, ownerControl, settings and the
 * option defaults) before showing the form. Form_Load copies those fields into the controls, and
 * OK copies them back. Choosing a track refills the envelope list, which enables the name and
 * duration boxes. The work runs inside status-text, undo and wait-cursor scopes, and the form then
 * hides instead of closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using Sony.Vegas;
using TimelineTools;

namespace A {
	public sealed class EnvelopeLevelDialog : Form {

        /// <summary>
        /// Walked in order by doTheJob, one EnvelopePlateau per entry; when empty, no plateau is
        /// built but the list's A() still runs.
        /// </summary>
        public TrackEventItemList events;
        public Control ownerControl;
        public IXmlItem settings;

        /// <summary>
        /// Created in Form_Load from settings, which must therefore be set before the form loads;
        /// Form_FormClosing calls it again.
        /// </summary>
        FormMgr windowKeeper;

        /// <summary>
        /// Shown in tbEventDuration on load and overwritten only when OK parses the box as a whole
        /// number.
        /// </summary>
        public int eventDuration;
        /// <summary>
        /// Text of the last chosen track and envelope; when empty, the first list item stays
        /// selected.
        /// </summary>
        public String lastTrack = "";
        public String lastEnvelope = "";

        public String eventName = Resources.V;
        /// <summary>
        /// Each flag seeds a checkbox on load; forceEvent and keepTimeSel are written back on every
        /// click, while the others are read back only on OK.
        /// </summary>
        public bool autoLang;
        public bool ec160;
        public bool forceEvent;
        public bool keepTimeSel;
        public bool ecWhole;

        IContainer components;
        ComboBox cbTracksMaster;
        Label lblTrack;
        Label lblEnvelope;
        ComboBox cbEnvelopes;
        Button btnOk;
        Button btnCancel;
        ToolTip toolTip;
        CheckBox cbAutoLang;
        Label lblInfo;
        TextBox tbEventName;
        Label lblEnvName;
        Label lblDuration;
        TextBox tbEventDuration;
        CheckBox cbKeepTimeSel;
        CheckBox cbForceEvent;
        CheckBox cbEC160;
        CheckBox cbECWhole;
        Button btnHelp;

        public EnvelopeLevelDialog() {
			InitializeComponent();
            events = new TrackEventItemList();
        }

		/// <summary>
		/// LoadProj runs first, so the selection it makes triggers LoadEnvelopes before the saved
		/// option values are put into the controls.
		/// </summary>
		void Form_Load(object sender, EventArgs e) {
			LoadProj();

            tbEventName.Text = eventName;
            tbEventDuration.Text = eventDuration.ToString();
            cbAutoLang.Checked = autoLang;
            cbECWhole.Checked = ecWhole;
            cbEC160.Checked = ec160;
            cbKeepTimeSel.Checked = keepTimeSel;
            cbForceEvent.Checked = forceEvent;

            windowKeeper = new FormMgr(this, new XmlFormLayoutStore(this, ref settings, settings.M));
			windowKeeper.Onclose(false, false);

			TG.centeringForm(ownerControl, this);

			// The notice is raised from a timer, so it runs after Load returns, and only when no
			// track has any envelope.
			Timer tm = new Timer {Interval = 200};
			tm.Tick += InfoMsg;
			if (this.cbTracksMaster.Items.Count == 0)
				tm.Enabled = true;
        }

		/// <summary>
		/// The timer is disabled before the message box opens, so the notice appears once.
		/// </summary>
		void InfoMsg(object sender, EventArgs e) {
			Timer t = (Timer)sender;
            t.Enabled = false;

            MessageBox.Show(this,
                Resources.V_
                , Resources.V__, MessageBoxButtons.OK, MessageBoxIcon.Information
                );
        }

		/// <summary>
		/// Only tracks with at least one envelope are listed, regular tracks ahead of bus tracks,
		/// and the text boxes stay disabled until LoadEnvelopes finds an envelope.
		/// </summary>
		void LoadProj() {

			tbEventName.Enabled = false;
			tbEventDuration.Enabled = false;
			cbTracksMaster.Items.Clear();
			foreach (Track t in BF.ano.Project.Tracks) {
				if (t.Envelopes.Count > 0) {
					cbTracksMaster.Items.Add(new TrackItem(t));
				}
			}
			foreach (BusTrack t in BF.ano.Project.BusTracks) {
				if (t.Envelopes.Count > 0) {
					if (t.Envelopes.Count > 0)
						cbTracksMaster.Items.Add(new BusTrackItem(t));
				}
			}
			if (cbTracksMaster.Items.Count > 0) {
				cbTracksMaster.DisplayMember = "DisplayText";
				// Setting the index raises SelectedIndexChanged, which fills the envelope list;
				// assigning lastTrack afterwards can only select an item whose display text
				// matches.
				cbTracksMaster.SelectedIndex = 0;
				if (this.lastTrack.Length > 0) {
					cbTracksMaster.Text = lastTrack;
				}
			}
        }

        /// <summary>
        /// On audio tracks only Volume, Pan and Fader envelopes are listed, while on video tracks
        /// every envelope is listed; for example, an audio track with Volume and one other type
        /// lists Volume alone.
        /// </summary>
        void LoadEnvelopes() {

			tbEventName.Enabled = false;
			tbEventDuration.Enabled = false;

            BusTrack busTr = null;
            Track tr = null;
            // BusTrackItem is tested first because the cast in doTheJob treats every item as TrackItem, which
            // suggests BusTrackItem derives from TrackItem; reordering the checks would send bus tracks down the
            // track branch.
            if (cbTracksMaster.SelectedItem is BusTrackItem) {
                busTr = ((BusTrackItem)cbTracksMaster.SelectedItem).bustrack;
                cbEnvelopes.Items.Clear();
                foreach (Envelope env in busTr.Envelopes) {
                    switch (busTr.MediaType) {
                        case MediaType.Audio:
                            switch (env.Type) {
                                case EnvelopeType.Volume:
                                case EnvelopeType.Pan:
                                case EnvelopeType.Fader:
                                    cbEnvelopes.Items.Add(new EnvelopeListItem(env, null, true));
                                    break;
                            }
                            break;
                        case MediaType.Video:
                            cbEnvelopes.Items.Add(new EnvelopeListItem(env, null, true));
                            break;
                    }
                }
            } else if (cbTracksMaster.SelectedItem is TrackItem) {
                tr = ((TrackItem)cbTracksMaster.SelectedItem).track;
                cbEnvelopes.Items.Clear();
                foreach (Envelope env in tr.Envelopes) {
                    switch (tr.MediaType) {
                        case MediaType.Audio:
                            switch (env.Type) {
                                case EnvelopeType.Volume:
                                case EnvelopeType.Pan:
                                case EnvelopeType.Fader:
                                    cbEnvelopes.Items.Add(new EnvelopeListItem(env, null, true));
                                    break;
                            }
                            break;
                        case MediaType.Video:
                            cbEnvelopes.Items.Add(new EnvelopeListItem(env, null, true));
                            break;
                    }
                }
            }

            // The name and duration boxes are enabled only when at least one envelope was listed;
            // setting the index also updates lblEnvName through cbEnvelopes_SelectedIndexChanged.
            if (cbEnvelopes.Items.Count > 0) {
				tbEventName.Enabled = true;
				tbEventDuration.Enabled = true;

                cbEnvelopes.DisplayMember = "DisplayText";
                cbEnvelopes.SelectedIndex = 0;
                if (this.lastEnvelope.Length > 0) {
                    cbEnvelopes.Text = lastEnvelope;
                }
            }
        }

		void cbTracksMaster_SelectedIndexChanged(object sender, EventArgs e) {
            LoadEnvelopes();

        }

        void btnOk_Click(object sender, EventArgs e) {

            // The name, the flags and the last selections are saved before the duration is
            // checked, so they survive a rejected entry.
            eventName = tbEventName.Text;
            autoLang = this.cbAutoLang.Checked;
            ec160 = this.cbEC160.Checked;
			ecWhole = this.cbECWhole.Checked;


			lastTrack = cbTracksMaster.Text;
            lastEnvelope = cbEnvelopes.Text;

            // Empty or non-numeric text is reported before the undo block opens, so nothing is
            // changed on the timeline. NumberStyles.Number accepts thousands separators, so
            // "1,200" reads as 1200.
            int duration;
            if (!Int32.TryParse(tbEventDuration.Text, System.Globalization.NumberStyles.Number,
                    System.Globalization.CultureInfo.CurrentCulture, out duration)) {
                MessageBox.Show(this, "Please enter a whole number for the duration.", Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbEventDuration.Focus();
                tbEventDuration.SelectAll();
                return;
            }
            eventDuration = duration;
            DialogResult = DialogResult.OK;

            // The StatusTextScope encloses the undo block, so all markers or events created inside are
            // undone by one step.
            using(new StatusTextScope(BF.ans, Resources.__)) {
                using (new UndoBlock(Resources.___)) {

					using(WaitCursorScope p = new WaitCursorScope()) {

						doTheJob();

					}

				}
            }
            // The form is hidden only after the scopes have closed, so the wait cursor and status
            // text are cleared first.
            this.Hide();

		}

		/// <summary>
		/// When no track or no envelope is selected, the method returns without creating anything;
		/// any exception is reported through BF.A and is not rethrown, so the undo block in
		/// btnOk_Click still closes.
		/// </summary>
		void doTheJob() {

			BusTrack bt = null;
			Track tr = null;

			EnvelopePlateauList _lt = new EnvelopePlateauList();
			try {
				TrackItem re = (TrackItem)cbTracksMaster.SelectedItem;

				if (re is BusTrackItem)
					bt = ((BusTrackItem)re).bustrack;
				else if (re != null)
					tr = re.track;

				EnvelopeListItem which = (EnvelopeListItem)cbEnvelopes.SelectedItem;
				if ((bt == null && tr == null) || which == null)
					return;


				// idx holds the previous event's Index; for the first event it is set to that
				// event's own Index, so idx + 1 == Index is false there.
				int idx = -1;
				for (int i = 0; i < this.events.Count; i++) {
					TrackEventItem eh = this.events[i];
					if (idx == -1)
						idx = eh.Evnt.Index;

					// The ec160 argument is true only for an event that directly follows the
					// previous one; with indices 3, 4 and 6 it is false, true and false.
					EnvelopePlateau pe = new EnvelopePlateau(re, eh.Evnt, this.eventName, which.envelope, this.autoLang,
						this.forceEvent, this.keepTimeSel, this.eventDuration, this.ec160 ? idx + 1 == eh.Evnt.Index : false, this.ecWhole);
					if (pe.IsValid) {
						_lt.Add(pe);
					}
					idx = eh.Evnt.Index;
				}
				// A() runs once, after the loop, and only on plateaus whose IsValid was true.
				_lt.A();

			} catch (Exception e) {
				BF.A(e, Resources._, e.Message, "");
			}
		}

		/// <summary>
		/// Hiding leaves the form and its fields in place for the caller to read.
		/// </summary>
		void btnCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
			Hide();
		}
		
		/// <summary>
		/// Returns the Y of the last point lying strictly before time, or the first point's Y if
		/// none does; with points at 0 s=1.0, 2 s=0.5 and 4 s=0.2, time 3 s gives 0.5 and time 2 s
		/// gives 1.0.
		/// </summary>
		double GetValueAt(EnvelopeListItem curve, Timecode time, bool atOrBefore) {
			double lastValue = curve.envelope.Points[0].Y;

			foreach (EnvelopePoint point in curve.envelope.Points) {
				if (atOrBefore) {
					if (point.X >= time)
						break;
				} else {
					if (time <= point.X)
						break;
				}
				lastValue = point.Y;
			}
			return lastValue;
		}
      
		void cbEnvelopes_SelectedIndexChanged(object sender, EventArgs e) {
			EnvelopeListItem which = (EnvelopeListItem) cbEnvelopes.SelectedItem;

            lblEnvName.Text = EnvelopeListItem.GetValueDescription(which);
        }

		/// <summary>
		/// Wired to Click in InitializeComponent, so the field follows the box immediately rather
		/// than waiting for OK.
		/// </summary>
		void cbAddi_CheckedChanged(object sender, EventArgs e) {
			forceEvent = cbForceEvent.Checked;
		}

		void cbBackSel_CheckedChanged(object sender, EventArgs e) {
            this.keepTimeSel = cbKeepTimeSel.Checked;
        }

		void Form_FormClosing(object sender, FormClosingEventArgs e) {
			windowKeeper.OnExit();
        }

		/// <summary>
		/// Only Ctrl+F1 opens the help file; a plain F1 falls through to the focused control.
		/// </summary>
		void Form_KeyDown(object sender, KeyEventArgs e) {
			if (!e.Control)
				return;
            switch (e.KeyCode) {
                case Keys.F1:

					e.Handled = true;
					e.SuppressKeyPress = true;
					openHelpPdf();
					break;
            }

		}

		void openHelpPdf() {
			// Process.Start hands the path to the shell, which opens it with the program
			// registered for its file type.
			Process.Start(Resources.Path__Help__Timeline_Tools_Manual_pdf);
		}

		void pbHelp_Click(object sender, EventArgs e) {
			openHelpPdf();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// KeyPreview makes the form see key presses before its controls, which Form_KeyDown needs;
		/// the DropDownList combo boxes accept Text only as a choice among their items.
		/// </summary>
		void InitializeComponent() {
			components = new Container();
			cbTracksMaster = new ComboBox();
			lblTrack = new Label();
			lblEnvelope = new Label();
			cbEnvelopes = new ComboBox();
			btnOk = new Button();
			btnCancel = new Button();
			cbAutoLang = new CheckBox();
			toolTip = new ToolTip(components);
			tbEventName = new TextBox();
			tbEventDuration = new TextBox();
			cbKeepTimeSel = new CheckBox();
			cbForceEvent = new CheckBox();
			cbEC160 = new CheckBox();
			cbECWhole = new CheckBox();
			lblInfo = new Label();
			lblEnvName = new Label();
			lblDuration = new Label();
			btnHelp = new Button();
			SuspendLayout();

			cbTracksMaster.DropDownStyle = ComboBoxStyle.DropDownList;
			cbTracksMaster.FormattingEnabled = true;
			cbTracksMaster.Location = new Point(10, 25);
			cbTracksMaster.Name = "cbTracksMaster";
			cbTracksMaster.Size = new Size(188, 21);
			cbTracksMaster.TabIndex = 1;
			toolTip.SetToolTip(cbTracksMaster, IH.A(115152));
			cbTracksMaster.SelectedIndexChanged += cbTracksMaster_SelectedIndexChanged;

			lblTrack.AutoSize = true;
			lblTrack.Location = new Point(10, 7);
			lblTrack.Name = "lblTrack";
			lblTrack.Size = new Size(62, 13);
			lblTrack.TabIndex = 0;
			lblTrack.Text = IH.A(115408);

			lblEnvelope.AutoSize = true;
			lblEnvelope.Location = new Point(8, 56);
			lblEnvelope.Name = "lblEnvelope";
			lblEnvelope.Size = new Size(81, 13);
			lblEnvelope.TabIndex = 2;
			lblEnvelope.Text = IH.A(115433);

			cbEnvelopes.DropDownStyle = ComboBoxStyle.DropDownList;
			cbEnvelopes.FormattingEnabled = true;
			cbEnvelopes.Location = new Point(10, 74);
			cbEnvelopes.Name = "cbEnvelopes";
			cbEnvelopes.Size = new Size(188, 21);
			cbEnvelopes.TabIndex = 3;
			toolTip.SetToolTip(cbEnvelopes, IH.A(115501));
			cbEnvelopes.SelectedIndexChanged += cbEnvelopes_SelectedIndexChanged;

			btnOk.Location = new Point(213, 258);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 13;
			btnOk.Text = IH.A(2211);
			btnOk.UseVisualStyleBackColor = true;
			btnOk.Click += btnOk_Click;

			btnCancel.Location = new Point(213, 289);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 14;
			btnCancel.Text = IH.A(1885);
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += btnCancel_Click;

			cbAutoLang.AutoSize = true;
			cbAutoLang.Location = new Point(13, 110);
			cbAutoLang.Name = "cbAutoLang";
			cbAutoLang.Size = new Size(108, 17);
			cbAutoLang.TabIndex = 4;
			cbAutoLang.Text = IH.A(115617);
			toolTip.SetToolTip(cbAutoLang, IH.A(115652));
			cbAutoLang.UseVisualStyleBackColor = true;

			tbEventName.Enabled = false;
			tbEventName.Location = new Point(10, 285);
			tbEventName.Name = "tbEventName";
			tbEventName.Size = new Size(151, 21);
			tbEventName.TabIndex = 10;
			tbEventName.TextAlign = HorizontalAlignment.Right;
			toolTip.SetToolTip(tbEventName, IH.A(115792));

			tbEventDuration.Enabled = false;
			tbEventDuration.Location = new Point(11, 239);
			tbEventDuration.Name = "tbEventDuration";
			tbEventDuration.Size = new Size(151, 21);
			tbEventDuration.TabIndex = 8;
			tbEventDuration.TextAlign = HorizontalAlignment.Right;
			toolTip.SetToolTip(tbEventDuration, IH.A(115985));

			cbKeepTimeSel.AutoSize = true;
			cbKeepTimeSel.Location = new Point(180, 235);
			cbKeepTimeSel.Name = "cbKeepTimeSel";
			cbKeepTimeSel.Size = new Size(133, 17);
			cbKeepTimeSel.TabIndex = 12;
			cbKeepTimeSel.Text = IH.A(116272);
			toolTip.SetToolTip(cbKeepTimeSel, IH.A(116321));
			cbKeepTimeSel.UseVisualStyleBackColor = true;
			cbKeepTimeSel.Click += cbBackSel_CheckedChanged;

			cbForceEvent.AutoSize = true;
			cbForceEvent.Location = new Point(180, 215);
			cbForceEvent.Name = "cbForceEvent";
			cbForceEvent.Size = new Size(127, 17);
			cbForceEvent.TabIndex = 11;
			cbForceEvent.Text = IH.A(116453);
			toolTip.SetToolTip(cbForceEvent, IH.A(116500));
			cbForceEvent.UseVisualStyleBackColor = true;
			cbForceEvent.Click += cbAddi_CheckedChanged;

			cbEC160.AutoSize = true;
			cbEC160.Location = new Point(136, 110);
			cbEC160.Name = "cbEC160";
			cbEC160.Size = new Size(171, 17);
			cbEC160.TabIndex = 5;
			cbEC160.Text = IH.A(116628);
			toolTip.SetToolTip(cbEC160, IH.A(116689));
			cbEC160.UseVisualStyleBackColor = true;

			cbECWhole.AutoSize = true;
			cbECWhole.Location = new Point(13, 134);
			cbECWhole.Name = "cbECWhole";
			cbECWhole.Size = new Size(192, 17);
			cbECWhole.TabIndex = 15;
			cbECWhole.Text = IH.A(117082);
			toolTip.SetToolTip(cbECWhole, IH.A(117153));
			cbECWhole.UseVisualStyleBackColor = true;

			lblInfo.Font = new Font(IH.A(35767), 9f);
			lblInfo.Location = new Point(13, 155);
			lblInfo.Name = "lblInfo";
			lblInfo.Size = new Size(273, 53);
			lblInfo.TabIndex = 6;
			lblInfo.Text = IH.A(117479);

			lblEnvName.AutoSize = true;
			lblEnvName.Location = new Point(7, 267);
			lblEnvName.Name = "lblEnvName";
			lblEnvName.Size = new Size(60, 13);
			lblEnvName.TabIndex = 9;
			lblEnvName.Text = IH.A(117762);

			lblDuration.AutoSize = true;
			lblDuration.Location = new Point(8, 221);
			lblDuration.Name = "lblDuration";
			lblDuration.Size = new Size(159, 13);
			lblDuration.TabIndex = 7;
			lblDuration.Text = IH.A(117785);

			btnHelp.Font = new Font(IH.A(410), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnHelp.Location = new Point(282, 10);
			btnHelp.Name = "btnHelp";
			btnHelp.Size = new Size(27, 24);
			btnHelp.TabIndex = 16;
			btnHelp.Text = IH.A(3919);
			toolTip.SetToolTip(btnHelp, IH.A(3922));
			btnHelp.UseVisualStyleBackColor = true;
			btnHelp.Click += pbHelp_Click;

			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(315, 323);
			Controls.Add(btnHelp);
			Controls.Add(cbECWhole);
			Controls.Add(cbEC160);
			Controls.Add(cbForceEvent);
			Controls.Add(cbKeepTimeSel);
			Controls.Add(lblDuration);
			Controls.Add(tbEventDuration);
			Controls.Add(lblEnvName);
			Controls.Add(lblInfo);
			Controls.Add(tbEventName);
			Controls.Add(cbAutoLang);
			Controls.Add(btnCancel);
			Controls.Add(btnOk);
			Controls.Add(lblEnvelope);
			Controls.Add(cbEnvelopes);
			Controls.Add(lblTrack);
			Controls.Add(cbTracksMaster);
			Font = new Font(IH.A(410), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			KeyPreview = true;
			Name = "V";
			StartPosition = FormStartPosition.CenterParent;
			Text = IH.A(117889);
			toolTip.SetToolTip(this, IH.A(4011));
			FormClosing += Form_FormClosing;
			Load += Form_Load;
			KeyDown += Form_KeyDown;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
