#region Using Directives
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
#endregion
namespace PelnoNix
{
	/// <summary>
	/// Summary description for ElementBrowserForm.
	/// Used to show the list of selected model dependent and independent elements.
	/// </summary>
	public class ElementBrowserForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button elementBrowserDeleteButton;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TreeView elementBrowserTreeView;
		private IList modelFileList;
		private bool deleteElements = false;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private IList deletedElementsList = new ArrayList();
		private System.Windows.Forms.Button elementBrowserResetButton;
		private System.Windows.Forms.DataGrid elementBrowserDataGrid;

		/// <summary>
		/// Constructor - Due to the visual complexity of the form, the visible components and the functionality are set up in a helper method
		/// </summary>
		/// <param name="fileList">List of models to interogate.</param>
		public ElementBrowserForm(IList fileList)
		{
			InitializeComponent();
			this.modelFileList = fileList;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null ) components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The compiler generated InitializeComponent() method has been modified to set the forms icon - the 
		/// .NET 1.X method did not respect the ICON in the properties of the project.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ElementBrowserForm));
			this.elementBrowserDeleteButton = new System.Windows.Forms.Button();
			this.elementBrowserResetButton = new System.Windows.Forms.Button();
			this.elementBrowserTreeView = new System.Windows.Forms.TreeView();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.elementBrowserDataGrid = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.elementBrowserDataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// elementBrowserDeleteButton
			// 
			this.elementBrowserDeleteButton.Location = new System.Drawing.Point(152, 232);
			this.elementBrowserDeleteButton.Name = "elementBrowserDeleteButton";
			this.elementBrowserDeleteButton.TabIndex = 5;
			this.elementBrowserDeleteButton.Text = "Delete";
			this.elementBrowserDeleteButton.Click += new System.EventHandler(this.elementBrowserDeleteButton_Click);
			// 
			// elementBrowserResetButton
			// 
			this.elementBrowserResetButton.Location = new System.Drawing.Point(64, 232);
			this.elementBrowserResetButton.Name = "elementBrowserResetButton";
			this.elementBrowserResetButton.TabIndex = 4;
			this.elementBrowserResetButton.Text = "Reset";
			this.elementBrowserResetButton.Click += new System.EventHandler(this.elementBrowserResetButton_Click);
			// 
			// elementBrowserTreeView
			// 
			this.elementBrowserTreeView.ImageIndex = -1;
			this.elementBrowserTreeView.Location = new System.Drawing.Point(8, 8);
			this.elementBrowserTreeView.Name = "elementBrowserTreeView";
			this.elementBrowserTreeView.SelectedImageIndex = -1;
			this.elementBrowserTreeView.Size = new System.Drawing.Size(288, 216);
			this.elementBrowserTreeView.Sorted = true;
			this.elementBrowserTreeView.TabIndex = 3;
			this.elementBrowserTreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.elementBrowserTreeView_BeforeSelect);
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(560, 264);
			this.okButton.Name = "okButton";
			this.okButton.TabIndex = 6;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(472, 264);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.TabIndex = 7;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// elementBrowserDataGrid
			// 
			this.elementBrowserDataGrid.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.elementBrowserDataGrid.DataMember = "";
			this.elementBrowserDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.elementBrowserDataGrid.Location = new System.Drawing.Point(304, 8);
			this.elementBrowserDataGrid.Name = "elementBrowserDataGrid";
			this.elementBrowserDataGrid.ReadOnly = true;
			this.elementBrowserDataGrid.Size = new System.Drawing.Size(336, 216);
			this.elementBrowserDataGrid.TabIndex = 8;
			// 
			// ElementBrowserForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(650, 298);
			this.Controls.Add(this.elementBrowserDataGrid);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.elementBrowserDeleteButton);
			this.Controls.Add(this.elementBrowserResetButton);
			this.Controls.Add(this.elementBrowserTreeView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ElementBrowserForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Element Browser";
			this.Load += new System.EventHandler(this.ElementBrowserForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.elementBrowserDataGrid)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Event handler for when the user presses the Delete button which will mark the selected element for deletion when they press OK
		/// </summary>
		private void elementBrowserDeleteButton_Click(object sender, System.EventArgs e)
		{
			// Nothing is deleted from the engine yet. OK acts on the marked list only once this
			// flag is set.
			this.deleteElements = true;
			// The button is enabled only when BeforeSelect saw a ModelElement tag, so the selected
			// node is expected to carry one here.
			ModelElement modelElement = (ModelElement) elementBrowserTreeView.SelectedNode.Tag;
			this.deletedElementsList.Add(modelElement);
			// Removing the node keeps the same element from being marked twice until Reset
			// rebuilds the tree.
			elementBrowserTreeView.SelectedNode.Remove();
		}

		/// <summary>
		/// Called when the user presses the OK button to delete the marked elements from their models.
		/// </summary>
		private void deleteElementCache()
		{
			MODELENGLib.IEnumIVMEModels models = new VME().vme.Models;
			MODELENGLib.IVMEModel vmeModel;
			foreach(ModelElement modelElement in this.deletedElementsList)
			{
				// The same model enumerator is reused for every marked element, so it is rewound
				// to search from the first model each time.
				models.Reset();
				vmeModel = models.Next();
				bool found = false;
				// The search stops at the first model whose file name matches exactly. An element
				// whose file matches no loaded model is skipped without any message.
				while(vmeModel!=null && !found)
					if(vmeModel.Filename == modelElement.ModelFilePath) 
					{
						found = true;
						vmeModel.DeleteElement(modelElement.ElementID);
					}
					else vmeModel = models.Next();
			}
			// Only the deletion path returns Abort, so the caller can tell that elements were
			// removed from the engine. Closing the modal form any other way leaves the result as
			// Cancel.
			this.DialogResult = DialogResult.Abort;
			this.Close();
		}

		/// <summary>
		/// Manual refresh call for the model TreeView for when an element is deleted, which when selected will refresh the whole TreeView for each model file.
		/// </summary>
		private void refreshElementBrowserTreeView()
		{
			this.Cursor = Cursors.WaitCursor;
			ElementBrowser elementBrowser = new ElementBrowser(this.elementBrowserTreeView, this.modelFileList);
			elementBrowser.refreshModelList();
			elementBrowser= null;
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// First off helper called to set up all the visible components and their functionality.
		/// </summary>
		private void ElementBrowserForm_Load(object sender, System.EventArgs e)
		{
			ToolTip tt = new ToolTip();
			tt.AutoPopDelay = 5000;
			tt.InitialDelay = 1000;
			tt.ReshowDelay = 500;
			tt.ShowAlways = true;
			// Delete stays disabled until a node holding a ModelElement is selected.
			this.elementBrowserDeleteButton.Enabled = false;
			this.elementBrowserDataGrid.CaptionVisible = false;
			this.elementBrowserDataGrid.CaptionText = "";
			DataGridTableStyle dataGridTableStyle = new DataGridTableStyle();
			dataGridTableStyle.ColumnHeadersVisible = false;
			dataGridTableStyle.ReadOnly = true;
			dataGridTableStyle.AllowSorting = true;
			dataGridTableStyle.RowHeadersVisible = false;
			// The DataGrid applies a table style only when its MappingName equals the bound list's
			// type name. ElementProperties must therefore be an ArrayList for these columns and
			// hidden headers to take effect.
			dataGridTableStyle.MappingName = "ArrayList";
			DataGridColumnStyle dataGridColumnStyle1 = new DataGridTextBoxColumn();
			dataGridColumnStyle1.HeaderText = "Property";
			dataGridColumnStyle1.MappingName= "PropertyName";
			dataGridColumnStyle1.ReadOnly = true;
			dataGridColumnStyle1.Width = 160;
			dataGridTableStyle.GridColumnStyles.Add(dataGridColumnStyle1);
			DataGridColumnStyle dataGridColumnStyle2 = new DataGridTextBoxColumn();
			dataGridColumnStyle2.HeaderText = "Value";
			dataGridColumnStyle2.MappingName= "PropertyValue";
			dataGridColumnStyle2.ReadOnly = true;
			dataGridColumnStyle2.Width = 310;
			dataGridTableStyle.GridColumnStyles.Add(dataGridColumnStyle2);
			this.elementBrowserDataGrid.TableStyles.Clear();
			this.elementBrowserDataGrid.TableStyles.Add(dataGridTableStyle);
			refreshElementBrowserTreeView();
		}

		/// <summary>
		/// Event handler for when the user presses OK on the form which closes the form and deletes the elements in the deletedElementsList.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			if(this.deleteElements) deleteElementCache();
			this.Close();
		}


		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Simple event handler that sets the delete button state accordingly to the currently selected node - if there is no tag then the root node is selected and 
		/// the button is disabled, if the tag type is a model element then the state is enabled.
		/// </summary>
		private void elementBrowserTreeView_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// The check compares the exact type, so a subclass of ModelElement also leaves Delete
			// disabled.
			if(e.Node.Tag==null) elementBrowserDeleteButton.Enabled = false;
			else if(e.Node.Tag.GetType() == typeof(PelnoNix.ModelElement)) elementBrowserDeleteButton.Enabled = true;
			else elementBrowserDeleteButton.Enabled = false;
			// This runs before the selection changes, so the grid shows the node about to be
			// selected.
			displayElementProperties(e.Node);
		}

		/// <summary>
		/// Clear the list and refresh the model TreeView
		/// </summary>
		private void elementBrowserResetButton_Click(object sender, System.EventArgs e)
		{
			// Marks live only in this list until OK, so clearing it and rebuilding the tree brings
			// the marked elements back untouched.
			this.deletedElementsList.Clear();
			this.deleteElements = false;
			refreshElementBrowserTreeView();
		}

		/// <summary>
		/// Bind the selected node ModelElement object to the form Datagrid to display its properties
		/// </summary>
		private void displayElementProperties(TreeNode node)
		{
			if(node.Tag!=null)
			{
				elementBrowserDataGrid.SetDataBinding(node.Tag,"ElementProperties");
				ModelElement me = (ModelElement)node.Tag;
				switch(me.Type)
				{
					case PelnoNix.ModelElement.ElementType.ObjectType:
						elementBrowserDataGrid.CaptionText = "Object Type: "+node.Text;
						elementBrowserDataGrid.CaptionVisible = true;
						break;
					case PelnoNix.ModelElement.ElementType.Predicate:
						elementBrowserDataGrid.CaptionText = "Fact Type: "+node.Text;
						elementBrowserDataGrid.CaptionVisible = true;
						break;
					case PelnoNix.ModelElement.ElementType.Attribute:
						elementBrowserDataGrid.CaptionText = "Attribute Type: "+node.Text;
						elementBrowserDataGrid.CaptionVisible = true;
						break;
					case PelnoNix.ModelElement.ElementType.Category:
						elementBrowserDataGrid.CaptionText = "Category: "+node.Text;
						elementBrowserDataGrid.CaptionVisible = true;
						break;
					case PelnoNix.ModelElement.ElementType.Entity:
						elementBrowserDataGrid.CaptionText = "Entity Type: "+node.Text;
						elementBrowserDataGrid.CaptionVisible = true;
						break;
					case PelnoNix.ModelElement.ElementType.Relationship:
						elementBrowserDataGrid.CaptionText = "Relationship Type: "+node.Text;
						elementBrowserDataGrid.CaptionVisible = true;
						break;
					// Element types without a listed caption show their properties with no
					// caption.
					default:
						elementBrowserDataGrid.CaptionVisible = false;
						elementBrowserDataGrid.CaptionText = "";
						break;
				}
			}
			else
			{
				// A node without a tag, such as a model root, clears the grid.
				elementBrowserDataGrid.CaptionVisible = false;
				elementBrowserDataGrid.SetDataBinding(null,null);
				elementBrowserDataGrid.CaptionText = "";
			}
		}
	}
}
