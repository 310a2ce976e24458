/*
 * Edits one PlugInOption, either an effect or a transition: the load handler fills the controls
 * from it, and the handlers write the preset, the fade direction and a time back into it. The time
 * is shown either as seconds or as a frame count; aqj holds which one and UpdateTime parses,
 * reformats and stores the typed value. Option.Time is written as soon as the time is committed
 * (Enter, leaving the box, switching format), so Cancel restores the value saved at load. FadeIn
 * and FadeOut are written only by OK.
 */
using System;
using System.Collections.Generic;
using Sony.Vegas;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TimelineTools;

namespace A
{
    /// <summary>
    /// The user interface for the options of a plugin.
    /// </summary>
    public sealed class PlugInOptionsDialog : Form
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PlugInOptionsDialog" /> class.
        /// </summary>
        public PlugInOptionsDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PlugInOptionsDialog" /> class.
        /// </summary>
        /// <param name="node">The plugin chain to operate on.</param>
        public PlugInOptionsDialog(PlugInOption node)
        {
            // Option must be set before the form loads, because the load handler reads it without
            // a null check.
            this.InitializeComponent();
            this.Option = node;
        }

        /// <summary>
        /// The plugin chain to operate on.
        /// </summary>
        public PlugInOption Option
        {
            get 
            {
                return this.option;
            }
            set 
            {
                this.option = value;
            }
        }

        /// <summary>
        /// Loads data from the plugin chain to its respective controls in the interface.
        /// </summary>
        private void JG_Load(object sender, EventArgs e)
        {
            PlugInNode plugIn = null;

            TG.centeringForm(this.aqh, this);

            // Kept for Cancel, since the time handlers overwrite Option.Time while the dialog is
            // still open.
            this.originalTime = this.Option.Time;

            // aqj picks the starting format: true shows seconds, false shows a whole frame count.
            // The radio handlers keep it in step with the chosen format.
            if (this.aqj)
            {
                this.radTime.Checked = true;
                this.radPosition.Checked = false;
                // ToMilliseconds divided by 1000.0 gives seconds as a fraction, for example 2500
                // ms becomes 2.5.
                this.txtTime.Text = string.Format(IH.A(12534), (this.Option.Time.ToMilliseconds() / 1000.0));
            }
            else
            {
                this.radTime.Checked = false;
                this.radPosition.Checked = true;
                this.txtTime.Text = string.Format(IH.A(12547), ((int)this.Option.Time.FrameCount));
            }

            switch (this.Option.OptionType)
            {
                case PlugInOption.PlugInOptionType.otNotSupported:
                case PlugInOption.PlugInOptionType.otFX:
                    this.lblTime.Text = IH.A(143536);
                    this.grpTime.Text = IH.A(124692);
                    this.grpTransition.Visible = false;

                    plugIn = this.Option.A;

                    // Effects always open in seconds, whatever format was saved, so text written
                    // above in frames is converted to seconds here.
                    this.radTime.Checked = true;
                    this.radPosition.Checked = false;

                    // When aqj is false the box holds frames, so true converts them to seconds;
                    // when aqj is true, false just re-parses the seconds already shown.
                    this.UpdateTime(!this.aqj);
                    break;

                case PlugInOption.PlugInOptionType.otTransition:
                    this.lblTime.Text = IH.A(143553);
                    this.grpTime.Text = IH.A(143580);
                    this.grpTransition.Visible = true;

                    plugIn = this.Option.A;

                    this.radFadeIn.Checked = this.Option.FadeIn;
                    this.radFadeOut.Checked = this.Option.FadeOut;

                    // Transitions keep the format chosen by aqj, so the text is only parsed and
                    // stored again.
                    this.UpdateTime(false);
                    break;

                default:
                    // Any other option type returns before the preset list and the name label are
                    // filled.
                    return;
            }

            this.cbPresets.Items.Clear();
            this.cbPresets.Enabled = false;

            this.lblName.Text = IH.A(143619) + this.Option.Name;

            if (plugIn != null)
            {
                List<EffectPreset> presets = new List<EffectPreset>();
                // The presets are copied into a list before the loop that adds their names to the
                // combo box.
                presets.AddRange(plugIn.Presets);

                foreach (EffectPreset preset in presets)
                {
                    int ret = this.cbPresets.Items.Add(preset.Name);
                }

                // With no presets the combo box stays disabled and empty, and Option.Preset is not
                // touched here.
                if (this.cbPresets.Items.Count > 0)
                {
                    this.cbPresets.Enabled = true;

                    // Only the preset matching this marker value selects the first entry; any
                    // other name is matched by its text, and an unknown name or none (null) leaves
                    // nothing selected.
                    if (IH.A(27554).Equals(this.Option.Preset))
                    {
                        // Setting the index raises cbPresets_SelectedIndexChanged, which writes
                        // the first preset's name into Option.Preset in place of the marker value.
                        this.cbPresets.SelectedIndex = 0;
                    }
                    else
                    {
                        this.cbPresets.SelectedItem = this.Option.Preset;
                    }
                }
            }
        }

