/*
 * Exercises the XML export of ORM and ER models built in the simulated host, and the merging of a
 * subtype extract into that export. Export wraps each model in a ModelFile, runs XMLExport into
 * one temporary file and loads it back, so every check is an XPath query. BuildORM and BuildER
 * build small models whose element IDs the tests then look up. The ORM export shows a dialog, so
 * it runs inside Dismissing. The newer schema wraps listed items in a plural element, while the
 * old schema puts them straight under their parent.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Xml;
using MODELENGLib;
using PelnoNix;
using Xunit;

public class ExportTests : Drawings
{
	/// <summary>
	/// One fixed path is shared by every test and overwritten by each export. The assembly-wide
	/// attribute that disables test parallelization keeps two exports from writing it at once.
	/// </summary>
	private readonly string output = Path.Combine(Path.GetTempPath(), "PelnoNixExportTest.xml");

	private XmlDocument Export(bool oldSchema, string styleSheet, params IVMEModel[] models)
	{
		ArrayList files = new ArrayList(models.Select(m => new ModelFile(m)).ToArray());
		new XMLExport(app).ExportModels(output, true, true, true, true, true, true, true, true, true, "1.0.0.0", styleSheet, files, oldSchema);
		XmlDocument doc = new XmlDocument();
		doc.Load(output);
		return doc;
	}

	/// <summary>Person(Id) has Name, Person works for Company, with constraints on them.</summary>
	private ORMModel BuildORM(out Predicate has, out Predicate worksFor)
	{
		ORMModel orm = Open<ORMModel>("ORM Source Model", "orders.vsd");
		ObjectType person = (ObjectType)orm.CreateObjectType();
		person.name = "Person";
		// The data type's physical name is what the export writes as PhysicalDatatype, here int,
		// next to the Id reference mode.
		person.ReferenceMode = "Id";
		person.DataType = new DataType { ConceptualName = "Numeric", PhysicalName = "int" };
		ObjectType name = (ObjectType)orm.CreateObjectType();
		name.name = "Name";
		name.kind = VMEOTKind.vmeOT_ValueType;
		// The braces are dropped on export: AllowableValues comes out as 'A'..'Z'.
		name.ValueConstraint = "{'A'..'Z'}";
		ObjectType company = (ObjectType)orm.CreateObjectType();
		company.name = "Company";
		has = (Predicate)orm.CreatePredicate();
		has.Arity = 2;
		has.get_Role(1).RolePlayer = person;
		has.get_Role(2).RolePlayer = name;
		// Each ... is filled with a role player, starting from the reading's own role, so role 2's
		// "... is of ..." becomes Name is of Person.
		has.get_Role(1).Reading = "... has ...";
		has.get_Role(2).Reading = "... is of ...";
		worksFor = (Predicate)orm.CreatePredicate();
		worksFor.Arity = 2;
		worksFor.get_Role(1).RolePlayer = person;
		worksFor.get_Role(2).RolePlayer = company;
		// The %1 and %2 form names role players by position and gives Person works for Company.
		worksFor.get_Role(1).Reading = "%1 works for %2";
		// A uniqueness constraint on one role of one fact exports as internal and as the preferred
		// identifier. The exclusion spans a role of each fact, so it is external, with one role
		// sequence per array.
		orm.AddConstraint(VMEModelElementKind.vmeKind_ORMUniquenessConstraint, new[] { has.get_Role(1) }).IsPrimaryReference = true;
		orm.AddConstraint(VMEModelElementKind.vmeKind_ORMExclusionConstraint, new[] { has.get_Role(1) }, new[] { worksFor.get_Role(1) });
		return orm;
	}

	[Fact]
	public void ORMSourceModelIsExportedWithItsObjectsFactsRolesAndConstraints()
	{
		Predicate has, worksFor;
		ORMModel orm = BuildORM(out has, out worksFor);
		XmlDocument doc = null;
		var dialogs = Dismissing(() => doc = Export(false, "style.xslt", orm));

		// VBA is refused here, so the subtype links are skipped after a message.
		Assert.Equal(new[] { "Export Object Subtype-Supertype Elements" }, dialogs);
		// A non-blank style sheet name yields an xml-stylesheet processing instruction of type
		// text/xsl.
		Assert.Equal("type=\"text/xsl\" href=\"style.xslt\"", doc.SelectSingleNode("processing-instruction('xml-stylesheet')").Value);
		Assert.Contains("(v1.0.0.0)", doc.SelectSingleNode("comment()").Value);
		XmlNode model = doc.SelectSingleNode("/VisioModels/ORMSourceModels/ORMSourceModel[@FileName='orders.vsd']");
		XmlElement person = (XmlElement)model.SelectSingleNode("Objects/Object[@ObjectName='Person']");
		Assert.Equal("Id", person.GetAttribute("ReferenceMode"));
		Assert.Equal("int", person.GetAttribute("PhysicalDatatype"));
		// Person plays role 1 of both facts, hence two PlayedRole entries; both constraints touch
		// has, hence its two FactConstraint entries.
		Assert.Equal(2, person.SelectNodes("PlayedRoles/PlayedRole").Count);
		Assert.Equal("'A'..'Z'", model.SelectSingleNode("Objects/Object[@ObjectName='Name']/@AllowableValues").Value);
		Assert.Equal("Value Type", model.SelectSingleNode("Objects/Object[@ObjectName='Name']/@ObjectKind").Value);

		XmlNode fact = model.SelectSingleNode("Facts/Fact[@FactID='" + has.ElementID + "']");
		Assert.Equal(new[] { "Person has Name", "Name is of Person" }, fact.SelectNodes("FactReadings/FactReading").Cast<XmlNode>().Select(n => n.InnerText));
		Assert.Equal(2, fact.SelectNodes("FactConstraints/FactConstraint").Count);
		Assert.Equal("Person works for Company", model.SelectSingleNode("Facts/Fact[@FactID='" + worksFor.ElementID + "']/FactReadings/FactReading").InnerText);
		Assert.Equal("2", model.SelectSingleNode("Roles/Role[@RoleID='" + has.get_Role(2).ElementID + "']/@PredicatePosition").Value);

		XmlElement unique = (XmlElement)model.SelectSingleNode("Constraints/Constraint[@ConstraintType='Uniqueness']");
		Assert.Equal("true", unique.GetAttribute("IsInternal"));
		Assert.Equal("true", unique.GetAttribute("IsPrimaryReference"));
		XmlElement exclusion = (XmlElement)model.SelectSingleNode("Constraints/Constraint[@ConstraintType='Exclusion']");
		Assert.Equal("false", exclusion.GetAttribute("IsInternal"));
		// Role sequence items keep the order in which the sequences were given to AddConstraint.
		Assert.Equal(new[] { has.get_Role(1).ElementID.ToString(), worksFor.get_Role(1).ElementID.ToString() },
			exclusion.SelectNodes("RoleSequences/RoleSequence/RoleSequenceItems/RoleSequenceItem/@RoleSequenceItemRoleID").Cast<XmlNode>().Select(n => n.Value));
	}

	[Fact]
	public void OldSchemaPutsListedItemsStraightUnderTheirElement()
	{
		Predicate has, worksFor;
		ORMModel orm = BuildORM(out has, out worksFor);
		XmlDocument doc = null;
		// A style sheet of a single space gives no processing instruction. The dialog is cleared
		// here but not checked.
		Dismissing(() => doc = Export(true, " ", orm));

		Assert.Null(doc.SelectSingleNode("processing-instruction('xml-stylesheet')"));
		XmlNode model = doc.SelectSingleNode("/VisioModels/ORMSourceModels/ORMSourceModel");
		// Without the wrappers, Person's two roles and the two readings of has sit directly under
		// their elements, and no PlayedRoles element appears.
		Assert.Equal(2, model.SelectNodes("Objects/Object[@ObjectName='Person']/PlayedRole").Count);
		Assert.Empty(model.SelectNodes("Objects/Object/PlayedRoles"));
		Assert.Equal(2, model.SelectNodes("Facts/Fact[@FactID='" + has.ElementID + "']/FactReading").Count);
		Assert.Equal(2, model.SelectNodes("Constraints/Constraint[@ConstraintType='Exclusion']/RoleSequence/RoleSequenceItem").Count);
	}

	/// <summary>Customer places Order, a category of Customer and composite types, in an ER model.</summary>
	private ERModel BuildER(string template, string fileName)
	{
		ERModel er = Open<ERModel>(template, fileName);
		Entity customer = er.AddEntity("Customer");
		Attribute id = customer.AddAttribute("CustomerId");
		Attribute kind = customer.AddAttribute("Kind");
		// The primary key annotation on CustomerId exports with AnnotationType Primary Key.
		customer.AddAnnotation(VMEEREntityAnnotationKind.VME_EEAK_PRIMARY_KEY, id).PrimaryKeyOption = VMEPrimaryKeyOption.VME_PKO_PK;
		Entity order = er.AddEntity("Order");
		Attribute orderCustomer = order.AddAttribute("CustomerId");
		BinaryRelationship places = er.AddRelationship(customer, order);
		places.ForwardConceptualName = "places";
		places.DeleteRule = VMEERRIRuleKind.VME_ERRIRULE_CASCADE;
		// First holds the parent's key and Second the child's column. This makes Customer the
		// referenced side and Order the referencing side of the foreign key.
		places.First.Add(id);
		places.Second.Add(orderCustomer);
		// The pair is minimum then maximum, so 5 is written as FirstMaximumCardinality.
		places.FirstCardinality = new[] { 1, 5 };
		// Kind, Customer's second attribute, is the discriminator, and its ColumnNumber exports as
		// 2.
		er.AddCategory(customer).Descriminator = kind;
		CompositeType address = er.AddCompositeType("Address");
		// Giving USAddress a supertype marks Address with HasSubtypes and lists USAddress's ID
		// under it.
		er.AddCompositeType("USAddress").Supertype = address;
		return er;
	}

	[Fact]
	public void DatabaseModelDiagramAndERSourceModelAreExportedWithTheirERElements()
	{
		ERModel diagram = BuildER("Database Model Diagram", "db.vsd");
		ERModel source = BuildER("ER Source Model", "er.vsd");
		// A Database Model Diagram exports under LogicalModels and an ER Source Model under
		// ERSourceModels. With no ORM model, the ORMSourceModels element is left out entirely.
		XmlDocument doc = Export(false, "", diagram, source);

		Assert.NotNull(doc.SelectSingleNode("/VisioModels/ERSourceModels/ERSourceModel[@FileName='er.vsd']/Entities"));
		XmlNode model = doc.SelectSingleNode("/VisioModels/LogicalModels/LogicalModel[@FileName='db.vsd']");
		Assert.Null(doc.SelectSingleNode("/VisioModels/ORMSourceModels"));
		XmlNode customer = model.SelectSingleNode("Entities/Entity[@PhysicalName='Customer']");
		XmlNode order = model.SelectSingleNode("Entities/Entity[@PhysicalName='Order']");
		string places = model.SelectSingleNode("Relationships/Relationship/@RelationshipID").Value;
		Assert.Equal(2, customer.SelectNodes("EntityAttributes/EntityAttribute").Count);
		Assert.Equal("Primary Key", customer.SelectSingleNode("EntityAnnotations/EntityAnnotation/@AnnotationType").Value);
		Assert.Equal(places, customer.SelectSingleNode("ReferencedForeignKeys/ReferencedForeignKey/@ReferencedForeignKeyRelationshipID").Value);
		Assert.Equal(places, order.SelectSingleNode("ReferencingForeignKeys/ReferencingForeignKey/@ReferencingForeignKeyRelationshipID").Value);
		// Order only references, so it has no ReferencedForeignKeys element at all rather than an
		// empty one.
		Assert.Null(order.SelectSingleNode("ReferencedForeignKeys"));

		XmlElement relationship = (XmlElement)model.SelectSingleNode("Relationships/Relationship");
		Assert.Equal("Cascade", relationship.GetAttribute("DeleteRule"));
		Assert.Equal("5", relationship.GetAttribute("FirstMaximumCardinality"));
		Assert.Equal(customer.Attributes["EntityID"].Value, relationship.GetAttribute("FirstEntityID"));
		Assert.Equal("2", model.SelectSingleNode("Attributes/Attribute[@PhysicalName='Kind']/@ColumnNumber").Value);
		Assert.Equal(customer.Attributes["EntityID"].Value, model.SelectSingleNode("Categories/Category/@ParentEntityID").Value);
		XmlElement address = (XmlElement)model.SelectSingleNode("CompositeTypes/CompositeType[@CompositeTypeName='Address']");
		Assert.Equal("true", address.GetAttribute("HasSubtypes"));
		Assert.Equal(model.SelectSingleNode("CompositeTypes/CompositeType[@CompositeTypeName='USAddress']/@CompositeTypeID").Value,
			address.SelectSingleNode("SubtypeCompositeTypes/SubtypeCompositeType/@SubtypeCompositeTypeID").Value);
	}

	[Fact]
	public void SubtypeLinksAreMergedIntoTheExportInBothSchemas()
	{
		Predicate has, worksFor;
		ORMModel orm = BuildORM(out has, out worksFor);
		string subtypes = Path.Combine(Path.GetTempPath(), "SubtypeExtract.xml");
		int person = has.get_Role(1).RolePlayer.ElementID, company = worksFor.get_Role(2).RolePlayer.ElementID;
		// A hand-written extract naming orders.vsd, the drawing BuildORM opens, with Person as
		// supertype and Company as subtype.
		File.WriteAllText(subtypes, "<ORMSubtypes><Model FileName = \"orders.vsd\"><SubtypePredicate ID = \"99\" SupertypeID = \"" + person +
			"\" SubtypeID = \"" + company + "\" IsPrimary = \"true\" /></Model></ORMSubtypes>");
		foreach (bool oldSchema in new[] { false, true })
		{
			XmlDocument doc = null;
			Dismissing(() => doc = Export(oldSchema, "", orm));
			// The merge takes the extract's path and the exported document and returns the merged
			// document; the two empty strings are passed as they stand.
			doc = new SubtypeMerger().MergeXMLFiles(subtypes, doc, oldSchema, "", "");

			// The new schema wraps links in Subtypes and Supertypes, while the old one puts
			// Subtype and Supertype straight under the Object.
			string wrap = oldSchema ? "" : "Subtypes/", wrapSuper = oldSchema ? "" : "Supertypes/";
			XmlNode objects = doc.SelectSingleNode("//ORMSourceModel/Objects");
			Assert.Equal(company.ToString(), objects.SelectSingleNode("Object[@ObjectID='" + person + "']/" + wrap + "Subtype/@SubtypeObjectID").Value);
			// Each link shows on both ends: the supertype lists the subtype's ID, and the subtype
			// carries the IsPrimary flag.
			Assert.Equal("true", objects.SelectSingleNode("Object[@ObjectID='" + company + "']/" + wrapSuper + "Supertype/@IsPrimary").Value);
		}
	}
}
