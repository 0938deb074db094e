/*
 * Lists the models that are currently open in the Visio modeling engine and launches the toolbox
 * tools on the ones the user has checked. On load, the form reads the installation path from the
 * registry and wraps each open engine model as a checked ModelFile in the list box. It then turns
 * the tool menu items and toolbar buttons on or off, depending on whether any model, or any ORM
 * source model, is present. Checking or unchecking an item repeats that decision for the new
 * selection. The menu items and toolbar buttons open the export, ORM import and element browser
 * forms as modal dialogs over the checked items, and the import and browser forms close this form
 * when they return OK. The VME class creates the engine COM object, and the form uses it only
 * while loading.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Core = Microsoft.Office.Core;
using System.Runtime.InteropServices;

namespace PelnoNix
{
	/// <summary>
	/// PelnoNix -- Main form
	///
	/// Provides the user interface which integrates the model file tools with Visio
	/// and provides an About and Release Notes window
	/// </summary>

	public	class	PelnoNixForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set in PelnoNixForm_Load from the registry and passed to the About, Release Notes and
		/// Export XML forms, so it is null until the form has loaded.
		/// </summary>
		private string		installationPath;
		/// <summary>
		/// The Visio application given to the constructor; only ExportXMLForm receives it.
		/// </summary>
		private Visio.Application app;

		#region Windows Form Components
		private		System.Windows.Forms.MenuItem fileMenuItem;
		private		System.Windows.Forms.MenuItem exitMenuItem;
		private		System.Windows.Forms.MenuItem ToolsMenuItem;
		private		System.Windows.Forms.MenuItem helpMenuItem;
		private		System.Windows.Forms.MenuItem aboutMenuItem;
		private		System.Windows.Forms.MenuItem releaseNotesMenuItem;
		private		System.Windows.Forms.MainMenu mainMenu;
		private		System.Windows.Forms.MenuItem exportXMLMenuItem;
		private		System.Windows.Forms.MenuItem ormImportMenuItem;
		private		System.Windows.Forms.MenuItem elementBrowserMenuItem;
		private		System.Windows.Forms.MenuItem separatorMenuItem;
		private		System.Windows.Forms.MenuItem technicalSupportMenuItem;
		private		System.Windows.Forms.MenuItem evtaLinMenuItem;
		private		System.Windows.Forms.CheckedListBox modelFilesCheckedListBox;
		private		System.Windows.Forms.GroupBox modelFilesGroupBox;
		private		System.Windows.Forms.OpenFileDialog addFileDialog;
		private		System.Windows.Forms.MenuItem objectRoleModelingMenuItem;
		private		System.Windows.Forms.ToolBar orthogonalToolsToolBar;
		private		System.Windows.Forms.ToolBarButton exportXMLToolBarButton;
		private		System.Windows.Forms.ToolBarButton ormImportToolBarButton;
		private		System.Windows.Forms.ToolBarButton elementBrowserToolBarButton;

		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and the null check in Dispose
		/// skips it.
		/// </summary>
		private		System.ComponentModel.Container components = null;
		#endregion

		#region Form Constructor
		/// <summary>
		/// InitializeComponent must run first because it creates every control the handlers use.
		/// </summary>
		public PelnoNixForm(Visio.Application visioApp)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Constructor for windows form
			//
			app=visioApp;
		}


		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose call, not when called from
			// a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// The toolbar buttons are added in the order export, ORM import, element browser, and the
		/// Load, ItemCheck and ButtonClick handlers address them by those positions (0, 1, 2), so
		/// reordering the buttons changes which action each handler enables or runs.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PelnoNixForm));
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.fileMenuItem = new System.Windows.Forms.MenuItem();
			this.exitMenuItem = new System.Windows.Forms.MenuItem();
			this.ToolsMenuItem = new System.Windows.Forms.MenuItem();
			this.exportXMLMenuItem = new System.Windows.Forms.MenuItem();
			this.ormImportMenuItem = new System.Windows.Forms.MenuItem();
			this.elementBrowserMenuItem = new System.Windows.Forms.MenuItem();
			this.helpMenuItem = new System.Windows.Forms.MenuItem();
			this.releaseNotesMenuItem = new System.Windows.Forms.MenuItem();
			this.technicalSupportMenuItem = new System.Windows.Forms.MenuItem();
			this.evtaLinMenuItem = new System.Windows.Forms.MenuItem();
			this.objectRoleModelingMenuItem = new System.Windows.Forms.MenuItem();
			this.separatorMenuItem = new System.Windows.Forms.MenuItem();
			this.aboutMenuItem = new System.Windows.Forms.MenuItem();
			this.orthogonalToolsToolBar = new System.Windows.Forms.ToolBar();
			this.exportXMLToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.ormImportToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.elementBrowserToolBarButton = new System.Windows.Forms.ToolBarButton();
			this.modelFilesCheckedListBox = new System.Windows.Forms.CheckedListBox();
			this.modelFilesGroupBox = new System.Windows.Forms.GroupBox();
			this.addFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.modelFilesGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.fileMenuItem,
																					 this.ToolsMenuItem,
																					 this.helpMenuItem});
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.Index = 0;
			this.fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.exitMenuItem});
			this.fileMenuItem.Text = "File";
			// 
			// exitMenuItem
			// 
			this.exitMenuItem.Index = 0;
			this.exitMenuItem.Text = "Exit";
			this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
			// 
			// ToolsMenuItem
			// 
			this.ToolsMenuItem.Index = 1;
			this.ToolsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.exportXMLMenuItem,
																						  this.ormImportMenuItem,
																						  this.elementBrowserMenuItem});
			this.ToolsMenuItem.Text = "Tools";
			// 
			// exportXMLMenuItem
			// 
			this.exportXMLMenuItem.Index = 0;
			this.exportXMLMenuItem.Text = "Export XML";
			this.exportXMLMenuItem.Click += new System.EventHandler(this.exportXMLMenuItem_Click);
			// 
			// ormImportMenuItem
			// 
			this.ormImportMenuItem.Index = 1;
			this.ormImportMenuItem.Text = "ORM Import";
			this.ormImportMenuItem.Click += new System.EventHandler(this.ormImportMenuItem_Click);
			// 
			// elementBrowserMenuItem
			// 
			this.elementBrowserMenuItem.Index = 2;
			this.elementBrowserMenuItem.Text = "Element Browser";
			this.elementBrowserMenuItem.Click += new System.EventHandler(this.elementBrowserMenuItem_Click);
			// 
			// helpMenuItem
			// 
			this.helpMenuItem.Index = 2;
			this.helpMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.releaseNotesMenuItem,
																						 this.technicalSupportMenuItem,
																						 this.evtaLinMenuItem,
																						 this.objectRoleModelingMenuItem,
																						 this.separatorMenuItem,
																						 this.aboutMenuItem});
			this.helpMenuItem.Text = "Help";
			// 
			// releaseNotesMenuItem
			// 
			this.releaseNotesMenuItem.Index = 0;
			this.releaseNotesMenuItem.Text = "Release Notes";
			this.releaseNotesMenuItem.Click += new System.EventHandler(this.releaseNotesMenuItem_Click);
			// 
			// technicalSupportMenuItem
			// 
			this.technicalSupportMenuItem.Index = 1;
			this.technicalSupportMenuItem.Text = "Technical Support (WWW)";
			this.technicalSupportMenuItem.Click += new System.EventHandler(this.technicalSupportMenuItem_Click);
			// 
			// evtaLinMenuItem
			// 
			this.evtaLinMenuItem.Index = 2;
			this.evtaLinMenuItem.Text = "EvtaLin (WWW)";
			this.evtaLinMenuItem.Click += new System.EventHandler(this.evtaLinMenuItem_Click);
			// 
			// objectRoleModelingMenuItem
			// 
			this.objectRoleModelingMenuItem.Index = 3;
			this.objectRoleModelingMenuItem.Text = "ORM Community (WWW)";
			this.objectRoleModelingMenuItem.Click += new System.EventHandler(this.objectRoleModelingMenuItem_Click);
			// 
			// separatorMenuItem
			// 
			this.separatorMenuItem.Index = 4;
			this.separatorMenuItem.Text = "-";
			// 
			// aboutMenuItem
			// 
			this.aboutMenuItem.Index = 5;
			this.aboutMenuItem.Text = "About";
			this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
			// 
			// orthogonalToolsToolBar
			// 
			this.orthogonalToolsToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																									   this.exportXMLToolBarButton,
																									   this.ormImportToolBarButton,
																									   this.elementBrowserToolBarButton});
			this.orthogonalToolsToolBar.DropDownArrows = true;
			this.orthogonalToolsToolBar.Location = new System.Drawing.Point(0, 0);
			this.orthogonalToolsToolBar.Name = "orthogonalToolsToolBar";
			this.orthogonalToolsToolBar.ShowToolTips = true;
			this.orthogonalToolsToolBar.Size = new System.Drawing.Size(560, 42);
			this.orthogonalToolsToolBar.TabIndex = 17;
			this.orthogonalToolsToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.orthogonalToolsToolBar_ButtonClick);
			// 
			// exportXMLToolBarButton
			// 
			this.exportXMLToolBarButton.Text = "Export XML";
			this.exportXMLToolBarButton.ToolTipText = "Export model meta-data to XML";
			// 
			// ormImportToolBarButton
			// 
			this.ormImportToolBarButton.Text = "ORM Import";
			this.ormImportToolBarButton.ToolTipText = "Bulk import of ORM fact and object types";
			// 
			// elementBrowserToolBarButton
			// 
			this.elementBrowserToolBarButton.Text = "Element Browser";
			this.elementBrowserToolBarButton.ToolTipText = "Browse model elements";
			// 
			// modelFilesCheckedListBox
			// 
			this.modelFilesCheckedListBox.Location = new System.Drawing.Point(8, 24);
			this.modelFilesCheckedListBox.Name = "modelFilesCheckedListBox";
			this.modelFilesCheckedListBox.Size = new System.Drawing.Size(528, 184);
			this.modelFilesCheckedListBox.TabIndex = 18;
			this.modelFilesCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.modelFilesCheckedListBox_ItemCheck);
			// 
			// modelFilesGroupBox
			// 
			this.modelFilesGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.modelFilesCheckedListBox});
			this.modelFilesGroupBox.Location = new System.Drawing.Point(8, 48);
			this.modelFilesGroupBox.Name = "modelFilesGroupBox";
			this.modelFilesGroupBox.Size = new System.Drawing.Size(544, 216);
			this.modelFilesGroupBox.TabIndex = 21;
			this.modelFilesGroupBox.TabStop = false;
			this.modelFilesGroupBox.Text = "Model Files";
			// 
			// PelnoNixForm
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(560, 293);
			this.Controls.Add(this.modelFilesGroupBox);
			this.Controls.Add(this.orthogonalToolsToolBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(568, 320);
			this.Menu = this.mainMenu;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(568, 320);
			this.Name = "PelnoNixForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PelnoNix";
			this.Load += new System.EventHandler(this.PelnoNixForm_Load);
			this.modelFilesGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		#region Private Methods
		/// <summary>
		/// Position, Event Registration and Model File List Box population
		/// </summary>
		private	void	PelnoNixForm_Load(
			object		sender, 
			System.EventArgs	e
			)
		{
			// Becomes true as soon as one open model is an ORM source model and stays true.
			bool	orm_model = false;

			Cursor = Cursors.WaitCursor;

			// Get the installation path from the registry
			Microsoft.Win32.RegistryKey		ort_key;
			// Load expects this key and its InstallationPath value to exist, because it reads them
			// without a null check.
			ort_key=Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
				"Software\\EvtaLin Corporation" +
					"\\PelnoNix");
			installationPath=ort_key.GetValue("InstallationPath").ToString();
			ort_key.Close();

			ToolTip	checkedList_ToolTip = new ToolTip();
			// Delays are in milliseconds: the tip appears after 1 second, stays for 5 seconds, and
			// reappears 0.5 seconds after moving between controls.
			checkedList_ToolTip.AutoPopDelay = 5000;
			checkedList_ToolTip.InitialDelay = 1000;
			checkedList_ToolTip.ReshowDelay = 500;
			checkedList_ToolTip.ShowAlways = true;
			checkedList_ToolTip.SetToolTip(this.modelFilesCheckedListBox,
				this.modelFilesCheckedListBox.Text.Trim() );

			//open any currently open models in VME that can be read
			//by the toolbox
			VME		vmeEngine = new VME();

			// The enumerator is reset before use, and Next returns null once every model has been
			// returned, which ends the loop.
			MODELENGLib.IEnumIVMEModels e_Models=
				vmeEngine.vme.Models;

			e_Models.Reset();
			MODELENGLib.IVMEModel vme_Model=e_Models.Next();

			while(vme_Model!=null)
			{
				// Every open model is added already checked, so all of them are selected for the
				// tools at start-up.
				ModelFile		mf=new ModelFile(vme_Model);
				modelFilesCheckedListBox.Items.Add(mf,
					CheckState.Checked);

				if(!orm_model && mf.FileType==ModelFile.ModelFileType.VisioORMSourceModel)
					orm_model=true;

				vme_Model=e_Models.Next();
			}

			// The engine references are released here because they are needed only to build the
			// list.
			vme_Model=null;
			e_Models=null;
			vmeEngine=null;

			// With no ORM source model loaded, ORM import and its toolbar button (position 1) stay
			// disabled.
			if(!orm_model)
			{
				ormImportMenuItem.Enabled=false;
				orthogonalToolsToolBar.Buttons[1].Enabled=false;
			}

			// With no models at all, all three tools are disabled, including ORM import.
			if(this.modelFilesCheckedListBox.Items.Count==0)
			{
				exportXMLMenuItem.Enabled=false;
				ormImportMenuItem.Enabled=false;
				elementBrowserMenuItem.Enabled=false;
				orthogonalToolsToolBar.Buttons[0].Enabled=false;
				orthogonalToolsToolBar.Buttons[1].Enabled=false;
				orthogonalToolsToolBar.Buttons[2].Enabled=false;
			}
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Exit the toolbox
		/// </summary>
		private void exitMenuItem_Click	(
			object sender,
			System.EventArgs e
			)
		{
			Close();
		}

		/// <summary>
		/// Display the About this Form
		/// </summary>
		private void aboutMenuItem_Click(
			object sender, 
			System.EventArgs e
			)
		{
			// Shown modally and disposed as soon as the dialog closes.
			AboutForm af=new AboutForm(installationPath);
			af.ShowDialog();
			af.Dispose();
		}

		/// <summary>
		/// Display the release notes form
		/// </summary>
		private void releaseNotesMenuItem_Click(
			object sender, 
			System.EventArgs e
			)
		{
			ReleaseNotesForm	rnf=new ReleaseNotesForm(installationPath);
			rnf.ShowDialog();
			rnf.Dispose();
		}

		/// <summary>
		/// Start default browser at the vendor web site
		/// </summary>
		private void evtaLinMenuItem_Click(
			object sender, 
			System.EventArgs e
			)
		{
			Cursor = Cursors.WaitCursor;
			// Process.Start hands the address to the shell, which opens it with the default
			// handler.
			System.Diagnostics.Process.Start("www.toolbox-vendor.example");
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Start default browser at the technical support page
		/// </summary>
		private void technicalSupportMenuItem_Click(
			object sender, 
			System.EventArgs e
			)
		{
			Cursor = Cursors.WaitCursor;
			System.Diagnostics.Process.Start("www.toolbox-vendor.example/toolboxsupport.html");
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Start Export XML Form
		/// </summary>
		private void exportXMLMenuItem_Click(
			object sender, 
			System.EventArgs e
			)
		{
			// The checked-items collection belongs to the list box and is passed to the export
			// form as is.
			ExportXMLForm	exf=new ExportXMLForm(installationPath, 
				modelFilesCheckedListBox.CheckedItems, app);
			exf.ShowDialog();
			exf.Dispose();
		}
		
		/// <summary>
		/// Start ORM Import Form
		/// </summary>
		private void ormImportMenuItem_Click(
			object sender, 
			System.EventArgs e
			)
		{
			// An OK result from the import dialog also closes this main form.
			ORMImportForm	imp=new ORMImportForm(
				modelFilesCheckedListBox.CheckedItems);
			System.Windows.Forms.DialogResult	dr;
			dr=imp.ShowDialog();
			imp.Dispose();
			if(dr==System.Windows.Forms.DialogResult.OK)
				Close();
		}

		/// <summary>
		/// Start Element Browser form
		/// </summary>
		private void elementBrowserMenuItem_Click(
			object sender, 
			System.EventArgs e
			)
		{
			ElementBrowserForm	elb=new ElementBrowserForm(
				modelFilesCheckedListBox.CheckedItems);
			System.Windows.Forms.DialogResult	dr;
			dr=elb.ShowDialog();
			elb.Dispose();
			if(dr==System.Windows.Forms.DialogResult.OK)
				Close();
		}
		#endregion

		#region UI Control Key Event Handlers
		/// <summary>
		/// Runs the same actions as the three Tools menu handlers, chosen by the clicked button's
		/// position, so any change to a menu handler has to be repeated here.
		/// </summary>
		private		void	orthogonalToolsToolBar_ButtonClick
			(
			object									sender,
			System.Windows.Forms.ToolBarButtonClickEventArgs e
			)
		{
			System.Windows.Forms.DialogResult	dr;
			// IndexOf returns -1 for a button that is not in the toolbar, and no case matches it.
			switch(orthogonalToolsToolBar.Buttons.IndexOf(e.Button))
			{
					// Export XML 
				case 0:
					ExportXMLForm	exf=new ExportXMLForm(installationPath,
						modelFilesCheckedListBox.CheckedItems, app);
					exf.ShowDialog();
					exf.Dispose();
					break;
					// ORM Import 
				case 1:
					ORMImportForm	imp=new ORMImportForm(
						modelFilesCheckedListBox.CheckedItems);
					dr=imp.ShowDialog();
					imp.Dispose();
					if(dr==System.Windows.Forms.DialogResult.OK)
						Close();
					break;
					// Element Browser 
				case 2:
					ElementBrowserForm	elb=new ElementBrowserForm(
						modelFilesCheckedListBox.CheckedItems);
					dr=elb.ShowDialog();
					elb.Dispose();
					if(dr==System.Windows.Forms.DialogResult.OK)
						Close();
					break;
			}
		}

		/// <summary>
		/// Start default browser at the ORM community web site
		/// </summary>
		private void objectRoleModelingMenuItem_Click(
			object sender, 
			System.EventArgs e
			)
		{
			Cursor = Cursors.WaitCursor;
			System.Diagnostics.Process.Start("www.orm-community.example");
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Manage selection of model files for Toobox analysis
		/// </summary>
		private void modelFilesCheckedListBox_ItemCheck(
			object sender, 
			System.Windows.Forms.ItemCheckEventArgs e
			)
		{
			// ItemCheck fires before the check state changes, so CheckedItems still holds the old
			// selection; the changed item is therefore judged by e.NewValue and skipped in the
			// loop.
			bool		orm_model=false;
			bool		model_file_selected=false;
			bool		new_orm_model=false;

			ModelFile	itemBeingChanged=(ModelFile)modelFilesCheckedListBox.Items[e.Index];
			if(itemBeingChanged.FileType==ModelFile.ModelFileType.VisioORMSourceModel &&
				e.NewValue==CheckState.Checked)
				new_orm_model=true;
			// Checks every other checked item for its type; the changed item is excluded by
			// comparing references.
			for(int i=0;i<modelFilesCheckedListBox.CheckedItems.Count;i++)
				if(modelFilesCheckedListBox.Items[e.Index]!=modelFilesCheckedListBox.CheckedItems[i])
				{
					ModelFile	mf=(ModelFile)modelFilesCheckedListBox.CheckedItems[i];
					if(mf.FileType==ModelFile.ModelFileType.VisioORMSourceModel)
						orm_model=true;
					if(mf.FileType==ModelFile.ModelFileType.VisioERSourceModel||
						mf.FileType==ModelFile.ModelFileType.VisioDatabaseModelDiagram)
						model_file_selected=true;
				}

			// Example: checking an ORM model while only an ER model is checked sets new_orm_model
			// to true and enables import; unchecking that ORM model later leaves orm_model false
			// and disables import again.
			if(!orm_model && !new_orm_model)
			{
				ormImportMenuItem.Enabled=false;
				orthogonalToolsToolBar.Buttons[1].Enabled=false;
			}
			else
			{
				ormImportMenuItem.Enabled=true;
				orthogonalToolsToolBar.Buttons[1].Enabled=true;
			}
			
			// Determine whether Export & Element Browser menu items allowed
			if(!orm_model && !model_file_selected &&
				e.NewValue!=CheckState.Checked)
			{
				// Reached only when the change is an uncheck and no other checked item is an ORM,
				// ER or database diagram model, for example when the last checked file is
				// unchecked. Checking any item enables export and the browser whatever its type.
				exportXMLMenuItem.Enabled=false;
				orthogonalToolsToolBar.Buttons[0].Enabled=false;
				elementBrowserMenuItem.Enabled=false;
				orthogonalToolsToolBar.Buttons[2].Enabled=false;
			}
			else
			{
				exportXMLMenuItem.Enabled=true;
				orthogonalToolsToolBar.Buttons[0].Enabled=true;
				elementBrowserMenuItem.Enabled=true;
				orthogonalToolsToolBar.Buttons[2].Enabled=true;
			}
		}
		#endregion
	}

	/// <summary>
	/// Creates the Visio modeling engine COM object that PelnoNixForm_Load uses to enumerate the
	/// open models.
	/// </summary>
	public	class	VME
	{
		public MODELENGLib.VisioModelingEngine vme;

		public	VME()
		{
			try
			{
				// Tries the interop class first; if that throws for any reason, it creates the
				// engine from its CLSID instead.
				vme=new MODELENGLib.VisioModelingEngineClass();
			}
			catch(Exception)
			{
				Type		vmeType;
				System.Guid		vmeGUID=new System.Guid("{19FD6844-676F-4F5E-A319-1C237A6BE243}");

				// GetTypeFromCLSID returns a COM type for the class ID, and Activator then creates
				// the instance, which is cast to the engine interface.
				vmeType=Type.GetTypeFromCLSID(vmeGUID);
				vme=(MODELENGLib.VisioModelingEngine)Activator.CreateInstance(vmeType);
			}
		}
	}
}
