/*
 * Exercises the element browser: its tree of model files, element groups and elements, and
 * deleting an element through the Delete and OK buttons. Only the ModelFile list given to the form
 * is shown, not every open drawing.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using MODELENGLib;
using PelnoNix;
using Xunit;

public class ElementBrowserTests : Drawings
{
	private static string[] Texts(TreeNodeCollection nodes)
	{
		return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
	}

	[Fact]
	public void TreeShowsORMAndERElementsAndDeletesMarkedOnesOnOK()
	{
		ORMModel orm = Open<ORMModel>("ORM Source Model", "orm.vsd");
		IVMEORMObjectType person = orm.CreateObjectType();
		person.name = "Person";
		IVMEORMPredicate smokes = orm.CreatePredicate();
		smokes.Arity = 1;
		smokes.get_Role(1).RolePlayer = person;
		smokes.get_Role(1).Reading = "... smokes";
		ERModel er = Open<ERModel>("DBMODL_U.VST", "db.vsd");
		Entity customer = er.AddEntity("Customer");
		customer.AddAttribute("CustomerId");
		er.AddRelationship(customer, er.AddEntity("Order")).ForwardConceptualName = "places";
		// This drawing is opened but not passed to the form, so it must not appear in the tree.
		Open<ERModel>("ER Source Model", "unchecked.vsd");

		ElementBrowserForm form = new ElementBrowserForm(new ArrayList { new ModelFile(orm), new ModelFile(er) });
		form.Show();
		TreeView tree = Find<TreeView>(form, "elementBrowserTreeView");
		// Files and groups are sorted by name, so db.vsd comes first even though the list passes
		// orm.vsd first. A relationship reads first entity, forward name, second entity.
		Assert.Equal(new[] { "db.vsd", "orm.vsd" }, Texts(tree.Nodes));
		TreeNode db = tree.Nodes[0], model = tree.Nodes[1];
		Assert.Equal(new[] { "Entities", "Relationships" }, Texts(db.Nodes));
		Assert.Equal(new[] { "Customer", "Order" }, Texts(db.Nodes[0].Nodes));
		Assert.Equal(new[] { "CustomerId" }, Texts(db.Nodes[0].Nodes[0].Nodes));
		Assert.Equal(new[] { "Customer places Order" }, Texts(db.Nodes[1].Nodes));
		Assert.Equal(new[] { "Fact Types", "Object Types" }, Texts(model.Nodes));
		Assert.Equal(new[] { "Person smokes" }, Texts(model.Nodes[0].Nodes));

		Button delete = Find<Button>(form, "elementBrowserDeleteButton");
		// A group node leaves Delete disabled; only an element node enables it.
		tree.SelectedNode = model.Nodes[0];
		Assert.False(delete.Enabled);
		tree.SelectedNode = model.Nodes[0].Nodes[0];
		Assert.True(delete.Enabled);
		delete.PerformClick();
		// The node leaves the tree at once. The model itself is checked only after OK, which the
		// form reports as Abort.
		Assert.Empty(model.Nodes[0].Nodes);
		Find<Button>(form, "okButton").PerformClick();

		Assert.Equal(DialogResult.Abort, form.DialogResult);
		IEnumIVMEModelElements left = orm.Elements;
		// All gathers the enumerator through Reset and Next. Only Person is left once the fact
		// type has been deleted.
		Assert.Equal(new[] { person.ElementID }, All(left.Reset, left.Next).Select(e => e.ElementID));
	}

	[Fact]
	public void FactTypeWithNoForwardReadingIsListedBlank()
	{
		ORMModel orm = Open<ORMModel>("ORM Source Model", "orm.vsd");
		IVMEORMPredicate owns = orm.CreatePredicate();
		owns.Arity = 2;
		owns.get_Role(1).RolePlayer = orm.CreateObjectType();
		owns.get_Role(2).RolePlayer = orm.CreateObjectType();
		// Only role 2 has a reading, so there is no forward reading and the fact type's node text
		// is empty.
		owns.get_Role(2).Reading = "... is owned by ...";

		ElementBrowserForm form = new ElementBrowserForm(new ArrayList { new ModelFile(orm) });
		form.Show();
		TreeNode model = Find<TreeView>(form, "elementBrowserTreeView").Nodes[0];
		Assert.Equal(new[] { "" }, Texts(model.Nodes[0].Nodes));
		form.Close();
	}
}
