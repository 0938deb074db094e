/*
 * Exercises importing facts from text files into an ORM model. FactProcessor parses lines into
 * FactData, FactWriter writes them into a drawing named by the caller, and ORMImportForm joins the
 * two for a chosen model. The assembly-wide attribute turns off test parallelization, so tests
 * sharing the simulated host and temporary files run one at a time. Pairs flattens a parsed fact
 * into element:type strings, so one assertion covers a whole line.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using MODELENGLib;
using PelnoNix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ORMImportTests : Drawings
{
	private static object[] Pairs(FactData fact)
	{
		// elements and elementTypes are parallel lists. Zip pairs them index by index and stops at
		// the shorter one.
		return fact.elements.Cast<object>().Zip(fact.elementTypes.Cast<object>(), (e, t) => (object)(e + ":" + t)).ToArray();
	}

	[Fact]
	public void LoadTextParsesCapitalisedBracketedAndCommentLines()
	{
		FactProcessor processor = new FactProcessor();
		processor.LoadText("data/facts.txt", false);
		FactData[] facts = processor.facts.Cast<FactData>().ToArray();

		Assert.Equal(new[] { 1, 3, 4, 5 }, facts.Select(f => f.LineNumber));
		Assert.Equal(new object[] { "Person:Object", "has:Predicate", "Name():Object" }, Pairs(facts[0]));
		Assert.Equal(new object[] { "// a comment on its own:Comment" }, Pairs(facts[1]));
		Assert.Equal(new object[] { "Person(Id):Object", "works for:Predicate", "Company:Object", "// who pays:Comment" }, Pairs(facts[2]));
		Assert.True(facts[3].IgnoredLine);
		Assert.False(facts[0].IgnoredLine);
	}

	[Fact]
	public void BracketsOnlyTakesOnlyBracketedNamesAsObjects()
	{
		FactProcessor processor = new FactProcessor();
		// With brackets-only set, the first line is ignored, while the bracketed third line parses
		// as before.
		processor.LoadText("data/facts.txt", true);
		FactData[] facts = processor.facts.Cast<FactData>().ToArray();

		Assert.True(facts[0].IgnoredLine);
		Assert.Equal(new object[] { "Person(Id):Object", "works for:Predicate", "Company:Object", "// who pays:Comment" }, Pairs(facts[2]));
	}

	[Fact]
	public void FactWriterWritesEachNewFactIntoTheORMModel()
	{
		ORMModel orm = Open<ORMModel>("ORM Source Model", "import.vsd");
		FactProcessor processor = new FactProcessor();
		processor.LoadText("data/import.txt", false);
		// The writer is given the drawing by name, import.vsd as opened above, and reads the facts
		// through the enumerator.
		new FactWriter(processor.facts.GetEnumerator(), "import.vsd").WriteFacts();

		IEnumIVMEORMObjectTypes objects = orm.ObjectTypes;
		// Person gets reference mode Id from the text, and Name comes out as the only value type.
		Assert.Equal(new[] { "Person:Id:False", "Company::False", "Name::True", "Country::False" },
			All(objects.Reset, objects.Next).Select(o => o.name + ":" + o.ReferenceMode + ":" + (o.kind == VMEOTKind.VMEOTK_VALUE)));
		IEnumIVMEORMPredicates predicates = orm.Predicates;
		var facts = All(predicates.Reset, predicates.Next);
		// The last line repeats the first, so it is not written again.
		Assert.Equal(new[] { "... works for ...|", "... has ...|", "... was born in ...|... is birthplace of ..." },
			facts.Select(p => p.get_Role(1).Reading + "|" + p.get_Role(2).Reading));
		// The third fact has readings in both directions, and its players are Person and Country
		// in role order.
		Assert.Equal(new[] { "Person", "Country" }, new[] { facts[2].get_Role(1).RolePlayer.name, facts[2].get_Role(2).RolePlayer.name });
	}

	[Fact]
	public void ImportFormRefusesAMissingFileThenImportsIntoTheChosenORMModel()
	{
		ERModel db = Open<ERModel>("Database Model Diagram", "db.vsd");
		ORMModel orm = Open<ORMModel>("ORM Source Model", "form.vsd");
		ORMImportForm form = new ORMImportForm(new ArrayList { new ModelFile(db), new ModelFile(orm) });
		form.Show();
		ComboBox models = Find<ComboBox>(form, "modelComboBox");
		TextBox file = Find<TextBox>(form, "fileTextBox");
		Button import = Find<Button>(form, "importButton");
		// Only the ORM drawing is offered; the database diagram is left out of the combo box.
		Assert.Equal(new[] { "form.vsd" }, models.Items.Cast<object>().Select(i => i.ToString()));

		file.Text = "data/missing.txt";
		// A missing path shows Invalid File Path and leaves the form open for another try.
		Assert.Equal(new[] { "Invalid File Path" }, Dismissing(import.PerformClick));
		Assert.True(form.Visible);
		file.Text = "data/import.txt";
		import.PerformClick();
		Assert.Equal(DialogResult.OK, form.DialogResult);
		IEnumIVMEORMPredicates predicates = orm.Predicates;
		// This is the same file as the FactWriter test, so again three fact types are written.
		Assert.Equal(3, All(predicates.Reset, predicates.Next).Count);
	}
}
