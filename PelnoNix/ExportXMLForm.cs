/*
 * Shows an export dialog for the model files passed in, then hands the user's choices to
 * XMLExport. The constructor stores the install path, the file list and the Visio application; the
 * Load handler then uses them. On load, the form reads the last save path from the registry. It
 * also unchecks and disables each element group whose model type is not in the list. Export first
 * validates the paths, writes the save path back to the registry, and then calls ExportModels with
 * every checkbox state.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace PelnoNix
{
	/// <summary>
	/// Summary description for ExportXMLForm.
	/// </summary>
	public class ExportXMLForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox ormSourceGroupBox;
		private System.Windows.Forms.CheckBox exportRoles;
		private System.Windows.Forms.CheckBox exportConstraints;
		private System.Windows.Forms.CheckBox exportFacts;
		private System.Windows.Forms.CheckBox exportObjects;
		private System.Windows.Forms.Button browseButton;
		private System.Windows.Forms.TextBox fileTextBox;
		private System.Windows.Forms.Label fileTextBoxLabel;
		private System.Windows.Forms.GroupBox databaseModelGroupBox;
		private System.Windows.Forms.CheckBox exportRelationships;
		private System.Windows.Forms.CheckBox exportCompositeTypes;
		private System.Windows.Forms.CheckBox exportCategories;
		private System.Windows.Forms.CheckBox exportAttributes;
		private System.Windows.Forms.CheckBox exportEntities;
		private System.Windows.Forms.GroupBox styleSheetGroupBox;
		private System.Windows.Forms.CheckBox setStyleSheetCheckBox;
		private System.Windows.Forms.TextBox styleSheetFileTextBox;
		private System.Windows.Forms.Button styleSheetBrowsebutton;
		private System.Windows.Forms.Button exportButton;
		private System.Windows.Forms.OpenFileDialog styleSheetFileDialog;
		private System.Windows.Forms.SaveFileDialog exportSaveAsFileDialog;

		private string installationPath;		//document installation path
		/// <summary>
		/// Read on load to decide which element groups stay enabled, and passed unchanged to
		/// ExportModels.
		/// </summary>
		private IList modelFileList;
		private System.Windows.Forms.Button cancelButton;
		/// <summary>
		/// Its Checked state goes to ExportModels as the last argument.
		/// </summary>
		private System.Windows.Forms.CheckBox oldSchemaCheckBox;
		/// <summary>
		/// Used only to construct the XMLExport object on each export.
		/// </summary>
		private Visio.Application app;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// fileList is enumerated as ModelFile on load, so it must be non-null and hold only
		/// ModelFile items.
		/// </summary>
		public ExportXMLForm(string installPath, IList fileList, Visio.Application visioApp)
		{
			InitializeComponent();
			this.installationPath = installPath;
			this.modelFileList = fileList;
			this.app = visioApp;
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ExportXMLForm));
            this.ormSourceGroupBox = new System.Windows.Forms.GroupBox();
            this.exportRoles = new System.Windows.Forms.CheckBox();
            this.exportConstraints = new System.Windows.Forms.CheckBox();
            this.exportFacts = new System.Windows.Forms.CheckBox();
            this.exportObjects = new System.Windows.Forms.CheckBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.fileTextBox = new System.Windows.Forms.TextBox();
            this.fileTextBoxLabel = new System.Windows.Forms.Label();
            this.databaseModelGroupBox = new System.Windows.Forms.GroupBox();
            this.exportRelationships = new System.Windows.Forms.CheckBox();
            this.exportCompositeTypes = new System.Windows.Forms.CheckBox();
            this.exportCategories = new System.Windows.Forms.CheckBox();
            this.exportAttributes = new System.Windows.Forms.CheckBox();
            this.exportEntities = new System.Windows.Forms.CheckBox();
            this.styleSheetGroupBox = new System.Windows.Forms.GroupBox();
            this.setStyleSheetCheckBox = new System.Windows.Forms.CheckBox();
            this.styleSheetFileTextBox = new System.Windows.Forms.TextBox();
            this.styleSheetBrowsebutton = new System.Windows.Forms.Button();
            this.exportButton = new System.Windows.Forms.Button();
            this.styleSheetFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.exportSaveAsFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.cancelButton = new System.Windows.Forms.Button();
            this.oldSchemaCheckBox = new System.Windows.Forms.CheckBox();
            this.ormSourceGroupBox.SuspendLayout();
            this.databaseModelGroupBox.SuspendLayout();
            this.styleSheetGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ormSourceGroupBox
            // 
            this.ormSourceGroupBox.Controls.Add(this.exportRoles);
            this.ormSourceGroupBox.Controls.Add(this.exportConstraints);
            this.ormSourceGroupBox.Controls.Add(this.exportFacts);
            this.ormSourceGroupBox.Controls.Add(this.exportObjects);
            this.ormSourceGroupBox.Location = new System.Drawing.Point(8, 8);
            this.ormSourceGroupBox.Name = "ormSourceGroupBox";
            this.ormSourceGroupBox.Size = new System.Drawing.Size(152, 96);
            this.ormSourceGroupBox.TabIndex = 13;
            this.ormSourceGroupBox.TabStop = false;
            this.ormSourceGroupBox.Text = "ORM Elements to Export";
            // 
            // exportRoles
            // 
            this.exportRoles.Checked = true;
            this.exportRoles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exportRoles.Location = new System.Drawing.Point(80, 16);
            this.exportRoles.Name = "exportRoles";
            this.exportRoles.Size = new System.Drawing.Size(64, 24);
            this.exportRoles.TabIndex = 8;
            this.exportRoles.Text = "Roles";
            // 
            // exportConstraints
            // 
            this.exportConstraints.Checked = true;
            this.exportConstraints.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exportConstraints.Location = new System.Drawing.Point(8, 64);
            this.exportConstraints.Name = "exportConstraints";
            this.exportConstraints.TabIndex = 7;
            this.exportConstraints.Text = "Constraints";
            // 
            // exportFacts
            // 
            this.exportFacts.Checked = true;
            this.exportFacts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exportFacts.Location = new System.Drawing.Point(8, 40);
            this.exportFacts.Name = "exportFacts";
            this.exportFacts.Size = new System.Drawing.Size(80, 24);
            this.exportFacts.TabIndex = 6;
            this.exportFacts.Text = "Facts";
            // 
            // exportObjects
            // 
            this.exportObjects.Checked = true;
            this.exportObjects.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exportObjects.Location = new System.Drawing.Point(8, 16);
            this.exportObjects.Name = "exportObjects";
            this.exportObjects.Size = new System.Drawing.Size(72, 24);
            this.exportObjects.TabIndex = 5;
            this.exportObjects.Text = "Objects";
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(320, 160);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(64, 23);
            this.browseButton.TabIndex = 12;
            this.browseButton.Text = "Browse...";
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // fileTextBox
            // 
            this.fileTextBox.Location = new System.Drawing.Point(64, 160);
            this.fileTextBox.Name = "fileTextBox";
            this.fileTextBox.Size = new System.Drawing.Size(248, 20);
            this.fileTextBox.TabIndex = 11;
            this.fileTextBox.Text = "C:\\PelnoNixExport.xml";
            // 
            // fileTextBoxLabel
            // 
            this.fileTextBoxLabel.Location = new System.Drawing.Point(8, 160);
            this.fileTextBoxLabel.Name = "fileTextBoxLabel";
            this.fileTextBoxLabel.Size = new System.Drawing.Size(56, 16);
            this.fileTextBoxLabel.TabIndex = 10;
            this.fileTextBoxLabel.Text = "Save As:";
            // 
            // databaseModelGroupBox
            // 
            this.databaseModelGroupBox.Controls.Add(this.exportRelationships);
            this.databaseModelGroupBox.Controls.Add(this.exportCompositeTypes);
            this.databaseModelGroupBox.Controls.Add(this.exportCategories);
            this.databaseModelGroupBox.Controls.Add(this.exportAttributes);
            this.databaseModelGroupBox.Controls.Add(this.exportEntities);
            this.databaseModelGroupBox.Location = new System.Drawing.Point(168, 8);
            this.databaseModelGroupBox.Name = "databaseModelGroupBox";
            this.databaseModelGroupBox.Size = new System.Drawing.Size(216, 96);
            this.databaseModelGroupBox.TabIndex = 14;
            this.databaseModelGroupBox.TabStop = false;
            this.databaseModelGroupBox.Text = "ER Elements to Export";
            // 
            // exportRelationships
            // 
            this.exportRelationships.Checked = true;
            this.exportRelationships.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exportRelationships.Location = new System.Drawing.Point(8, 64);
            this.exportRelationships.Name = "exportRelationships";
            this.exportRelationships.Size = new System.Drawing.Size(112, 24);
            this.exportRelationships.TabIndex = 12;
            this.exportRelationships.Text = "Relationships";
            // 
            // exportCompositeTypes
            // 
            this.exportCompositeTypes.Checked = true;
            this.exportCompositeTypes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exportCompositeTypes.Location = new System.Drawing.Point(80, 40);
            this.exportCompositeTypes.Name = "exportCompositeTypes";
            this.exportCompositeTypes.Size = new System.Drawing.Size(128, 24);
            this.exportCompositeTypes.TabIndex = 11;
            this.exportCompositeTypes.Text = "Composite Types";
            // 
            // exportCategories
            // 
            this.exportCategories.Checked = true;
            this.exportCategories.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exportCategories.Location = new System.Drawing.Point(80, 16);
            this.exportCategories.Name = "exportCategories";
            this.exportCategories.Size = new System.Drawing.Size(120, 24);
            this.exportCategories.TabIndex = 10;
            this.exportCategories.Text = "Categories";
            // 
            // exportAttributes
            // 
            this.exportAttributes.Checked = true;
            this.exportAttributes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exportAttributes.Location = new System.Drawing.Point(8, 40);
            this.exportAttributes.Name = "exportAttributes";
            this.exportAttributes.Size = new System.Drawing.Size(80, 24);
            this.exportAttributes.TabIndex = 9;
            this.exportAttributes.Text = "Attributes";
            // 
            // exportEntities
            // 
            this.exportEntities.Checked = true;
            this.exportEntities.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exportEntities.Location = new System.Drawing.Point(8, 16);
            this.exportEntities.Name = "exportEntities";
            this.exportEntities.Size = new System.Drawing.Size(80, 24);
            this.exportEntities.TabIndex = 8;
            this.exportEntities.Text = "Entities";
            // 
            // styleSheetGroupBox
            // 
            this.styleSheetGroupBox.Controls.Add(this.setStyleSheetCheckBox);
            this.styleSheetGroupBox.Controls.Add(this.styleSheetFileTextBox);
            this.styleSheetGroupBox.Controls.Add(this.styleSheetBrowsebutton);
            this.styleSheetGroupBox.Location = new System.Drawing.Point(8, 104);
            this.styleSheetGroupBox.Name = "styleSheetGroupBox";
            this.styleSheetGroupBox.Size = new System.Drawing.Size(376, 48);
            this.styleSheetGroupBox.TabIndex = 15;
            this.styleSheetGroupBox.TabStop = false;
            this.styleSheetGroupBox.Text = "Style Sheet";
            // 
            // setStyleSheetCheckBox
            // 
            this.setStyleSheetCheckBox.Location = new System.Drawing.Point(8, 16);
            this.setStyleSheetCheckBox.Name = "setStyleSheetCheckBox";
            this.setStyleSheetCheckBox.TabIndex = 2;
            this.setStyleSheetCheckBox.Text = "Set Style Sheet";
            this.setStyleSheetCheckBox.CheckedChanged += new System.EventHandler(this.setStyleSheetCheckBox_CheckedChanged);
            // 
            // styleSheetFileTextBox
            // 
            this.styleSheetFileTextBox.Enabled = false;
            this.styleSheetFileTextBox.Location = new System.Drawing.Point(112, 17);
            this.styleSheetFileTextBox.Name = "styleSheetFileTextBox";
            this.styleSheetFileTextBox.Size = new System.Drawing.Size(184, 20);
            this.styleSheetFileTextBox.TabIndex = 1;
            this.styleSheetFileTextBox.Text = "";
            // 
            // styleSheetBrowsebutton
            // 
            this.styleSheetBrowsebutton.Enabled = false;
            this.styleSheetBrowsebutton.Location = new System.Drawing.Point(304, 16);
            this.styleSheetBrowsebutton.Name = "styleSheetBrowsebutton";
            this.styleSheetBrowsebutton.Size = new System.Drawing.Size(64, 23);
            this.styleSheetBrowsebutton.TabIndex = 0;
            this.styleSheetBrowsebutton.Text = "Browse...";
            this.styleSheetBrowsebutton.Click += new System.EventHandler(this.styleSheetBrowsebutton_Click);
            // 
            // exportButton
            // 
            this.exportButton.Location = new System.Drawing.Point(320, 200);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(64, 23);
            this.exportButton.TabIndex = 9;
            this.exportButton.Text = "Export";
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // styleSheetFileDialog
            // 
            this.styleSheetFileDialog.DefaultExt = "xslt";
            this.styleSheetFileDialog.Filter = "XSLT files (*.xslt)|*.xslt|All files (*.*)|*.*";
            this.styleSheetFileDialog.Title = "Set Style Sheet";
            // 
            // exportSaveAsFileDialog
            // 
            this.exportSaveAsFileDialog.DefaultExt = "xml";
            this.exportSaveAsFileDialog.FileName = "C:\\PelnoNixExport.xml";
            this.exportSaveAsFileDialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            this.exportSaveAsFileDialog.InitialDirectory = "c:\\";
            this.exportSaveAsFileDialog.Title = "Export to";
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(232, 200);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 16;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // oldSchemaCheckBox
            // 
            this.oldSchemaCheckBox.Location = new System.Drawing.Point(16, 192);
            this.oldSchemaCheckBox.Name = "oldSchemaCheckBox";
            this.oldSchemaCheckBox.Size = new System.Drawing.Size(168, 24);
            this.oldSchemaCheckBox.TabIndex = 17;
            this.oldSchemaCheckBox.Text = "Export using v1.0 Schema";
            // 
            // ExportXMLForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(394, 232);
            this.Controls.Add(this.oldSchemaCheckBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.ormSourceGroupBox);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.fileTextBox);
            this.Controls.Add(this.fileTextBoxLabel);
            this.Controls.Add(this.databaseModelGroupBox);
            this.Controls.Add(this.styleSheetGroupBox);
            this.Controls.Add(this.exportButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(400, 256);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 256);
            this.Name = "ExportXMLForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export XML";
            this.Load += new System.EventHandler(this.ExportXMLForm_Load);
            this.ormSourceGroupBox.ResumeLayout(false);
            this.databaseModelGroupBox.ResumeLayout(false);
            this.styleSheetGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Keeps the path box and its Browse button in step with the checkbox. Both start disabled
		/// in the designer because the box starts unchecked.
		/// </summary>
		private void setStyleSheetCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if(setStyleSheetCheckBox.Checked)
			{
				this.styleSheetBrowsebutton.Enabled = true;
				this.styleSheetFileTextBox.Enabled = true;
			}
			else
			{
				this.styleSheetBrowsebutton.Enabled = false;
				this.styleSheetFileTextBox.Enabled = false;
			}
		}

		/// <summary>
		/// Cancelling the dialog leaves the current style sheet path as it was.
		/// </summary>
		private void styleSheetBrowsebutton_Click(object sender, System.EventArgs e)
		{
			if(this.styleSheetFileDialog.ShowDialog(this) == DialogResult.OK)
				this.styleSheetFileTextBox.Text = this.styleSheetFileDialog.FileName.Trim();
		}

		/// <summary>
		/// Nothing is saved or exported unless validation passes. The save path is trimmed again at
		/// each place it is read.
		/// </summary>
		private void exportButton_Click(object sender, System.EventArgs e)
		{
			if(validateFileTextBoxes())
			{
				this.Cursor = Cursors.WaitCursor;
				string styleSheetFile = "";
				// The text box keeps its text while disabled, so it is read only when the box is
				// checked.
				if(this.setStyleSheetCheckBox.Checked)
					styleSheetFile = this.styleSheetFileTextBox.Text.Trim();

				//save the path used to our orthogonal registry keys (folder)
				saveFilePath(fileTextBox.Text.Trim());

				// A new exporter is built for each click. The registry value has already been
				// written by this point.
				XMLExport xmlExport = new PelnoNix.XMLExport(this.app);
				// Arguments in order are: the save path; the four ORM flags (objects, facts,
				// constraints, roles); the five ER flags (entities, attributes, relationships,
				// categories, composite types); the form's product version; the style sheet path,
				// which is empty when not set; the file list; and the old-schema flag.
				xmlExport.ExportModels(this.fileTextBox.Text.Trim(), this.exportObjects.Checked, this.exportFacts.Checked,this.exportConstraints.Checked, this.exportRoles.Checked, this.exportEntities.Checked, this.exportAttributes.Checked, this.exportRelationships.Checked, this.exportCategories.Checked, this.exportCompositeTypes.Checked, this.ProductVersion.Trim(), styleSheetFile, this.modelFileList, this.oldSchemaCheckBox.Checked);
				xmlExport = null;
				this.Cursor = Cursors.Default;
				// The dialog stays open after an export so another one can be run.
				this.cancelButton.Text = "Close";
			}
		}

		/// <summary>
		/// Writes the XMLPath value that the Load handler reads back the next time the dialog
		/// opens.
		/// </summary>
		private void saveFilePath(string filePath)
		{
			// Opened writable under LocalMachine, so the key must already exist and the process
			// needs write access to it.
			Microsoft.Win32.RegistryKey	orthoKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Orthogonal Software Corporation\\PelnoNix",true);
			orthoKey.SetValue("XMLPath",filePath);
			orthoKey.Close();
		}

		/// <summary>
		/// Checks stop at the first failure, so the user sees only one message at a time.
		/// </summary>
		private bool validateFileTextBoxes()
		{
			// Only two checks are made: a non-empty save path, and an existing style sheet file
			// when one is given. The save path's folder is not checked.
			bool isValid = true;
			if(this.fileTextBox.Text.Trim() == "")
			{
				MessageBox.Show("Please enter a valid \"Save As\" file path.", "Invalid File Path", MessageBoxButtons.OK, MessageBoxIcon.Error);
				isValid = false;
				return isValid;
			}
			// A checked box with an empty path passes validation and exports with no style sheet,
			// the same as leaving it unchecked.
			if(this.setStyleSheetCheckBox.Checked && this.styleSheetFileTextBox.Text.Trim() != "")
				if(!System.IO.File.Exists(this.styleSheetFileTextBox.Text.Trim()))
				{
					MessageBox.Show("Please enter a valid Style Sheet file path.", "Invalid File Path", MessageBoxButtons.OK, MessageBoxIcon.Error);
					isValid = false;
					return isValid;
				}
			return isValid;
		}

		private void browseButton_Click(object sender, System.EventArgs e)
		{
			if(this.exportSaveAsFileDialog.ShowDialog(this) == DialogResult.OK)
				this.fileTextBox.Text = this.exportSaveAsFileDialog.FileName.Trim();
		}

		/// <summary>
		/// Runs once before the user can act. It fills the save path and decides which element
		/// checkboxes may be used.
		/// </summary>
		private void ExportXMLForm_Load(object sender, System.EventArgs e)
		{
			// Both the try and the catch assign this, so it is always set before the trim below.
			string xmlPath;
			try
			{
				// A missing key or value makes OpenSubKey or GetValue return null, so ToString
				// throws and the catch falls back to the default path.
				Microsoft.Win32.RegistryKey orthoKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Orthogonal Software Corporation\\PelnoNix");
				// A null key is allowed in using. GetValue then throws on the null reference, and
				// the catch handles it.
				using (orthoKey)
					xmlPath = orthoKey.GetValue("XMLPath").ToString();
			}
			catch
			{
				// This is the same default as the designer's text box and the save dialog's
				// FileName.
				xmlPath = "C:\\PelnoNixExport.xml";
			}

			//fall back to the default value when no path is stored
			if(xmlPath.Trim() == "")
				xmlPath = "C:\\PelnoNixExport.xml";

			//initial field value are set here
			this.fileTextBox.Text = xmlPath.Trim();
			// The path is joined without a separator, so installationPath must end with one, e.g.
			// "C:\Tools\" gives "C:\Tools\StyleSheets\".
			this.styleSheetFileDialog.InitialDirectory = this.installationPath + "StyleSheets\\";

			// Each flag is set to true by any matching file. More files of the same type change
			// nothing.
			bool isORMInDoc = false;
			bool isERInDoc = false;
			// A database model diagram counts as ER content just like an ER source model. An empty
			// list disables both groups.
			foreach(ModelFile file in this.modelFileList)
			{
				// For example, a list holding one ER source model sets only isERInDoc. The ORM
				// group is then unchecked and disabled, and all five ER boxes keep their designer
				// default of checked.
				if(file.FileType == PelnoNix.ModelFile.ModelFileType.VisioORMSourceModel)
					isORMInDoc = true;
				if(file.FileType == PelnoNix.ModelFile.ModelFileType.VisioERSourceModel)
					isERInDoc = true;
				if(file.FileType == PelnoNix.ModelFile.ModelFileType.VisioDatabaseModelDiagram)
					isERInDoc = true;
			}

			

			//disable elements not in this document
			if(!isORMInDoc)
			{
				// Unchecked as well as disabled, because the designer checks every box by default
				// and ExportModels reads only Checked, not Enabled.
				exportObjects.Checked = false;
				exportFacts.Checked = false;
				exportConstraints.Checked = false;
				exportRoles.Checked = false;				
				
				this.exportObjects.Enabled = false;
				this.exportFacts.Enabled = false;
				this.exportConstraints.Enabled = false;
				this.exportRoles.Enabled = false;
			}
			
			// This mirrors the ORM block for the five ER checkboxes.
			if(!isERInDoc)
			{							
				exportEntities.Checked = false;
				exportAttributes.Checked = false;
				exportRelationships.Checked = false;
				exportCategories.Checked = false;
				exportCompositeTypes.Checked = false;

				this.exportEntities.Enabled = false;										
				this.exportAttributes.Enabled = false;				
				this.exportRelationships.Enabled = false;
				this.exportCategories.Enabled = false;
				this.exportCompositeTypes.Enabled = false;
			}

			// Tool tips take the text as it is at load and do not follow later edits. The style
			// sheet tip starts empty.
			ToolTip toolT = new ToolTip();
			// Delays are in milliseconds: the tip appears after 1 s and hides after 5 s.
			toolT.AutoPopDelay = 5000;
			toolT.InitialDelay = 1000;
			toolT.ReshowDelay = 500;
			// Tips show even when the form is not the active window.
			toolT.ShowAlways = true;
			toolT.SetToolTip(this.styleSheetFileTextBox, this.styleSheetFileTextBox.Text.Trim());
			toolT.SetToolTip(this.fileTextBox, this.fileTextBox.Text.Trim());
		}

		/// <summary>
		/// This only closes the form, whether the button reads Cancel or, after an export, Close.
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
