/*
 * Shows ReleaseNotes.rtf from the install folder in a read-only rich text box when the form loads.
 * Its button opens the same file in another application. Both handlers build the path from
 * installationPath the same way, and both fall back to a not-found message with an online address
 * when the file is absent. Links clicked inside the text are handed to the shell.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PelnoNix
{
	/// <summary>
	/// Read-only viewer for the ReleaseNotes.rtf file in the installation folder, with a button
	/// that opens the same file in an external application.
	/// </summary>
	public class ReleaseNotesForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button openReleaseNotesButton;
		private System.Windows.Forms.RichTextBox releaseNotesTextBox;
		private string installationPath;
		private System.Windows.Forms.Button closeButton;
		private System.ComponentModel.Container components = null;

		public ReleaseNotesForm(string installPath)
		{
			InitializeComponent();

			// This is assigned before the form is shown, so it is set by the time the Load handler
			// reads it.
			installationPath = installPath;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ReleaseNotesForm));
			this.openReleaseNotesButton = new System.Windows.Forms.Button();
			this.releaseNotesTextBox = new System.Windows.Forms.RichTextBox();
			this.closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// openReleaseNotesButton
			// 
			this.openReleaseNotesButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.openReleaseNotesButton.Location = new System.Drawing.Point(176, 280);
			this.openReleaseNotesButton.Name = "openReleaseNotesButton";
			this.openReleaseNotesButton.Size = new System.Drawing.Size(120, 23);
			this.openReleaseNotesButton.TabIndex = 5;
			this.openReleaseNotesButton.Text = "View in Default Editor";
			this.openReleaseNotesButton.Click += new System.EventHandler(this.openReleaseNotesButton_Click);
			// 
			// releaseNotesTextBox
			// 
			this.releaseNotesTextBox.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Top) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.releaseNotesTextBox.Location = new System.Drawing.Point(8, 8);
			this.releaseNotesTextBox.Name = "releaseNotesTextBox";
			this.releaseNotesTextBox.ReadOnly = true;
			this.releaseNotesTextBox.Size = new System.Drawing.Size(536, 264);
			this.releaseNotesTextBox.TabIndex = 4;
			this.releaseNotesTextBox.Text = "Release Notes...";
			this.releaseNotesTextBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.releaseNotesTextBox_LinkClicked);
			// 
			// closeButton
			// 
			this.closeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.closeButton.Location = new System.Drawing.Point(304, 280);
			this.closeButton.Name = "closeButton";
			this.closeButton.TabIndex = 6;
			this.closeButton.Text = "Close";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// ReleaseNotesForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(552, 309);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.openReleaseNotesButton);
			this.Controls.Add(this.releaseNotesTextBox);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(304, 232);
			this.Name = "ReleaseNotesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Release Notes";
			this.Load += new System.EventHandler(this.ReleaseNotesForm_Load);
			this.ResumeLayout(false);

		}

		private void openReleaseNotesButton_Click(object sender, System.EventArgs e)
		{
			// The wait cursor covers the file check and the shell launch, and is reset at the end.
			this.Cursor = Cursors.WaitCursor;

			// The file name is appended directly, so installationPath must end with a separator:
			// "C:\Tools\" gives "C:\Tools\ReleaseNotes.rtf".
			string releaseNotesPath = this.installationPath + "ReleaseNotes.rtf";

			if(System.IO.File.Exists(releaseNotesPath))
			{
				// Opens the file with whichever application the shell associates with .rtf files.
				System.Diagnostics.Process.Start(releaseNotesPath);
			}
			else
			{
				// Nothing is launched in this case, and the form stays open.
				MessageBox.Show("Release notes were not found on your computer. \r\nYou may view them online at: \r\nwww.vendor.example/ReleaseNotes.html", "Release Notes Not Found", System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Information);
			}

			this.Cursor = Cursors.Default;
		}

		private void releaseNotesTextBox_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
					
			// The link text goes straight to the shell, which opens it with the handler for its
			// scheme, such as a web address in the browser.
			System.Diagnostics.Process.Start(e.LinkText);

			this.Cursor = Cursors.Default;
		}

		private void ReleaseNotesForm_Load(object sender, System.EventArgs e)
		{
			// This is the same path the open button builds, so the viewer and the external
			// application show the same file.
			string releaseNotesPath = this.installationPath + "ReleaseNotes.rtf";

			if(System.IO.File.Exists(releaseNotesPath))
			{
				// With no stream type given, LoadFile reads the file as RTF.
				this.releaseNotesTextBox.LoadFile(releaseNotesPath);
			}
			else
			{
				this.releaseNotesTextBox.Text = "Release notes were not found on your computer. \r\n\r\nYou may view them online at: \r\n\r\nwww.vendor.example/releasenotes.html";
			}

			
		}

		private void closeButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
