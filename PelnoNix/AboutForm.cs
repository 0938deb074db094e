/*
 * Shows a fixed-size about dialog whose product line is rebuilt from the assembly version on load.
 * Its two link labels open the vendor site or the license agreement through the shell.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace PelnoNix
{
	public class AboutForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox logoPicture;
		private System.Windows.Forms.LinkLabel copyrightLabel;
		private System.Windows.Forms.LinkLabel wwwLinkLabel;
		private System.Windows.Forms.Label productNameLabel;
		private System.Windows.Forms.Button okButton;
		/// <summary>
		/// Folder searched for the license file. It is joined to the file name by plain
		/// concatenation, so it must end with a path separator.
		/// </summary>
		private string installationPath;

		private System.ComponentModel.Container components = null;

		public AboutForm(string installPath)
		{
			InitializeComponent();
			
			installationPath = installPath;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AboutForm));
			this.logoPicture = new System.Windows.Forms.PictureBox();
			this.copyrightLabel = new System.Windows.Forms.LinkLabel();
			this.wwwLinkLabel = new System.Windows.Forms.LinkLabel();
			this.productNameLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// logoPicture
			// 
			this.logoPicture.Image = ((System.Drawing.Image)(resources.GetObject("logoPicture.Image")));
			this.logoPicture.Location = new System.Drawing.Point(8, 8);
			this.logoPicture.Name = "logoPicture";
			this.logoPicture.Size = new System.Drawing.Size(336, 88);
			this.logoPicture.TabIndex = 14;
			this.logoPicture.TabStop = false;
			// 
			// copyrightLabel
			// 
			this.copyrightLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.copyrightLabel.LinkArea = new System.Windows.Forms.LinkArea(124, 26);
			this.copyrightLabel.Location = new System.Drawing.Point(8, 184);
			this.copyrightLabel.Name = "copyrightLabel";
			this.copyrightLabel.Size = new System.Drawing.Size(336, 40);
			this.copyrightLabel.TabIndex = 13;
			this.copyrightLabel.TabStop = true;
			this.copyrightLabel.Text = "© 2002 - 2004 Contoso Example Vendors Limited. " +
				"All rights reserved. The use of this software is subject to the terms of the End" +
				" User License Agreement.";
			this.copyrightLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.copyrightLabel_LinkClicked);
			// 
			// wwwLinkLabel
			// 
			this.wwwLinkLabel.LinkArea = new System.Windows.Forms.LinkArea(68, 26);
			this.wwwLinkLabel.Location = new System.Drawing.Point(8, 136);
			this.wwwLinkLabel.Name = "wwwLinkLabel";
			this.wwwLinkLabel.Size = new System.Drawing.Size(336, 40);
			this.wwwLinkLabel.TabIndex = 11;
			this.wwwLinkLabel.TabStop = true;
			this.wwwLinkLabel.Text = "Information, updates, resources, and support can be found online at www.contoso-v" +
				"endor.example.";
			this.wwwLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.wwwLinkLabel_LinkClicked);
			// 
			// productNameLabel
			// 
			this.productNameLabel.Location = new System.Drawing.Point(8, 104);
			this.productNameLabel.Name = "productNameLabel";
			this.productNameLabel.Size = new System.Drawing.Size(336, 24);
			this.productNameLabel.TabIndex = 12;
			this.productNameLabel.Text = "PelnoNix";
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(272, 232);
			this.okButton.Name = "okButton";
			this.okButton.TabIndex = 15;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// AboutForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(354, 264);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.logoPicture);
			this.Controls.Add(this.copyrightLabel);
			this.Controls.Add(this.wwwLinkLabel);
			this.Controls.Add(this.productNameLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(360, 288);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(360, 288);
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About PelnoNix";
			this.Load += new System.EventHandler(this.AboutForm_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void wwwLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			Process.Start("www.contoso-vendor.example");
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Opens the local EULA.rtf with its associated program when it exists, and otherwise opens
		/// the online copy of the agreement.
		/// </summary>
		private void copyrightLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			string filename = installationPath + "EULA.rtf";
			if (System.IO.File.Exists(filename))
				Process.Start(filename);
			else
				Process.Start("www.contoso-vendor.example/PelnoNixEULA.html");
			this.Cursor = Cursors.Default;
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void AboutForm_Load(object sender, System.EventArgs e)
		{
			string[] versionNumber;

			versionNumber = this.ProductVersion.Split(".".ToCharArray());

			this.productNameLabel.Text = this.ProductName.Trim();
			this.productNameLabel.Text = "PelnoNix version " + versionNumber[0].Trim() + "." + versionNumber[1].Trim() + " (revision " + versionNumber[2].Trim() + ", build " + versionNumber[3].Trim() + ")";
		}
	}
}