        /// <summary>
        /// Handles a click on the OK button.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected, the cast gives null, which clears the preset.
                this.Option.Preset = (this.cbPresets.SelectedItem as string);

                switch (this.Option.OptionType)
                {
                    case PlugInOption.PlugInOptionType.otTransition:
                        this.Option.FadeIn = this.radFadeIn.Checked;
                        this.Option.FadeOut = this.radFadeOut.Checked;
                        break;
                }

                // Parses the box once more so the typed text is stored even if it was never
                // committed by Enter or by leaving the box.
                this.UpdateTime(false);

                // Reached only when nothing above throws; on an exception the result is left as it
                // was and the form is still hidden.
                this.DialogResult = DialogResult.OK;
            }
            catch
            {
                // Something bad happened.
            }

            this.Hide();
        }

        /// <summary>
        /// Handles a click on the Cancel button.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Undoes every time change made while the dialog was open.
            this.Option.Time = this.originalTime;

            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        /// <summary>
        /// Handles the selection of an effect preset.
        /// </summary>
        private void cbPresets_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on each change of selection, including the one made during load.
            this.Option.Preset = this.cbPresets.SelectedItem.ToString();
        }

        /// <summary>
        /// Handles the change of the time and/or position entered.
        /// </summary>
        private void txtTime_Leave(object sender, EventArgs e)
        {
            this.UpdateTime(false);
        }

        /// <summary>
        /// Parses a string of time and updates the others time formats.
		/// </summary>
		/// <param name="format">true, if the entered value must be converted to the newly selected format</param>
		private void UpdateTime(bool format)
        {
            // A parse failure is caught before any assignment, so the text and Option.Time keep
            // their old values.
            try
            {
                // format is true only when the user has just switched formats: the text is still
                // in the old format and must be converted to the new one.
                if (format)
                {
                    if (this.radTime.Checked)
                    {
                        // Switching to seconds, so the text still holds frames.
                        this.frames = int.Parse(this.txtTime.Text.Trim(), System.Globalization.NumberStyles.Any);

                        // The frame count becomes seconds through a Timecode; at 25 frames per
                        // second, 50 frames becomes 2.
                        this.txtTime.Text = string.Format(IH.A(12534), (Timecode.FromFrames(this.frames).ToMilliseconds() / 1000.0));
                        // The time is rebuilt from the formatted text, so the stored value matches
                        // what is displayed.
                        this.Option.Time = Timecode.FromPositionString(this.txtTime.Text.Trim(), RulerFormat.Seconds);
                    }
                    else
                    {
                        // Switching to frames, so the text still holds seconds.
                        this.seconds = double.Parse(this.txtTime.Text.Trim(), System.Globalization.NumberStyles.Any);

                        this.txtTime.Text = string.Format(IH.A(12547), Timecode.FromSeconds(this.seconds).FrameCount);
                        // Going through FrameCount stores a time on a whole frame instead of the
                        // exact seconds typed.
                        this.Option.Time = Timecode.FromFrames(Timecode.FromSeconds(this.seconds).FrameCount);
                    }
                }
                else
                {
                    // No switch: the text is already in the format shown by the radio buttons.
                    if (this.radTime.Checked)
                    {
                        this.seconds = double.Parse(this.txtTime.Text.Trim(), System.Globalization.NumberStyles.Any);

                        this.txtTime.Text = string.Format(IH.A(12534), this.seconds);
                        this.Option.Time = Timecode.FromPositionString(this.txtTime.Text.Trim(), RulerFormat.Seconds);
                    }
                    else
                    {
                        this.frames = int.Parse(this.txtTime.Text.Trim(), System.Globalization.NumberStyles.Any);

                        // Rewriting the text normalizes it, for example dropping spaces around the
                        // number.
                        this.txtTime.Text = string.Format(IH.A(12547), this.frames);
                        this.Option.Time = Timecode.FromFrames(this.frames);
                    }
                }
            }
            catch
            {
                // Something bad happened!
            }
        }

        /// <summary>
        /// Handles the selection of the time format radio button.
        /// </summary>
        private void radTime_Click(object sender, EventArgs e)
        {
            // The flag is changed first so the dialog's format state matches the radio button
            // during the conversion.
            this.aqj = true;
            this.UpdateTime(true);
        }

        /// <summary>
        /// Handles the selection of the position format radio button.
        /// </summary>
        private void radPosition_Click(object sender, EventArgs e)
        {
            // The flag is changed first so the dialog's format state matches the radio button
            // during the conversion.
            this.aqj = false;
            this.UpdateTime(true);
        }

        /// <see cref="Form.Dispose(Boolean)" />
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes all components in the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbPresets = new System.Windows.Forms.ComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpTransition = new System.Windows.Forms.GroupBox();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.radFadeOut = new System.Windows.Forms.RadioButton();
            this.radFadeIn = new System.Windows.Forms.RadioButton();
            this.grpTime = new System.Windows.Forms.GroupBox();
            this.radTime = new System.Windows.Forms.RadioButton();
            this.radPosition = new System.Windows.Forms.RadioButton();
            this.lblTime = new System.Windows.Forms.Label();
            this.grpTransition.SuspendLayout();
            this.grpTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbPresets
            // 
            this.cbPresets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPresets.FormattingEnabled = true;
            this.cbPresets.Location = new System.Drawing.Point(7, 27);
            this.cbPresets.Name = IH.A(34668);
            this.cbPresets.Size = new System.Drawing.Size(316, 21);
            this.cbPresets.TabIndex = 1;
            this.cbPresets.SelectedIndexChanged += new System.EventHandler(this.cbPresets_SelectedIndexChanged);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(6, 9);
            this.lblName.Name = IH.A(143646);
            this.lblName.Size = new System.Drawing.Size(61, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = IH.A(143673);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(173, 133);
            this.btnCancel.Name = IH.A(47316);
            this.btnCancel.Size = new System.Drawing.Size(78, 22);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = IH.A(1885);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(79, 133);
            this.btnOK.Name = IH.A(47179);
            this.btnOK.Size = new System.Drawing.Size(78, 22);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = IH.A(2211);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grpTransition
            // 
            this.grpTransition.Controls.Add(this.radFadeOut);
            this.grpTransition.Controls.Add(this.radFadeIn);
            this.grpTransition.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpTransition.Location = new System.Drawing.Point(213, 56);
            this.grpTransition.Name = IH.A(143698);
            this.grpTransition.Size = new System.Drawing.Size(110, 63);
            this.grpTransition.TabIndex = 2;
            this.grpTransition.TabStop = false;
            this.grpTransition.Text = IH.A(143735);
            this.grpTransition.Visible = false;
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(102, 34);
            this.txtTime.Name = IH.A(36720);
            this.txtTime.Size = new System.Drawing.Size(80, 21);
            this.txtTime.TabIndex = 2;
            this.txtTime.Text = IH.A(36759);
            this.txtTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTime_KeyDown);
            this.txtTime.Leave += new System.EventHandler(this.txtTime_Leave);
            // 
            // radFadeOut
            // 
            this.radFadeOut.AutoSize = true;
            this.radFadeOut.Font = new System.Drawing.Font(IH.A(410), 8.25F);
            this.radFadeOut.Location = new System.Drawing.Point(12, 39);
            this.radFadeOut.Name = IH.A(76273);
            this.radFadeOut.Size = new System.Drawing.Size(70, 17);
            this.radFadeOut.TabIndex = 1;
            this.radFadeOut.Text = IH.A(27121);
            this.radFadeOut.UseVisualStyleBackColor = true;
            // 
            // radFadeIn
            // 
            this.radFadeIn.AutoSize = true;
            this.radFadeIn.Checked = true;
            this.radFadeIn.Font = new System.Drawing.Font(IH.A(410), 8.25F);
            this.radFadeIn.Location = new System.Drawing.Point(12, 16);
            this.radFadeIn.Name = IH.A(76369);
            this.radFadeIn.Size = new System.Drawing.Size(76, 17);
            this.radFadeIn.TabIndex = 0;
            this.radFadeIn.TabStop = true;
            this.radFadeIn.Text = IH.A(27140);
            this.radFadeIn.UseVisualStyleBackColor = true;
            // 
            // grpTime
            // 
            this.grpTime.Controls.Add(this.lblTime);
            this.grpTime.Controls.Add(this.radPosition);
            this.grpTime.Controls.Add(this.radTime);
            this.grpTime.Controls.Add(this.txtTime);
            this.grpTime.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpTime.Location = new System.Drawing.Point(7, 56);
            this.grpTime.Name = IH.A(143758);
            this.grpTime.Size = new System.Drawing.Size(194, 63);
            this.grpTime.TabIndex = 2;
            this.grpTime.TabStop = false;
            this.grpTime.Text = IH.A(143793);
            // 
            // radTime
            // 
            this.radTime.AutoSize = true;
            this.radTime.Checked = true;
            this.radTime.Font = new System.Drawing.Font(IH.A(410), 8.25F);
            this.radTime.Location = new System.Drawing.Point(9, 17);
            this.radTime.Name = IH.A(143836);
            this.radTime.Size = new System.Drawing.Size(82, 17);
            this.radTime.TabIndex = 2;
            this.radTime.TabStop = true;
            this.radTime.Text = IH.A(143857);
            this.radTime.UseVisualStyleBackColor = true;
            this.radTime.Click += new System.EventHandler(this.radTime_Click);
            // 
            // radPosition
            // 
            this.radPosition.AutoSize = true;
            this.radPosition.Font = new System.Drawing.Font(IH.A(410), 8.25F);
            this.radPosition.Location = new System.Drawing.Point(9, 40);
            this.radPosition.Name = IH.A(143882);
            this.radPosition.Size = new System.Drawing.Size(60, 17);
            this.radPosition.TabIndex = 4;
            this.radPosition.Text = IH.A(38057);
            this.radPosition.UseVisualStyleBackColor = true;
            this.radPosition.Click += new System.EventHandler(this.radPosition_Click);
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.Location = new System.Drawing.Point(102, 15);
            this.lblTime.Name = IH.A(143899);
            this.lblTime.Size = new System.Drawing.Size(67, 13);
            this.lblTime.TabIndex = 5;
            this.lblTime.Text = IH.A(143553);
            // 
            // PlugInOptionsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 167);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpTransition);
            this.Controls.Add(this.grpTime);
            this.Controls.Add(this.cbPresets);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = IH.A(143924);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = IH.A(143951);
            this.Load += new System.EventHandler(this.JG_Load);
            this.grpTransition.ResumeLayout(false);
            this.grpTransition.PerformLayout();
            this.grpTime.ResumeLayout(false);
            this.grpTime.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Handles the pressing of the Enter key in the position and/or time textbox.
        /// </summary>
        private void txtTime_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter is handled; other keys go on to the text box as usual.
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    this.UpdateTime(false);
                    e.Handled = true;
                    // The key is suppressed so it does no further work in the single-line box once
                    // the value is committed.
                    e.SuppressKeyPress = true;
                    break;
            }
        }

        /// <summary>
        /// </summary>
        private int frames;

        /// <summary>
        /// </summary>
        private double seconds;

        /// <summary>
        /// </summary>
        public Control aqh;

        /// <summary>
        /// </summary>
        private Timecode originalTime;

        /// <summary>
        /// </summary>
        public bool aqj;

        /// <summary>
        /// </summary>
        private IContainer components;

        /// <summary>
        /// </summary>
        private ComboBox cbPresets;

        /// <summary>
        /// </summary>
        private Label lblName;

        /// <summary>
        /// </summary>
        private Button btnCancel;

        /// <summary>
        /// </summary>
        private Button btnOK;

        /// <summary>
        /// </summary>
        private GroupBox grpTransition;

        /// <summary>
        /// </summary>
        private TextBox txtTime;

        /// <summary>
        /// </summary>
        private RadioButton radFadeOut;

        /// <summary>
        /// </summary>
        private RadioButton radFadeIn;

        /// <summary>
        /// </summary>
        private GroupBox grpTime;

        /// <summary>
        /// </summary>
        private Label lblTime;

        /// <summary>
        /// </summary>
        private RadioButton radPosition;

        /// <summary>
        /// </summary>
        private RadioButton radTime;

        /// <summary>
        /// </summary>
        private PlugInOption option;
    }
}
