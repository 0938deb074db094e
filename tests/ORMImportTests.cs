using System.Linq;
using PelnoNix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ORMImportTests
{
	private static object[] Pairs(FactData fact)
	{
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
		processor.LoadText("data/facts.txt", true);
		FactData[] facts = processor.facts.Cast<FactData>().ToArray();

		Assert.True(facts[0].IgnoredLine);
		Assert.Equal(new object[] { "Person(Id):Object", "works for:Predicate", "Company:Object", "// who pays:Comment" }, Pairs(facts[2]));
	}
}
