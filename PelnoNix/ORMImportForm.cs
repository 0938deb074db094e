/*
 * Lets the user pick one of the ORM source models from a supplied list of model files, plus a text
 * file, then imports the file's facts into that model. The constructor stores the list and the
 * Load handler fills the drop-down from it. The Import handler checks the path, runs FactProcessor
 * on the file, passes its facts to FactWriter for the chosen model's FilePath, and closes the
 * dialog with OK.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace PelnoNix
{
	/// <summary>
	/// Imports a text file of fact statements into one of the checked ORM source models.
	/// </summary>
	public class ORMImportForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label modelComboBoxLabel;
		private System.Windows.Forms.ComboBox modelComboBox;
		private System.Windows.Forms.Label fileTextBoxLabel;
		private System.Windows.Forms.TextBox fileTextBox;
		private System.Windows.Forms.Button browseButton;
		private System.Windows.Forms.CheckBox bracketsOnlyCheckBox;
		private System.Windows.Forms.Button importButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.OpenFileDialog importOpenFileDialog;

		private IList modelFileList;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// fileList holds ModelFile items; only its ORM source models can be chosen.
		/// </summary>
		public ORMImportForm(IList fileList)
		{
			InitializeComponent();
			this.modelFileList = fileList;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ORMImportForm));
			this.modelComboBoxLabel = new System.Windows.Forms.Label();
			this.modelComboBox = new System.Windows.Forms.ComboBox();
			this.fileTextBoxLabel = new System.Windows.Forms.Label();
			this.fileTextBox = new System.Windows.Forms.TextBox();
			this.browseButton = new System.Windows.Forms.Button();
			this.bracketsOnlyCheckBox = new System.Windows.Forms.CheckBox();
			this.importButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.importOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// modelComboBoxLabel
			// 
			this.modelComboBoxLabel.Location = new System.Drawing.Point(8, 16);
			this.modelComboBoxLabel.Name = "modelComboBoxLabel";
			this.modelComboBoxLabel.Size = new System.Drawing.Size(56, 16);
			this.modelComboBoxLabel.TabIndex = 0;
			this.modelComboBoxLabel.Text = "Model:";
			// 
			// modelComboBox
			// 
			this.modelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.modelComboBox.Location = new System.Drawing.Point(64, 16);
			this.modelComboBox.Name = "modelComboBox";
			this.modelComboBox.Size = new System.Drawing.Size(320, 21);
			this.modelComboBox.TabIndex = 1;
			// 
			// fileTextBoxLabel
			// 
			this.fileTextBoxLabel.Location = new System.Drawing.Point(8, 48);
			this.fileTextBoxLabel.Name = "fileTextBoxLabel";
			this.fileTextBoxLabel.Size = new System.Drawing.Size(56, 16);
			this.fileTextBoxLabel.TabIndex = 2;
			this.fileTextBoxLabel.Text = "Text File:";
			// 
			// fileTextBox
			// 
			this.fileTextBox.Location = new System.Drawing.Point(64, 48);
			this.fileTextBox.Name = "fileTextBox";
			this.fileTextBox.Size = new System.Drawing.Size(248, 20);
			this.fileTextBox.TabIndex = 3;
			this.fileTextBox.Text = "";
			// 
			// browseButton
			// 
			this.browseButton.Location = new System.Drawing.Point(320, 48);
			this.browseButton.Name = "browseButton";
			this.browseButton.Size = new System.Drawing.Size(64, 23);
			this.browseButton.TabIndex = 4;
			this.browseButton.Text = "Browse...";
			this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
			// 
			// bracketsOnlyCheckBox
			// 
			this.bracketsOnlyCheckBox.Location = new System.Drawing.Point(64, 80);
			this.bracketsOnlyCheckBox.Name = "bracketsOnlyCheckBox";
			this.bracketsOnlyCheckBox.Size = new System.Drawing.Size(248, 24);
			this.bracketsOnlyCheckBox.TabIndex = 5;
			this.bracketsOnlyCheckBox.Text = "Brackets only";
			// 
			// importButton
			// 
			this.importButton.Location = new System.Drawing.Point(320, 112);
			this.importButton.Name = "importButton";
			this.importButton.Size = new System.Drawing.Size(64, 23);
			this.importButton.TabIndex = 6;
			this.importButton.Text = "Import";
			this.importButton.Click += new System.EventHandler(this.importButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(232, 112);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.TabIndex = 7;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// importOpenFileDialog
			// 
			this.importOpenFileDialog.DefaultExt = "txt";
			this.importOpenFileDialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
			this.importOpenFileDialog.Title = "Import from";
			// 
			// ORMImportForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(394, 144);
			this.Controls.Add(this.modelComboBoxLabel);
			this.Controls.Add(this.modelComboBox);
			this.Controls.Add(this.fileTextBoxLabel);
			this.Controls.Add(this.fileTextBox);
			this.Controls.Add(this.browseButton);
			this.Controls.Add(this.bracketsOnlyCheckBox);
			this.Controls.Add(this.importButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ORMImportForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ORM Import";
			this.Load += new System.EventHandler(this.ORMImportForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void ORMImportForm_Load(object sender, System.EventArgs e)
		{
			// Every item is cast to ModelFile, so an item of any other type throws here. Only
			// VisioORMSourceModel files are added, and with no DisplayMember set the drop-down
			// shows each one's ToString.
			foreach(ModelFile file in this.modelFileList)
				if(file.FileType == ModelFile.ModelFileType.VisioORMSourceModel)
					this.modelComboBox.Items.Add(file);
			// With no ORM source model in the list, nothing is selected and SelectedItem stays
			// null.
			if(this.modelComboBox.Items.Count > 0)
				this.modelComboBox.SelectedIndex = 0;
		}

		private void browseButton_Click(object sender, System.EventArgs e)
		{
			if(this.importOpenFileDialog.ShowDialog(this) == DialogResult.OK)
				this.fileTextBox.Text = this.importOpenFileDialog.FileName.Trim();
		}

		private void importButton_Click(object sender, System.EventArgs e)
		{
			string fileName = this.fileTextBox.Text.Trim();
			// The path is trimmed first, so one made only of spaces counts as empty. After the
			// message the form stays open for another try.
			if(fileName == "" || !System.IO.File.Exists(fileName))
			{
				MessageBox.Show("Please enter a valid text file path.", "Invalid File Path", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			this.Cursor = Cursors.WaitCursor;
			FactProcessor processor = new FactProcessor();
			processor.LoadText(fileName, this.bracketsOnlyCheckBox.Checked);
			ModelFile model = (ModelFile)this.modelComboBox.SelectedItem;
			// FactWriter gets an enumerator over the processor's facts and the chosen model's
			// FilePath. It runs only after LoadText has been called on the same processor.
			FactWriter writer = new FactWriter(processor.facts.GetEnumerator(), model.FilePath);
			writer.WriteFacts();
			this.Cursor = Cursors.Default;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			// Closing a modal dialog this way leaves the caller of ShowDialog with
			// DialogResult.Cancel, unlike the OK set by a finished import.
			this.Close();
		}
	}
}
