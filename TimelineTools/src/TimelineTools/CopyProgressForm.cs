/*
 * Copies every path in Files into DestinationFolder while showing progress, and closes itself when
 * done. The caller fills Files and DestinationFolder before showing the form, and the copy runs
 * inside the Shown handler on the UI thread. Application.DoEvents keeps the form painting between
 * files.
 */
using A;
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
namespace TimelineTools
{
	public sealed class CopyProgressForm : Form
	{
		private IContainer components;
		private DisplayLabel statusLabel;
		private ProgressBar progressBar;
		public List<string> Files = new List<string>();
		public string DestinationFolder = "";
		public CopyProgressForm()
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
			statusLabel = new DisplayLabel();
			progressBar = new ProgressBar();
			base.SuspendLayout();
			statusLabel.AutoEllipsis = true;
			statusLabel.Location = new System.Drawing.Point(5, 9);
			statusLabel.Name = IH.A(114348);
			statusLabel.Size = new System.Drawing.Size(375, 18);
			statusLabel.TabIndex = 0;
			progressBar.Location = new System.Drawing.Point(5, 35);
			progressBar.Maximum = 1;
			progressBar.Name = IH.A(114371);
			progressBar.Size = new System.Drawing.Size(371, 21);
			progressBar.TabIndex = 1;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(388, 64);
			base.Controls.Add(progressBar);
			base.Controls.Add(statusLabel);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Name = IH.A(114396);
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = IH.A(114419);
			base.Shown += new EventHandler(this.CopyProgressForm_Shown);
			base.ResumeLayout(false);
		}
		/// <summary>
		/// Maximum is set to Files.Count and each file adds one before it is copied, so the bar is
		/// full once the last file is reached.
		/// </summary>
		private void CopyProgressForm_Shown(object sender, EventArgs e)
		{
			string destinationPath = "";
			this.progressBar.Maximum = this.Files.Count;
			this.progressBar.Value = 0;
			List<string>.Enumerator enumerator = this.Files.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					string sourcePath = enumerator.Current;
					this.progressBar.Value = checked(this.progressBar.Value + 1);
					this.progressBar.Refresh();
					Application.DoEvents();
					try
					{
						destinationPath = Path.Combine(this.DestinationFolder, Path.GetFileName(sourcePath));
						// A file whose name already exists in the destination is skipped without
						// any prompt.
						if (!File.Exists(destinationPath))
						{
							FileSystem.CopyFile(sourcePath, destinationPath, UIOption.AllDialogs, UICancelOption.ThrowException);
						}
					}
					catch (Exception ex)
					{
						// Copy errors, including a user cancel in the shell dialog (which throws
						// because of UICancelOption.ThrowException), land here. OK moves on to the
						// next file, and Cancel stops the loop.
						if (MessageBox.Show((ex.InnerException ?? ex).Message, IH.A(114462), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
						{
							break;
						}
					}
				}
			}
			finally
			{
				((IDisposable)enumerator).Dispose();
			}
			base.Close();
		}
	}
}
