// Stand-in for Visio's modeling engine (MODELENGLib), which only the host has. It holds the open
// models in memory and does the engine's work on them, with only the members the add-in calls;
// the classes below let the host or a test open a model and build its elements.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MODELENGLib
{
	public enum VMEModelKind
	{
		vmeMKORM = 1, VMEModelKind_ORM = 1,
		vmeMKER = 2, VMEModelKind_LogicalER = 2,
		vmeMKEntityRelationship = 3, VMEModelKind_PhysicalER = 3
	}

	public enum VMEModelElementKind
	{
		vmeKind_ORMObjectType = 1, VMEModelElementKind_ORM_ObjectType = 1,
		vmeKind_ORMPredicate = 2, VMEModelElementKind_ORM_Predicate = 2,
		vmeKind_ORMRole = 3,
		vmeKind_ORMTerm = 4,
		vmeKind_ORMEqualityConstraint = 5,
		vmeKind_ORMExclusionConstraint = 6,
		vmeKind_ORMFrequencyConstraint = 7,
		vmeKind_ORMIndexAnnotation = 8,
		vmeKind_ORMMandatoryConstraint = 9,
		vmeKind_ORMRingConstraint = 10,
		vmeKind_ORMSubsetConstraint = 11,
		vmeKind_ORMUniquenessConstraint = 12,
		VME_ENTITY = 20, VMEModelElementKind_ER_Entity = 20,
		VME_ATTRIBUTE = 21,
		VME_RELATIONSHIP = 22, VMEModelElementKind_ER_Relationship = 22,
		VME_CATEGORY = 23, VMEModelElementKind_ER_Category = 23,
		VME_COMPOSITETYPE = 24
	}

	public enum VMEOTKind
	{
		vmeOT_EntityType = 1, VMEOTKind_Entity = 1, VMEOTK_ENTITY = 1,
		vmeOT_ValueType = 2, VMEOTKind_Value = 2, VMEOTK_VALUE = 2,
		vmeOT_Object = 3, VMEOTKind_External = 3,
		vmeOT_Unknown = 4
	}

	public enum VMEORMPredicateStorageKind
	{
		vmeORMStore_Stored = 1, VMEORMPredicateStorageKind_Stored = 1,
		vmeORMStore_Derived = 2, VMEORMPredicateStorageKind_Derived = 2,
		vmeORMStore_StoredAndDerived = 3, VMEORMPredicateStorageKind_DerivedAndStored = 3,
		vmeORMStore_Unknown = 4
	}

	[Flags]
	public enum VMEORMRingOption
	{
		vmeORMRing_Acyclic = 1, vmeORMRing_Antisymmetric = 2, vmeORMRing_Asymmetric = 4,
		vmeORMRing_Intransitive = 8, vmeORMRing_Irreflexive = 16, vmeORMRing_Symmetric = 32
	}

	public enum VMECollectionType
	{
		VME_COLLECTION_NONE = 0, VMECollectionType_None = 0,
		VME_COLLECTION_SET = 1, VMECollectionType_Set = 1,
		VME_COLLECTION_MULTISET = 2, VMECollectionType_Multiset = 2,
		VME_COLLECTION_LIST = 3, VMECollectionType_List = 3,
		VME_COLLECTION_ARRAY = 4, VMECollectionType_Array = 4,
		VME_COLLECTION_UPPER_BOUND = 5
	}

	public enum VMEERRIRuleKind
	{
		VME_ERRIRULE_NO_ACTION = 0, VMEERRIRuleKind_NoAction = 0,
		VME_ERRIRULE_CASCADE = 1, VMEERRIRuleKind_Cascade = 1,
		VME_ERRIRULE_SET_NULL = 2, VMEERRIRuleKind_SetNull = 2,
		VME_ERRIRULE_SET_DEFAULT = 3, VMEERRIRuleKind_SetDefault = 3,
		VME_ERRIRULE_DNE = 4, VMEERRIRuleKind_DoNotEnforce = 4
	}

	public enum VMEEREntityAnnotationKind
	{
		VME_EEAK_PRIMARY_KEY = 1, VME_EEAK_ALTERNATE_KEY, VME_EEAK_FOREIGN_KEY, VME_EEAK_INDEX, VME_EEAK_UPPER_BOUND
	}

	public enum VMEPrimaryKeyOption
	{
		VME_PKO_PK = 1, VME_PKO_AK, VME_PKO_INDEX, VME_PKO_NO_CONST, VME_PKO_UB
	}

	public interface IEnumIVMEModels { void Reset(); IVMEModel Next(); }
	public interface IEnumIVMEModelElements { void Reset(); IVMEModelElement Next(); }
	public interface IEnumIVMEORMObjectTypes { void Reset(); IVMEORMObjectType Next(); }
	public interface IEnumIVMEORMPredicates { void Reset(); IVMEORMPredicate Next(); }
	public interface IEnumIVMEORMRoles { void Reset(); IVMEORMRole Next(); }
	public interface IEnumIVMEORMRoleAnnotations { void Reset(); IVMEORMRoleAnnotation Next(); }
	public interface IEnumIVMEAttributes { void Reset(); IVMEAttribute Next(); }
	public interface IEnumIVMERelationships { void Reset(); IVMERelationship Next(); }
	public interface IEnumIVMECompositeTypes { void Reset(); IVMECompositeType Next(); }
	public interface IEnumIVMEEntityAnnotations { void Reset(); IVMEEntityAnnotation Next(); }

	public interface VisioModelingEngine { IEnumIVMEModels Models { get; } }

	public interface IVMEModel
	{
		string Filename { get; }
		VMEModelKind ModelKind { get; }
		IEnumIVMEModelElements Elements { get; }
		void DeleteElement(int ElementID);
	}

	public interface IVMEORMModel : IVMEModel
	{
		IEnumIVMEORMObjectTypes ObjectTypes { get; }
		IEnumIVMEORMPredicates Predicates { get; }
		IVMEORMObjectType CreateObjectType();
		IVMEORMPredicate CreatePredicate();
	}

	public interface IVMEERModel : IVMEModel { object ModelOptions { get; } }
	public interface IVMEERModelOptions { int SymbolSetOption { get; } }

	public interface IVMEModelElement
	{
		int ElementID { get; }
		VMEModelElementKind Type { get; }
	}

	public interface IVMEDataType
	{
		string ConceptualName { get; }
		string PhysicalName { get; }
	}

	public interface IVMEORMObjectType : IVMEModelElement
	{
		string name { get; set; }
		VMEOTKind kind { get; set; }
		string ReferenceMode { get; set; }
		string Notes { get; }
		string NameSpace { get; }
		bool Independent { get; }
		bool Numeric { get; }
		bool IsExternal();
		IVMEDataType DataType { get; }
		string get_ValueConstraintText(int Option);
		IVMEORMPredicate NestedPredicate { get; }
		IEnumIVMEORMRoles PlayedRoles { get; }
	}

	public interface IVMEORMPredicate : IVMEModelElement
	{
		int Arity { get; set; }
		IVMEORMRole get_Role(int Index);
		IEnumIVMEORMRoles Roles { get; }
		bool IsExternal { get; }
		string NameSpace { get; }
		VMEORMPredicateStorageKind StorageKind { get; }
		IVMEORMObjectType NestingObjectType { get; }
		string Notes { get; }
		string DerivationRule { get; }
		IEnumIVMEORMRoleAnnotations RoleAnnotations { get; }
	}

	public interface IVMEORMRole : IVMEModelElement
	{
		string name { get; }
		bool IsMandatory { get; }
		bool IsUnique { get; }
		int PredicatePosition { get; }
		string Reading { get; set; }
		IVMEORMObjectType RolePlayer { get; set; }
	}

	public interface IVMEORMRoleAnnotation : IVMEModelElement
	{
		bool IsInternal { get; }
		int NrSequences { get; }
		int NrItemsPerSequence { get; }
		IVMEORMRole get_Role(int Item, int Sequence);
		string Notes { get; }
	}

	public interface IVMEORMEqualityConstraint : IVMEORMRoleAnnotation { }
	public interface IVMEORMExclusionConstraint : IVMEORMRoleAnnotation { }
	public interface IVMEORMMandatoryConstraint : IVMEORMRoleAnnotation { }
	public interface IVMEORMSubsetConstraint : IVMEORMRoleAnnotation { }
	public interface IVMEORMFrequencyConstraint : IVMEORMRoleAnnotation { int Minimum { get; } int Maximum { get; } }
	public interface IVMEORMIndexAnnotation : IVMEORMRoleAnnotation { bool IsUnique { get; } }
	public interface IVMEORMRingConstraint : IVMEORMRoleAnnotation { VMEORMRingOption kind { get; } }
	public interface IVMEORMUniquenessConstraint : IVMEORMRoleAnnotation { bool IsPrimaryReference { get; } }

	public interface IVMEEntity : IVMEModelElement
	{
		string name { get; }
		string PhysicalName { get; }
		string ConceptualName { get; }
		string Qualifier { get; }
		bool IsView { get; }
		bool IsTypedTable { get; }
		bool IsExternal { get; }
		bool Dependent { get; }
		IEnumIVMEAttributes Attributes { get; }
		IEnumIVMEEntityAnnotations EntityAnnotations { get; }
		IEnumIVMERelationships relationships { get; }
		IEnumIVMERelationships CategoryRelationships { get; }
		IEnumIVMERelationships ReferencedForeignKeys { get; }
		IEnumIVMERelationships ReferencingForeignKeys { get; }
		IEnumIVMERelationships TypeInheritanceRelationships { get; }
	}

	public interface IVMEAttribute : IVMEModelElement
	{
		string name { get; }
		string PhysicalName { get; }
		string ConceptualName { get; }
		int ColumnNumber { get; }
		bool IsExternal { get; }
		IVMEDataType DataType { get; }
		bool AllowNulls { get; }
		VMECollectionType CollectionType { get; }
	}

	public interface IVMERelationship : IVMEModelElement
	{
		string PhysicalName { get; }
		bool IsFullyConnected { get; }
	}

	public interface IVMEBinaryRelationship : IVMERelationship
	{
		bool IsIdentifying { get; }
		string ForwardConceptualName { get; }
		string ReverseConceptualName { get; }
		VMEERRIRuleKind DeleteRule { get; }
		VMEERRIRuleKind UpdateRule { get; }
		IVMEEntity FirstEntity { get; }
		IVMEEntity SecondEntity { get; }
		IEnumIVMEAttributes FirstAttributes { get; }
		IEnumIVMEAttributes SecondAttributes { get; }
		void get_FirstCardinality(out int Minimum, out int Maximum, out bool HasMaximum);
		void get_SecondCardinality(out int Minimum, out int Maximum, out bool HasMaximum);
		IVMECategory category { get; }
	}

	public interface IVMECategory : IVMEModelElement
	{
		bool IsComplete { get; }
		bool IsFullyConnected { get; }
		bool IsInheritance { get; }
		IVMEEntity Parent { get; }
		IVMEAttribute Descriminator { get; }
	}

	public interface IVMECompositeType : IVMEModelElement
	{
		string name { get; }
		bool HasSubtypes { get; }
		bool IsExternal { get; }
		IEnumIVMEAttributes Attributes { get; }
		IVMECompositeType Supertype { get; }
		IEnumIVMECompositeTypes Subtypes { get; }
	}

	public interface IVMEEntityAnnotation
	{
		int ElementID { get; }
		string ConstraintName { get; }
		VMEEREntityAnnotationKind kind { get; }
		string PhysicalName { get; }
		string PreferredName { get; }
		VMEPrimaryKeyOption PrimaryKeyOption { get; }
		IEnumIVMEAttributes Attributes { get; }
		string get_DisplayName(int SymbolSetOption);
	}

	/// <summary>Walks a snapshot of a list: Reset goes to the start, Next gives null after the last.</summary>
	public class Enumerator<T> where T : class
	{
		private readonly List<T> items;
		private int position;
		public Enumerator(IEnumerable<T> source) { items = source.ToList(); }
		public void Reset() { position = 0; }
		public T Next() { return position < items.Count ? items[position++] : null; }
	}

	public class Models : Enumerator<IVMEModel>, IEnumIVMEModels { public Models(IEnumerable<IVMEModel> s) : base(s) { } }
	public class Elements : Enumerator<IVMEModelElement>, IEnumIVMEModelElements { public Elements(IEnumerable<IVMEModelElement> s) : base(s) { } }
	public class ObjectTypes : Enumerator<IVMEORMObjectType>, IEnumIVMEORMObjectTypes { public ObjectTypes(IEnumerable<IVMEORMObjectType> s) : base(s) { } }
	public class Predicates : Enumerator<IVMEORMPredicate>, IEnumIVMEORMPredicates { public Predicates(IEnumerable<IVMEORMPredicate> s) : base(s) { } }
	public class Roles : Enumerator<IVMEORMRole>, IEnumIVMEORMRoles { public Roles(IEnumerable<IVMEORMRole> s) : base(s) { } }
	public class RoleAnnotations : Enumerator<IVMEORMRoleAnnotation>, IEnumIVMEORMRoleAnnotations { public RoleAnnotations(IEnumerable<IVMEORMRoleAnnotation> s) : base(s) { } }
	public class Attributes : Enumerator<IVMEAttribute>, IEnumIVMEAttributes { public Attributes(IEnumerable<IVMEAttribute> s) : base(s) { } }
	public class Relationships : Enumerator<IVMERelationship>, IEnumIVMERelationships { public Relationships(IEnumerable<IVMERelationship> s) : base(s) { } }
	public class CompositeTypes : Enumerator<IVMECompositeType>, IEnumIVMECompositeTypes { public CompositeTypes(IEnumerable<IVMECompositeType> s) : base(s) { } }
	public class EntityAnnotations : Enumerator<IVMEEntityAnnotation>, IEnumIVMEEntityAnnotations { public EntityAnnotations(IEnumerable<IVMEEntityAnnotation> s) : base(s) { } }

	/// <summary>The one engine: every instance sees the same open models, as Visio holds one.</summary>
	public class VisioModelingEngineClass : VisioModelingEngine
	{
		private static readonly List<Model> open = new List<Model>();

		public IEnumIVMEModels Models { get { return new Models(open); } }

		public static Model Open(VMEModelKind kind, string fileName)
		{
			Model model = kind == VMEModelKind.vmeMKORM ? (Model)new ORMModel() : new ERModel(kind);
			model.Filename = fileName;
			open.Add(model);
			return model;
		}

		public static void Close(Model model) { open.Remove(model); }
	}

	public abstract class Model : IVMEModel
	{
		internal readonly List<Element> elements = new List<Element>();
		private int lastID;

		public string Filename { get; set; }
		public abstract VMEModelKind ModelKind { get; }
		public IEnumIVMEModelElements Elements { get { return new Elements(elements); } }

		public void DeleteElement(int ElementID)
		{
			Element element = elements.Find(e => e.ElementID == ElementID);
			if (element != null)
				foreach (Element part in element.WithParts().ToList())
					elements.Remove(part);
		}

		internal T Add<T>(T element) where T : Element
		{
			element.ElementID = NextID();
			element.model = this;
			elements.Add(element);
			return element;
		}

		internal int NextID() { return ++lastID; }

		internal IEnumerable<T> All<T>() { return elements.OfType<T>(); }
	}

	public abstract class Element : IVMEModelElement
	{
		internal Model model;
		public int ElementID { get; internal set; }
		public abstract VMEModelElementKind Type { get; }
		internal virtual IEnumerable<Element> WithParts() { yield return this; }
	}

	public class DataType : IVMEDataType
	{
		public string ConceptualName { get; set; } = "";
		public string PhysicalName { get; set; } = "";
	}

	public class ORMModel : Model, IVMEORMModel
	{
		public override VMEModelKind ModelKind { get { return VMEModelKind.vmeMKORM; } }
		public IEnumIVMEORMObjectTypes ObjectTypes { get { return new ObjectTypes(All<IVMEORMObjectType>()); } }
		public IEnumIVMEORMPredicates Predicates { get { return new Predicates(All<IVMEORMPredicate>()); } }
		public IVMEORMObjectType CreateObjectType() { return Add(new ObjectType()); }
		public IVMEORMPredicate CreatePredicate() { return Add(new Predicate()); }

		/// <summary>A constraint over one or more sequences of roles.</summary>
		public Constraint AddConstraint(VMEModelElementKind kind, params IVMEORMRole[][] sequences)
		{
			return Add(new Constraint(kind, sequences));
		}
	}

	public class ObjectType : Element, IVMEORMObjectType
	{
		public override VMEModelElementKind Type { get { return VMEModelElementKind.vmeKind_ORMObjectType; } }
		public string name { get; set; } = "";
		public VMEOTKind kind { get; set; } = VMEOTKind.vmeOT_EntityType;
		public string ReferenceMode { get; set; } = "";
		public string Notes { get; set; } = "";
		public string NameSpace { get; set; } = "";
		public bool Independent { get; set; }
		public bool Numeric { get; set; }
		public bool External { get; set; }
		public bool IsExternal() { return External; }
		public IVMEDataType DataType { get; set; } = new DataType();
		public string ValueConstraint { get; set; }
		public string get_ValueConstraintText(int Option) { return ValueConstraint; }
		public IVMEORMPredicate NestedPredicate
		{
			get { return model.All<Predicate>().FirstOrDefault(p => p.NestingObjectType == this); }
		}
		public IEnumIVMEORMRoles PlayedRoles
		{
			get { return new Roles(model.All<Role>().Where(r => r.RolePlayer == this)); }
		}
	}

	public class Predicate : Element, IVMEORMPredicate
	{
		internal readonly List<Role> roles = new List<Role>();

		public override VMEModelElementKind Type { get { return VMEModelElementKind.vmeKind_ORMPredicate; } }

		/// <summary>Setting the arity adds or drops roles at the end until there are that many.</summary>
		public int Arity
		{
			get { return roles.Count; }
			set
			{
				while (roles.Count < value)
					roles.Add(model.Add(new Role { predicate = this }));
				while (roles.Count > value)
				{
					model.elements.Remove(roles[roles.Count - 1]);
					roles.RemoveAt(roles.Count - 1);
				}
			}
		}
		public IVMEORMRole get_Role(int Index) { return roles[Index - 1]; }
		public IEnumIVMEORMRoles Roles { get { return new Roles(roles); } }
		public bool IsExternal { get; set; }
		public string NameSpace { get; set; } = "";
		public VMEORMPredicateStorageKind StorageKind { get; set; } = VMEORMPredicateStorageKind.vmeORMStore_Stored;
		public IVMEORMObjectType NestingObjectType { get; set; }
		public string Notes { get; set; } = "";
		public string DerivationRule { get; set; } = "";
		public IEnumIVMEORMRoleAnnotations RoleAnnotations
		{
			get { return new RoleAnnotations(model.All<Constraint>().Where(c => c.Roles.Any(r => r.predicate == this))); }
		}
		internal override IEnumerable<Element> WithParts() { return new Element[] { this }.Concat(roles); }
	}

	public class Role : Element, IVMEORMRole
	{
		internal Predicate predicate;
		public override VMEModelElementKind Type { get { return VMEModelElementKind.vmeKind_ORMRole; } }
		public string name { get; set; } = "";
		public bool IsMandatory { get; set; }
		public bool IsUnique { get; set; }
		public int PredicatePosition { get { return predicate.roles.IndexOf(this) + 1; } }
		public string Reading { get; set; } = "";
		public IVMEORMObjectType RolePlayer { get; set; }
	}

	/// <summary>Any ORM constraint: its kind is given when it is made, its roles by sequence.</summary>
	public class Constraint : Element, IVMEORMEqualityConstraint, IVMEORMExclusionConstraint, IVMEORMMandatoryConstraint,
		IVMEORMSubsetConstraint, IVMEORMFrequencyConstraint, IVMEORMIndexAnnotation, IVMEORMRingConstraint, IVMEORMUniquenessConstraint
	{
		private readonly VMEModelElementKind type;
		private readonly IVMEORMRole[][] sequences;

		public Constraint(VMEModelElementKind kind, IVMEORMRole[][] roleSequences)
		{
			type = kind;
			sequences = roleSequences;
		}

		internal IEnumerable<Role> Roles { get { return sequences.SelectMany(s => s).Cast<Role>(); } }
		public override VMEModelElementKind Type { get { return type; } }
		public bool IsInternal { get { return Roles.Select(r => r.predicate).Distinct().Count() == 1; } }
		public int NrSequences { get { return sequences.Length; } }
		public int NrItemsPerSequence { get { return sequences.Length == 0 ? 0 : sequences[0].Length; } }
		public IVMEORMRole get_Role(int Item, int Sequence) { return sequences[Sequence - 1][Item - 1]; }
		public string Notes { get; set; } = "";
		public int Minimum { get; set; }
		public int Maximum { get; set; }
		public bool IsUnique { get; set; }
		public VMEORMRingOption kind { get; set; }
		public bool IsPrimaryReference { get; set; }
	}

	public class ERModelOptions : IVMEERModelOptions { public int SymbolSetOption { get; set; } }

	public class ERModel : Model, IVMEERModel
	{
		private readonly VMEModelKind kind;
		public ERModel(VMEModelKind modelKind) { kind = modelKind; }
		public override VMEModelKind ModelKind { get { return kind; } }
		public object ModelOptions { get; } = new ERModelOptions();

		public Entity AddEntity(string name) { return Add(new Entity { name = name, PhysicalName = name }); }
		public BinaryRelationship AddRelationship(Entity first, Entity second)
		{
			return Add(new BinaryRelationship { FirstEntity = first, SecondEntity = second });
		}
		public Category AddCategory(Entity parent) { return Add(new Category { Parent = parent }); }
		public CompositeType AddCompositeType(string name) { return Add(new CompositeType { name = name }); }
	}

	public class Entity : Element, IVMEEntity
	{
		internal readonly List<Attribute> attributes = new List<Attribute>();
		internal readonly List<EntityAnnotation> annotations = new List<EntityAnnotation>();

		public override VMEModelElementKind Type { get { return VMEModelElementKind.VME_ENTITY; } }
		public string name { get; set; } = "";
		public string PhysicalName { get; set; } = "";
		public string ConceptualName { get; set; } = "";
		public string Qualifier { get; set; } = "";
		public bool IsView { get; set; }
		public bool IsTypedTable { get; set; }
		public bool IsExternal { get; set; }
		public bool Dependent { get; set; }
		public IEnumIVMEAttributes Attributes { get { return new Attributes(attributes); } }
		public IEnumIVMEEntityAnnotations EntityAnnotations { get { return new EntityAnnotations(annotations); } }

		private IEnumerable<BinaryRelationship> naming
		{
			get { return model.All<BinaryRelationship>().Where(r => r.FirstEntity == this || r.SecondEntity == this); }
		}
		public IEnumIVMERelationships relationships { get { return new Relationships(naming); } }
		public IEnumIVMERelationships CategoryRelationships { get { return new Relationships(naming.Where(r => r.category != null)); } }
		public IEnumIVMERelationships TypeInheritanceRelationships { get { return new Relationships(naming.Where(r => r.TypeInheritance)); } }
		/// <summary>Foreign keys whose parent (first entity) is this one.</summary>
		public IEnumIVMERelationships ReferencedForeignKeys { get { return new Relationships(naming.Where(r => r.IsForeignKey && r.FirstEntity == this)); } }
		/// <summary>Foreign keys whose child (second entity) is this one.</summary>
		public IEnumIVMERelationships ReferencingForeignKeys { get { return new Relationships(naming.Where(r => r.IsForeignKey && r.SecondEntity == this)); } }

		public Attribute AddAttribute(string name)
		{
			Attribute attribute = model.Add(new Attribute { owner = this, name = name, PhysicalName = name });
			attributes.Add(attribute);
			return attribute;
		}

		public EntityAnnotation AddAnnotation(VMEEREntityAnnotationKind kind, params IVMEAttribute[] keyAttributes)
		{
			EntityAnnotation annotation = new EntityAnnotation(keyAttributes) { kind = kind, ElementID = model.NextID() };
			annotations.Add(annotation);
			return annotation;
		}

		internal override IEnumerable<Element> WithParts() { return new Element[] { this }.Concat(attributes).Concat(naming); }
	}

	public class Attribute : Element, IVMEAttribute
	{
		internal Entity owner;
		public override VMEModelElementKind Type { get { return VMEModelElementKind.VME_ATTRIBUTE; } }
		public string name { get; set; } = "";
		public string PhysicalName { get; set; } = "";
		public string ConceptualName { get; set; } = "";
		public int ColumnNumber { get { return owner.attributes.IndexOf(this) + 1; } }
		public bool IsExternal { get; set; }
		public IVMEDataType DataType { get; set; } = new DataType();
		public bool AllowNulls { get; set; }
		public VMECollectionType CollectionType { get; set; }
	}

	public class BinaryRelationship : Element, IVMEBinaryRelationship
	{
		public override VMEModelElementKind Type { get { return VMEModelElementKind.VME_RELATIONSHIP; } }
		public string PhysicalName { get; set; } = "";
		public bool IsFullyConnected { get; set; }
		public bool IsIdentifying { get; set; }
		public string ForwardConceptualName { get; set; } = "";
		public string ReverseConceptualName { get; set; } = "";
		public VMEERRIRuleKind DeleteRule { get; set; }
		public VMEERRIRuleKind UpdateRule { get; set; }
		public IVMEEntity FirstEntity { get; set; }
		public IVMEEntity SecondEntity { get; set; }
		public List<IVMEAttribute> First = new List<IVMEAttribute>();
		public List<IVMEAttribute> Second = new List<IVMEAttribute>();
		public IEnumIVMEAttributes FirstAttributes { get { return new Attributes(First); } }
		public IEnumIVMEAttributes SecondAttributes { get { return new Attributes(Second); } }
		public int[] FirstCardinality = { 0, 1 };
		public int[] SecondCardinality = { 0, 1 };
		public bool FirstHasMaximum, SecondHasMaximum;
		public void get_FirstCardinality(out int Minimum, out int Maximum, out bool HasMaximum)
		{
			Minimum = FirstCardinality[0]; Maximum = FirstCardinality[1]; HasMaximum = FirstHasMaximum;
		}
		public void get_SecondCardinality(out int Minimum, out int Maximum, out bool HasMaximum)
		{
			Minimum = SecondCardinality[0]; Maximum = SecondCardinality[1]; HasMaximum = SecondHasMaximum;
		}
		public IVMECategory category { get; set; }
		public bool TypeInheritance { get; set; }
		internal bool IsForeignKey { get { return category == null && !TypeInheritance; } }
	}

	public class Category : Element, IVMECategory
	{
		public override VMEModelElementKind Type { get { return VMEModelElementKind.VME_CATEGORY; } }
		public bool IsComplete { get; set; }
		public bool IsFullyConnected { get; set; }
		public bool IsInheritance { get; set; }
		public IVMEEntity Parent { get; set; }
		public IVMEAttribute Descriminator { get; set; }
	}

	public class CompositeType : Element, IVMECompositeType
	{
		public override VMEModelElementKind Type { get { return VMEModelElementKind.VME_COMPOSITETYPE; } }
		public string name { get; set; } = "";
		public bool IsExternal { get; set; }
		public List<IVMEAttribute> attributes = new List<IVMEAttribute>();
		public IEnumIVMEAttributes Attributes { get { return new Attributes(attributes); } }
		public IVMECompositeType Supertype { get; set; }
		private IEnumerable<CompositeType> subtypes { get { return model.All<CompositeType>().Where(c => c.Supertype == this); } }
		public IEnumIVMECompositeTypes Subtypes { get { return new CompositeTypes(subtypes); } }
		public bool HasSubtypes { get { return subtypes.Any(); } }
	}

	public class EntityAnnotation : IVMEEntityAnnotation
	{
		private readonly IVMEAttribute[] keyAttributes;
		public EntityAnnotation(IVMEAttribute[] attributes) { keyAttributes = attributes; }
		public int ElementID { get; internal set; }
		public string ConstraintName { get; set; } = "";
		public VMEEREntityAnnotationKind kind { get; set; }
		public string PhysicalName { get; set; } = "";
		public string PreferredName { get; set; } = "";
		public VMEPrimaryKeyOption PrimaryKeyOption { get; set; }
		public IEnumIVMEAttributes Attributes { get { return new Attributes(keyAttributes); } }
		public string DisplayName { get; set; } = "";
		public string get_DisplayName(int SymbolSetOption) { return DisplayName; }
	}
}
