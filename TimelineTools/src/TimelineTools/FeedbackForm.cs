/*
 * Collects a reply address and a message, checks the address by building a MailAddress, and sends
 * both through BF.ReportMailer with a subject that carries GetVersionText. Load centres the form
 * on HostControl and builds a FormMgr over Settings, and FormClosing calls OnExit on that same
 * FormMgr, so Load has to run before the form closes. Send is enabled only while the address box
 * holds non-whitespace text.
 */
using A;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Reflection;
using System.Windows.Forms;
namespace TimelineTools
{
	public sealed class FeedbackForm : Form
	{
		private IContainer components;
		private Button sendButton;
		private Label messageLabel;
		private Label emailLabel;
		private TextBox emailTextBox;
		private TextBox messageTextBox;
		private Button closeButton;
		private ErrorProvider errorProvider;
		/// <summary>
		/// Read on Load for centring and by GetVersionText for its ProductVersion, so it must be
		/// set before the form is shown.
		/// </summary>
		public Control HostControl;
		private FormMgr windowState;
		/// <summary>
		/// Must be set before Load, which reads Settings.M and passes this field by reference to
		/// the layout store.
		/// </summary>
		public IXmlItem Settings;
		/// <summary>
		/// Becomes true only after the mailer call returns without throwing; nothing here sets it
		/// back to false.
		/// </summary>
		public bool FeedbackSent;
		public FeedbackForm()
		{
			this.InitializeComponent();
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
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FeedbackForm));
			sendButton = new Button();
			messageLabel = new Label();
			emailLabel = new Label();
			emailTextBox = new TextBox();
			messageTextBox = new TextBox();
			closeButton = new Button();
			errorProvider = new ErrorProvider(components);
			((ISupportInitialize)errorProvider).BeginInit();
			base.SuspendLayout();
			sendButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			sendButton.Location = new Point(9, 354);
			sendButton.Name = IH.A(113719);
			sendButton.Size = new Size(166, 26);
			sendButton.TabIndex = 4;
			sendButton.Text = IH.A(113750);
			sendButton.UseVisualStyleBackColor = true;
			sendButton.Click += new EventHandler(SendButton_Click);
			messageLabel.AutoSize = true;
			messageLabel.Location = new Point(9, 35);
			messageLabel.Name = IH.A(68101);
			messageLabel.Size = new Size(143, 13);
			messageLabel.TabIndex = 2;
			messageLabel.Text = IH.A(113801);
			emailLabel.AutoSize = true;
			emailLabel.Location = new Point(9, 12);
			emailLabel.Name = IH.A(68728);
			emailLabel.Size = new Size(126, 13);
			emailLabel.TabIndex = 0;
			emailLabel.Text = IH.A(113856);
			emailTextBox.Location = new Point(142, 8);
			emailTextBox.Name = IH.A(113905);
			emailTextBox.Size = new Size(309, 20);
			emailTextBox.TabIndex = 1;
			emailTextBox.TextChanged += new EventHandler(EmailTextBox_TextChanged);
			emailTextBox.KeyDown += new KeyEventHandler(this.EmailTextBox_KeyDown);
			messageTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			messageTextBox.Location = new Point(9, 54);
			messageTextBox.Multiline = true;
			messageTextBox.Name = IH.A(113938);
			messageTextBox.Size = new Size(699, 290);
			messageTextBox.TabIndex = 3;
			closeButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			closeButton.Location = new Point(633, 356);
			closeButton.Name = IH.A(518);
			closeButton.Size = new Size(75, 23);
			closeButton.TabIndex = 5;
			closeButton.Text = IH.A(1885);
			closeButton.UseVisualStyleBackColor = true;
			closeButton.Click += new EventHandler(CloseButton_Click);
			errorProvider.ContainerControl = this;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(719, 386);
			base.ControlBox = false;
			base.Controls.Add(closeButton);
			base.Controls.Add(sendButton);
			base.Controls.Add(messageLabel);
			base.Controls.Add(emailLabel);
			base.Controls.Add(emailTextBox);
			base.Controls.Add(messageTextBox);
			base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			base.Icon = (Icon)componentResourceManager.GetObject(IH.A(1898));
			base.Name = IH.A(113963);
			this.Text = IH.A(113990);
			base.FormClosing += new FormClosingEventHandler(this.FeedbackForm_FormClosing);
			base.Load += new EventHandler(this.FeedbackForm_Load);
			((ISupportInitialize)errorProvider).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		/// <summary>
		/// Send stays disabled until the e-mail box holds non-whitespace text.
		/// </summary>
		private void FeedbackForm_Load(object sender, EventArgs e)
		{
			TG.centeringForm(this.HostControl, this);
			this.windowState = new FormMgr(this, new XmlFormLayoutStore(this, ref this.Settings, this.Settings.M));
			this.windowState.Onclose(false, true);
			this.sendButton.Enabled = false;
		}
		public string GetVersionText()
		{
			string result;
			int bitness;
			Version version;
			string versionText;
			result = "";
			// Pointer size in bits: 32 or 64 for the running process.
			bitness = checked(IntPtr.Size * 8);
			version = new Version(this.HostControl.ProductVersion);
			versionText = IH.A(9121) + version.ToString();
			// Drops the last two characters of the version text, such as a trailing ".0" revision,
			// before the bitness is appended.
			result = versionText.Substring(0, checked(versionText.Length - 2)) + IH.A(9138) + bitness.ToString() + IH.A(9145);
			return result;
		}
		private void SendButton_Click(object sender, EventArgs e)
		{
			bool sent;
			string fromAddress;
			MailMessage mailMessage;
			string body;
			BF.ReportMailer mailer;
			string attachments;
			string extraFilePath;
			// Disposed in the outer finally, so the busy cursor ends on every path, including the
			// early return for a bad address.
			WaitCursorScope busyIndicator = new WaitCursorScope();
			try
			{
				try
				{
					sent = false;
					fromAddress = this.emailTextBox.Text.Trim();
					// The address is checked by building a MailAddress; a malformed address shows
					// an error beside the box and nothing is sent.
					try
					{
						mailMessage = new MailMessage();
						mailMessage.From = new MailAddress(fromAddress);
					}
					catch
					{
						this.errorProvider.SetError(this.emailTextBox, IH.A(114033));
						return;
					}
					this.errorProvider.Clear();
					body = IH.A(114116) + this.emailTextBox.Text.Trim() + IH.A(114129) + this.messageTextBox.Text.Trim();
					// Disposed in the finally below even when the send throws; the exception then
					// reaches the outer catch.
					mailer = new BF.ReportMailer();
					try
					{
						attachments = BF.aoa + IH.A(22475);
						extraFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + IH.A(22518);
						// The extra file next to the assembly is attached only when it exists.
						if (File.Exists(extraFilePath))
						{
							attachments = attachments + IH.A(22575) + extraFilePath;
						}
						mailer.A(IH.A(22578) + this.GetVersionText(), body, fromAddress, IH.A(22692), "", attachments);
					}
					finally
					{
						if (mailer != null)
						{
							((IDisposable)mailer).Dispose();
						}
					}
					sent = true;
					this.FeedbackSent = true;
				}
				catch (Exception ex)
				{
					// Any failure while sending is shown to the user and the form stays open so
					// the message can be retried.
					MessageBox.Show(this, IH.A(114166) + ex.Message + IH.A(8327) + ex.InnerException, IH.A(114227));
					return;
				}
				if (sent)
				{
					MessageBox.Show(this, IH.A(114258), IH.A(114325));
					// Hiding keeps the form undisposed, so the caller can still read FeedbackSent.
					this.Hide();
				}
			}
			finally
			{
				if (busyIndicator != null)
				{
					((IDisposable)busyIndicator).Dispose();
				}
			}
		}
		private void FeedbackForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.windowState.OnExit();
		}
		private void EmailTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			Keys keyCode = e.KeyCode;
			// Enter moves focus to the message box instead of being passed on to the form.
			if (keyCode != Keys.Return)
			{
				return;
			}
			e.Handled = true;
			e.SuppressKeyPress = true;
			bool focused = this.messageTextBox.Focus();
		}
		private void EmailTextBox_TextChanged(object sender, EventArgs e)
		{
			// Example: a box holding only spaces trims to length 0 and disables Send.
			this.sendButton.Enabled = (this.emailTextBox.Text.Trim().Length > 0);
		}
		private void CloseButton_Click(object sender, EventArgs e)
		{
			// Hide does not raise FormClosing, so OnExit is not called here.
			this.Hide();
		}
	}
}
