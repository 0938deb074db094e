/*
 * Fills a Windows Forms TreeView with the models held by the modeling engine whose file names
 * appear in a supplied list. It builds one top node per model, grouped child nodes per element
 * kind, and a Tag on each element node carrying its ID, model file name, kind and a list of
 * name/value properties. refreshModelList clears the tree, walks the engine's model enumeration,
 * and hands ORM models to populateORMSourceModel and both logical and physical ER models to
 * populateLogicalModel. The ORM path calls getPredicateReadings to turn role reading templates
 * into sentences with the role players' names filled in. Each enumeration is reset and then read
 * with Next until it returns null. The constructor must run first, since it stores the tree, the
 * file list and the engine reference that the other methods share.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.Office.Core;

//The API that gives programmatic access to the Visio Modeling Engine is defined in MODELENGLib
using MODELENGLib;

namespace PelnoNix
{
    /// <summary>
    /// Class that populates a tree control with Model file names and corresponding model element names.
    /// </summary>
    public class ElementBrowser
    {
        private VisioModelingEngine vme; //So that we can hold on to the VME
        /// <summary>
        /// Target control; refreshModelList empties and rebuilds its Nodes on every call.
        /// </summary>
        private TreeView treeView;
        private IList modelFileList;    //references to model files obtained from OTBExtensibility

        /// <summary>
        /// Constructor which either finds or creates the VME.
        /// </summary>
        public ElementBrowser(TreeView inTreeView, IList fileList)
        {
            //Get ref to the VME singleton
            treeView = inTreeView;
            // The list is kept by reference, so entries the caller adds or removes after
            // construction are seen at the next refresh.
            modelFileList = fileList;
            // The engine handle is taken from the vme member of a new VME object, and every later
            // walk over models goes through this one reference.
            vme = new VME().vme;
        }

        /// <summary>
        /// Refreshes and populates the tree view
        /// </summary>
        public void refreshModelList()
        {
            bool modelSelected;
            // Clearing first means each refresh starts from an empty tree, so a model whose file
            // is no longer in the list leaves no stale node behind.
            treeView.Nodes.Clear();

            MODELENGLib.IEnumIVMEModels iEnumModels = vme.Models;
            // Reset rewinds the enumerator before the first Next, so a repeated refresh starts
            // from the first model; the loop then runs until Next returns null.
            iEnumModels.Reset();
            MODELENGLib.IVMEModel vmeModel = iEnumModels.Next();

            while (vmeModel != null)
            {
                // modelSelected is reset for each model so one match does not carry over to the
                // next model.
                modelSelected = false;
                foreach (ModelFile mf in modelFileList)
                {
                    // The match is an exact string comparison of FilePath against the engine's
                    // Filename, so a difference in case or path form counts as no match; duplicate
                    // list entries only set the flag again.
                    if (mf.FilePath == vmeModel.Filename) modelSelected = true;
                }
                if (modelSelected)
                {
                    // Only ORM, logical ER and physical ER models get a top node; a model of any
                    // other kind that passes the file check is skipped without a node.
                    if (vmeModel.ModelKind == MODELENGLib.VMEModelKind.VMEModelKind_ORM)
                    {
                        // The top node shows the trimmed file name, while the untrimmed Filename
                        // is what goes into each element's Tag.
                        TreeNode modelNode = new TreeNode(vmeModel.Filename.Trim());
                        treeView.Nodes.Add(modelNode);
                        populateORMSourceModel(modelNode, (MODELENGLib.IVMEORMModel)vmeModel);
                    }
                    else if (vmeModel.ModelKind==MODELENGLib.VMEModelKind.VMEModelKind_LogicalER)
                    {
                        TreeNode modelNode = new TreeNode(vmeModel.Filename.Trim());
                        treeView.Nodes.Add(modelNode);
                        populateLogicalModel(modelNode, (MODELENGLib.IVMEERModel)vmeModel);
                    }
                    else if (vmeModel.ModelKind == MODELENGLib.VMEModelKind.VMEModelKind_PhysicalER)
                    {
                        TreeNode modelNode = new TreeNode(vmeModel.Filename.Trim());
                        treeView.Nodes.Add(modelNode);
                        // Physical ER models are cast to the same ER interface and filled by the
                        // same routine as logical ones, so both show the same groups and
                        // properties.
                        populateLogicalModel(modelNode, (MODELENGLib.IVMEERModel)vmeModel);
                    }
                }
                vmeModel = iEnumModels.Next();
            }
        }

        /// <summary>
        /// Adds an "Object Types" and a "Fact Types" group under the model node and one child per
        /// ORM object type or predicate; every other element kind is passed over. Each child's Tag
        /// is a ModelElement built from the element ID, the model file name, the element kind and
        /// the property list collected for it.
        /// </summary>
        private void populateORMSourceModel(TreeNode ormModelNode, MODELENGLib.IVMEORMModel ormModel)
        {
            // Group nodes are created up front but attached only when the first element of their
            // kind turns up, guarded by ot and ft, so a model with no predicates shows no empty
            // "Fact Types" node and the groups appear in the order their first element is met.
            TreeNode objectTypes = new TreeNode("Object Types");
            TreeNode factTypes = new TreeNode("Fact Types");
            bool ot = true;
            bool ft = true;
            IList elementPropertyList;

            MODELENGLib.IEnumIVMEModelElements iEnumModelElements = ormModel.Elements;
            // The element enumerator is rewound the same way as the model enumerator before its
            // first Next.
            iEnumModelElements.Reset(); 
            MODELENGLib.IVMEModelElement modelElement = iEnumModelElements.Next();

            while (modelElement != null)
            {
                switch (modelElement.Type)
                {
                    case MODELENGLib.VMEModelElementKind.VMEModelElementKind_ORM_ObjectType:
                        if (ot)
                        {
                            ormModelNode.Nodes.Add(objectTypes);
                            ot = false;
                        }
                        // The cast relies on the Type check in the case label; elementPropertyList
                        // gets a fresh list for each element, so every Tag holds its own rows.
                        MODELENGLib.IVMEORMObjectType ormObjectType = (MODELENGLib.IVMEORMObjectType)modelElement;
                        elementPropertyList = new ArrayList();
                        elementPropertyList.Add(new ModelElementProperty("Element ID", ormObjectType.ElementID.ToString()));
                        elementPropertyList.Add(new ModelElementProperty("Object Type Name", ormObjectType.name));
                        // Only the three listed kinds add an "Object Kind" row; any other value
                        // leaves the row out, so the number of rows can differ between object
                        // types.
                        switch (ormObjectType.kind)
                        {
                            case MODELENGLib.VMEOTKind.VMEOTKind_Entity:
                                elementPropertyList.Add(new ModelElementProperty("Object Kind", "Entity Type"));
                                break;
                            case MODELENGLib.VMEOTKind.VMEOTKind_External:
                                elementPropertyList.Add(new ModelElementProperty("Object Kind", "External Object"));
                                break;
                            case MODELENGLib.VMEOTKind.VMEOTKind_Value:
                                elementPropertyList.Add(new ModelElementProperty("Object Kind", "Value Type"));
                                break;
                            default:
                                break;
                        }
                        elementPropertyList.Add(new ModelElementProperty("Reference Mode", ormObjectType.ReferenceMode));
                        // Records only whether a nested predicate exists, as the bool.ToString
                        // text "True" or "False", not which predicate it is.
                        if(ormObjectType.NestedPredicate!=null)
                            elementPropertyList.Add(new ModelElementProperty("Nested Predicate", true.ToString()));
                        else elementPropertyList.Add(new ModelElementProperty("Nested Predicate", false.ToString()));
                        elementPropertyList.Add(new ModelElementProperty("Is Independent", ormObjectType.Independent.ToString()));
                        elementPropertyList.Add(new ModelElementProperty("Portable Data Type", ormObjectType.DataType.ConceptualName));
                        elementPropertyList.Add(new ModelElementProperty("Physical Data Type", ormObjectType.DataType.PhysicalName));
                        elementPropertyList.Add(new ModelElementProperty("Notes", ormObjectType.Notes));
                        elementPropertyList.Add(new ModelElementProperty("Namespace", ormObjectType.NameSpace));
                        elementPropertyList.Add(new ModelElementProperty("Is Numeric", ormObjectType.Numeric.ToString()));
                        // The node text is the name as stored, not trimmed, unlike the model and
                        // category nodes.
                        TreeNode objectTypeNode = new TreeNode(ormObjectType.name);
                        objectTypeNode.Tag = new ModelElement(ormObjectType.ElementID,ormModel.Filename,ModelElement.ElementType.ObjectType, elementPropertyList);
                        
                        objectTypes.Nodes.Add(objectTypeNode);
                        break;
                    case MODELENGLib.VMEModelElementKind.VMEModelElementKind_ORM_Predicate:
                        if (ft)
                        {
                            ormModelNode.Nodes.Add(factTypes);
                            ft = false;
                        }
                        MODELENGLib.IVMEORMPredicate ormPredicate = (MODELENGLib.IVMEORMPredicate)modelElement;
                        // Only slot 0, the reading taken from role 1, is used for the node text
                        // and the "Fact Reading" property. When it got no reading, both are blank.
                        string[] readings = getPredicateReadings(ormPredicate);
                        // Without this, the Replace calls below would throw on a null slot.
                        if (readings[0] == null) readings[0] = "";
                        elementPropertyList = new ArrayList();
                        elementPropertyList.Add(new ModelElementProperty("Element ID", ormPredicate.ElementID.ToString()));
                        // Hyphens are removed from the reading for display. The same text is used
                        // again for the tree node below so both match.
                        elementPropertyList.Add(new ModelElementProperty("Fact Reading", readings[0].Replace("-","")));
                        elementPropertyList.Add(new ModelElementProperty("Arity", ormPredicate.Arity.ToString()));
                        // Shows the nesting object type's name, or an empty string when there is
                        // no nesting object type.
                        if(ormPredicate.NestingObjectType!=null)
                           elementPropertyList.Add(new ModelElementProperty("Nested As", ormPredicate.NestingObjectType.name));
                        else elementPropertyList.Add(new ModelElementProperty("Nested As", ""));
                        // As with object kind, a storage kind that is not listed adds no row.
                        switch (ormPredicate.StorageKind)
                        { 
                            case MODELENGLib.VMEORMPredicateStorageKind.VMEORMPredicateStorageKind_Derived:
                                elementPropertyList.Add(new ModelElementProperty("Storage Kind", "Derived"));
                                break;
                            case MODELENGLib.VMEORMPredicateStorageKind.VMEORMPredicateStorageKind_DerivedAndStored:
                                elementPropertyList.Add(new ModelElementProperty("Storage Kind", "Derived and Stored"));
                                break;
                            case VMEORMPredicateStorageKind.VMEORMPredicateStorageKind_Stored:
                                elementPropertyList.Add(new ModelElementProperty("Storage Kind", "Stored"));
                                break;
                            default:
                                break;
                        }
                        elementPropertyList.Add(new ModelElementProperty("Derivation Rule", ormPredicate.DerivationRule));
                        elementPropertyList.Add(new ModelElementProperty("Is External", ormPredicate.IsExternal.ToString()));
                        elementPropertyList.Add(new ModelElementProperty("Notes", ormPredicate.Notes));
                        elementPropertyList.Add(new ModelElementProperty("Namespace", ormPredicate.NameSpace));
                        TreeNode predicateNode = new TreeNode(readings[0].Replace("-",""));
                        // The predicate is tagged with ElementType.Predicate and placed under the
                        // "Fact Types" group.
                        predicateNode.Tag = new ModelElement(ormPredicate.ElementID, ormModel.Filename, ModelElement.ElementType.Predicate, elementPropertyList);
                        factTypes.Nodes.Add(predicateNode);
                        break;
                    default:
                        break;
                }

                // A fetch that fails ends the walk, so the last element is not listed again.
                try 
                {
                    modelElement = iEnumModelElements.Next();
                }
                catch 
                { 
                    modelElement = null;
                }
            }
        }

        /// <summary>
        /// Builds up to three groups, "Categories", "Entities" and "Relationships", under an ER
        /// model node, each attached when its first element is met, as the ORM routine does.
        /// Entities get their attributes as child nodes, and relationships get a reading assembled
        /// from their entity and conceptual names.
        /// </summary>
        private void populateLogicalModel(TreeNode logicalModelNode, MODELENGLib.IVMEERModel logicalModel)
        {
            TreeNode entities = new TreeNode("Entities");
            TreeNode relationships = new TreeNode("Relationships");
            TreeNode categories = new TreeNode("Categories");
            bool cat = true;
            bool en = true;
            bool rel = true;
            IList elementPropertyList;

            MODELENGLib.IEnumIVMEModelElements iEnumModelElements = logicalModel.Elements;
            // Rewound before the first Next, then read until Next returns null.
            iEnumModelElements.Reset(); 
            MODELENGLib.IVMEModelElement modelElement = iEnumModelElements.Next();

            while (modelElement != null)
            {
                switch (modelElement.Type)
                {
                    case MODELENGLib.VMEModelElementKind.VMEModelElementKind_ER_Category:
                        if (cat)
                        {
                            logicalModelNode.Nodes.Add(categories);
                            cat = false;
                        }
                        MODELENGLib.IVMECategory category = (MODELENGLib.IVMECategory)modelElement;
                        elementPropertyList = new ArrayList();
                        elementPropertyList.Add(new ModelElementProperty("Element ID", category.ElementID.ToString()));
                        // Parent is read directly here and again for the node text, so a category
                        // is expected to have a parent entity.
                        elementPropertyList.Add(new ModelElementProperty("Parent Entity", category.Parent.name));
                        // The discriminator is shown by its physical name, or left blank when none
                        // is set.
                        if (category.Descriminator != null)
                            elementPropertyList.Add(new ModelElementProperty("Descriminator Attribute", category.Descriminator.PhysicalName));
                        else elementPropertyList.Add(new ModelElementProperty("Descriminator Attribute", ""));
                        elementPropertyList.Add(new ModelElementProperty("Is Complete", category.IsComplete.ToString()));
                        elementPropertyList.Add(new ModelElementProperty("Is Inheritance", category.IsInheritance.ToString()));
                        elementPropertyList.Add(new ModelElementProperty("Is Fully Connected", category.IsFullyConnected.ToString()));
                        // Categories are listed under their parent entity's trimmed name, so two
                        // categories of one parent give two nodes with the same text; only the
                        // element ID in the Tag tells them apart.
                        TreeNode categoryNode = new TreeNode(category.Parent.name.Trim());
                        categoryNode.Tag = new ModelElement(category.ElementID, logicalModel.Filename, ModelElement.ElementType.Category, elementPropertyList);
                        categories.Nodes.Add(categoryNode);
                        break;
                    case MODELENGLib.VMEModelElementKind.VMEModelElementKind_ER_Entity:
                        if (en)
                        {
                            logicalModelNode.Nodes.Add(entities);
                            en = false;
                        }
                        MODELENGLib.IVMEEntity entity = (MODELENGLib.IVMEEntity)modelElement;
                        elementPropertyList = new ArrayList();
                        elementPropertyList.Add(new ModelElementProperty("Element ID", entity.ElementID.ToString()));
                        elementPropertyList.Add(new ModelElementProperty("Conceptual Name", entity.ConceptualName));
                        elementPropertyList.Add(new ModelElementProperty("Physical Name", entity.PhysicalName));
                        elementPropertyList.Add(new ModelElementProperty("Is Dependent", entity.Dependent.ToString()));
                        elementPropertyList.Add(new ModelElementProperty("Is View", entity.IsView.ToString()));
                        // These four rows only test whether each collection object is non-null;
                        // they neither count nor list its members.
                        if (entity.ReferencedForeignKeys != null)
                            elementPropertyList.Add(new ModelElementProperty("Has Referenced Foreign Keys", true.ToString()));
                        else elementPropertyList.Add(new ModelElementProperty("Has Referenced Foreign Keys", false.ToString())); 
                        if (entity.ReferencingForeignKeys != null)
                            elementPropertyList.Add(new ModelElementProperty("Has Referencing Foreign Keys", true.ToString()));
                        else elementPropertyList.Add(new ModelElementProperty("Has Referencing Foreign Keys", false.ToString())); 
                        if (entity.TypeInheritanceRelationships != null)
                            elementPropertyList.Add(new ModelElementProperty("Uses Type Inheritance", true.ToString()));
                        else elementPropertyList.Add(new ModelElementProperty("Uses Type Inheritance", false.ToString())); 
                        if (entity.CategoryRelationships != null)
                            elementPropertyList.Add(new ModelElementProperty("Has Category Relationships", true.ToString()));
                        else elementPropertyList.Add(new ModelElementProperty("Has Category Relationships", false.ToString()));
                        elementPropertyList.Add(new ModelElementProperty("Is External", entity.IsExternal.ToString()));
                        elementPropertyList.Add(new ModelElementProperty("Qualifier", entity.Qualifier));
                        elementPropertyList.Add(new ModelElementProperty("Is Typed Table", entity.IsTypedTable.ToString()));
                        TreeNode entityNode = new TreeNode(entity.name);
                        // The entity's Tag is built before its attributes are walked; giving
                        // elementPropertyList new lists below does not change the list already
                        // held by this Tag.
                        entityNode.Tag = new ModelElement(entity.ElementID, logicalModel.Filename, ModelElement.ElementType.Entity, elementPropertyList);                        
                        MODELENGLib.IEnumIVMEAttributes iEnumAttributes = entity.Attributes;
                        iEnumAttributes.Reset();
                        // Attributes use their own enumerator, reset first and read until Next
                        // returns null; each becomes a child of the entity node, not of the
                        // Entities group.
                        MODELENGLib.IVMEAttribute attribute = iEnumAttributes.Next();
                        while(attribute!=null)
                        {
                            elementPropertyList = new ArrayList();
                            elementPropertyList.Add(new ModelElementProperty("Element ID", attribute.ElementID.ToString()));
                            elementPropertyList.Add(new ModelElementProperty("Conceptual Name", attribute.ConceptualName));
                            elementPropertyList.Add(new ModelElementProperty("PhysicalName", attribute.PhysicalName));
                            elementPropertyList.Add(new ModelElementProperty("Conceptual Datatype", attribute.DataType.ConceptualName));
                            elementPropertyList.Add(new ModelElementProperty("Physical Datatype", attribute.DataType.PhysicalName));
                            elementPropertyList.Add(new ModelElementProperty("Allow Nulls", attribute.AllowNulls.ToString()));
                            elementPropertyList.Add(new ModelElementProperty("Column Number", attribute.ColumnNumber.ToString()));
                            elementPropertyList.Add(new ModelElementProperty("Is External", attribute.IsExternal.ToString()));
                            // A collection type that is not listed adds no row.
                            switch (attribute.CollectionType)
                            {
                                case MODELENGLib.VMECollectionType.VMECollectionType_None:
                                    elementPropertyList.Add(new ModelElementProperty("Collection Type", "None"));
                                    break;
                                case MODELENGLib.VMECollectionType.VMECollectionType_Set:
                                    elementPropertyList.Add(new ModelElementProperty("Collection Type", "Set"));
                                    break;
                                case VMECollectionType.VMECollectionType_Multiset:
                                    elementPropertyList.Add(new ModelElementProperty("Collection Type", "Multiset"));
                                    break;
                                case VMECollectionType.VMECollectionType_List:
                                    elementPropertyList.Add(new ModelElementProperty("Collection Type", "List"));
                                    break;
                                case VMECollectionType.VMECollectionType_Array:
                                    elementPropertyList.Add(new ModelElementProperty("Collection Type", "Array"));
                                    break;
                                default:
                                    break;
                            }
                            TreeNode attributeNode = new TreeNode(attribute.name);
                            attributeNode.Tag = new ModelElement(attribute.ElementID, logicalModel.Filename, ModelElement.ElementType.Attribute, elementPropertyList);
                            entityNode.Nodes.Add(attributeNode);
                            attribute = iEnumAttributes.Next();
                        
                        }
                        // The entity node is attached to its group only after all its attribute
                        // children are in place.
                        entities.Nodes.Add(entityNode);
                        break;
                    case MODELENGLib.VMEModelElementKind.VMEModelElementKind_ER_Relationship:
                        if (rel)
                        {
                            logicalModelNode.Nodes.Add(relationships);
                            rel = false;
                        }
                        MODELENGLib.IVMERelationship relationship = (MODELENGLib.IVMERelationship)modelElement;
                        elementPropertyList = new ArrayList();
                        // Every relationship is read through the binary interface; the reading and
                        // all cardinality, attribute and rule rows come from that view.
                        MODELENGLib.IVMEBinaryRelationship binaryRelationship = (IVMEBinaryRelationship)relationship;
                        // The reading is the first entity, the forward name, "/" plus the reverse
                        // name when present, then the second entity; Customer, "places", "is
                        // placed by" and Order give "Customer places/is placed by Order". A blank
                        // forward name gives "(no forward text)", a missing entity gives "(no
                        // entity)", and a blank reverse name is left out.
                        string relationshipReading;
                        if (binaryRelationship.FirstEntity != null)
                            relationshipReading = binaryRelationship.FirstEntity.name;
                        else relationshipReading = "(no entity)";
                        if (binaryRelationship.ForwardConceptualName.Trim() != "")
                            relationshipReading = relationshipReading + " " + binaryRelationship.ForwardConceptualName;
                        else relationshipReading += " (no forward text)";
                        if (binaryRelationship.ReverseConceptualName.Trim() != "")
                            relationshipReading = relationshipReading + "/" + binaryRelationship.ReverseConceptualName;
                        if (binaryRelationship.SecondEntity != null)
                            relationshipReading = relationshipReading + " " + binaryRelationship.SecondEntity.name;
                        else relationshipReading += " (no entity)";
                        elementPropertyList.Add(new ModelElementProperty("Element ID", relationship.ElementID.ToString()));
                        // The trimmed reading stored here is reused as the node text, so both
                        // match.
                        elementPropertyList.Add(new ModelElementProperty("Relationship Reading", relationshipReading.Trim()));
                        elementPropertyList.Add(new ModelElementProperty("Physical Name", relationship.PhysicalName));
                        elementPropertyList.Add(new ModelElementProperty("Is Fully Connected", relationship.IsFullyConnected.ToString()));
                        elementPropertyList.Add(new ModelElementProperty("Is Identifying", binaryRelationship.IsIdentifying.ToString()));
                        if (binaryRelationship.FirstEntity != null)
                            elementPropertyList.Add(new ModelElementProperty("First Entity", binaryRelationship.FirstEntity.name));
                        else elementPropertyList.Add(new ModelElementProperty("First Entity", "(no entity)"));
                        elementPropertyList.Add(new ModelElementProperty("Forward Conceptual Name", binaryRelationship.ForwardConceptualName));
                        elementPropertyList.Add(new ModelElementProperty("Reverse Conceptual Name", binaryRelationship.ReverseConceptualName));
                        if (binaryRelationship.SecondEntity != null)
                            elementPropertyList.Add(new ModelElementProperty("Second Entity", binaryRelationship.SecondEntity.name));
                        else elementPropertyList.Add(new ModelElementProperty("Second Entity", "(no entity)"));
                        int firstMinimum, firstMaximum, secondMinimum, secondMaximum;
                        bool firstHasMax, secondHasMax;
                        string relationshipAttributeString;
                        binaryRelationship.get_FirstCardinality(out firstMinimum, out firstMaximum, out firstHasMax);
                        elementPropertyList.Add(new ModelElementProperty("First Min Cardinality", firstMinimum.ToString()));
                        elementPropertyList.Add(new ModelElementProperty("First Max Cardinality", firstMaximum.ToString()));
                        // Mandatory is derived from the first minimum: a minimum of 0 gives
                        // "False", and any other value gives "True".
                        if(firstMinimum==0)
                            elementPropertyList.Add(new ModelElementProperty("First Is Mandatory", false.ToString()));
                        else elementPropertyList.Add(new ModelElementProperty("First Is Mandatory", true.ToString()));
                        //second cardinalities are reported as 0..1 or 1..1
                        binaryRelationship.get_SecondCardinality(out secondMinimum, out secondMaximum, out secondHasMax);
                        // Only the secondHasMax flag picks the rows: true writes 0, 1 and not
                        // mandatory, while false writes 1, 1 and mandatory.
                        if(secondHasMax)
                        {
                            elementPropertyList.Add(new ModelElementProperty("Second Min Cardinality", "0"));
                            elementPropertyList.Add(new ModelElementProperty("Second Max Cardinality", "1"));
                            elementPropertyList.Add(new ModelElementProperty("Second Is Mandatory", false.ToString()));
                        }
                        else
                        {
                            elementPropertyList.Add(new ModelElementProperty("Second Min Cardinality", "1"));
                            elementPropertyList.Add(new ModelElementProperty("Second Max Cardinality", "1"));
                            elementPropertyList.Add(new ModelElementProperty("Second Is Mandatory", true.ToString()));
                        }
                        // Collects first-side attribute names into one string; the enumerator is
                        // read only when FirstAttributes is non-null.
                        relationshipAttributeString = "";
                        if(binaryRelationship.FirstAttributes!=null)
                        {
                            MODELENGLib.IEnumIVMEAttributes iEnumAssociatedAttributes = binaryRelationship.FirstAttributes;
                            iEnumAssociatedAttributes.Reset();
                            MODELENGLib.IVMEAttribute associatedAttribute = iEnumAssociatedAttributes.Next();
                            while(associatedAttribute!=null)
                            {
                                relationshipAttributeString = relationshipAttributeString + ", " + associatedAttribute.name;
                                associatedAttribute = iEnumAssociatedAttributes.Next();
                            }
                            // The row is added only when at least one name was collected, so a
                            // relationship without first-side attributes has no "First
                            // Attribute(s)" row at all, unlike the fixed rows above.
                            if(relationshipAttributeString.Trim()!="")
                            {
                                // Each name is added with a leading ", ", so names a and b give ",
                                // a, b"; Remove(0,1) drops the first comma and Trim the space,
                                // leaving "a, b".
                                elementPropertyList.Add(new ModelElementProperty("First Attribute(s)", relationshipAttributeString.Remove(0,1).Trim()));
                            }
                        }
                        // The string is emptied again so the second-side names do not follow the
                        // first-side ones.
                        relationshipAttributeString = "";
                        if (binaryRelationship.SecondAttributes != null)
                        {
                            MODELENGLib.IEnumIVMEAttributes iEnumAssociatedAttributes = binaryRelationship.SecondAttributes;
                            iEnumAssociatedAttributes.Reset();
                            MODELENGLib.IVMEAttribute associatedAttribute = iEnumAssociatedAttributes.Next();
                            while (associatedAttribute != null)
                            {
                                relationshipAttributeString = relationshipAttributeString + ", " + associatedAttribute.name;
                                associatedAttribute = iEnumAssociatedAttributes.Next();
                            }
                            if (relationshipAttributeString.Trim() != "")
                            {
                                elementPropertyList.Add(new ModelElementProperty("Second Attribute(s)", relationshipAttributeString.Remove(0, 1).Trim()));
                            }
                        }
                        // Delete and update rules map the same five rule kinds to text; any other
                        // value adds no row.
                        switch (binaryRelationship.DeleteRule)
                        {
                            case MODELENGLib.VMEERRIRuleKind.VMEERRIRuleKind_Cascade:
                                elementPropertyList.Add(new ModelElementProperty("Delete Rule", "Cascade"));
                                break;
                            case VMEERRIRuleKind.VMEERRIRuleKind_DoNotEnforce:
                                elementPropertyList.Add(new ModelElementProperty("Delete Rule", "Do Not Enforce"));
                                break;
                            case VMEERRIRuleKind.VMEERRIRuleKind_NoAction:
                                elementPropertyList.Add(new ModelElementProperty("Delete Rule", "No Action"));
                                break;
                            case VMEERRIRuleKind.VMEERRIRuleKind_SetDefault:
                                elementPropertyList.Add(new ModelElementProperty("Delete Rule", "Set Default"));
                                break;
                            case VMEERRIRuleKind.VMEERRIRuleKind_SetNull:
                                elementPropertyList.Add(new ModelElementProperty("Delete Rule", "Set NULL"));
                                break;
                            default:
                                break;
                        }
                        switch (binaryRelationship.UpdateRule)
                        {
                            case MODELENGLib.VMEERRIRuleKind.VMEERRIRuleKind_Cascade:
                                elementPropertyList.Add(new ModelElementProperty("Update Rule", "Cascade"));
                                break;
                            case VMEERRIRuleKind.VMEERRIRuleKind_DoNotEnforce:
                                elementPropertyList.Add(new ModelElementProperty("Update Rule", "Do Not Enforce"));
                                break;
                            case VMEERRIRuleKind.VMEERRIRuleKind_NoAction:
                                elementPropertyList.Add(new ModelElementProperty("Update Rule", "No Action"));
                                break;
                            case VMEERRIRuleKind.VMEERRIRuleKind_SetDefault:
                                elementPropertyList.Add(new ModelElementProperty("Update Rule", "Set Default"));
                                break;
                            case VMEERRIRuleKind.VMEERRIRuleKind_SetNull:
                                elementPropertyList.Add(new ModelElementProperty("Update Rule", "Set NULL"));
                                break;
                            default:
                                break;
                        }
                        // Only the presence of a category object is recorded.
                        if (binaryRelationship.category != null)
                            elementPropertyList.Add(new ModelElementProperty("Is Category", true.ToString()));
                        else elementPropertyList.Add(new ModelElementProperty("Is Category", false.ToString()));
                        TreeNode relationshipNode = new TreeNode(relationshipReading.Trim());
                        relationshipNode.Tag = new ModelElement(relationship.ElementID, logicalModel.Filename, ModelElement.ElementType.Relationship, elementPropertyList);
                        relationships.Nodes.Add(relationshipNode);
                        break;
                    default:
                        break;
                }
                // Next is called here without the try used in the ORM walk, so an exception from
                // it leaves through refreshModelList and ends the refresh.
                modelElement = iEnumModelElements.Next();
            }
        }

        private void populateERSourceModel(TreeNode logicalModelNode, MODELENGLib.IVMEERModel logicalModel)
        {
            
        }

        /// <summary>
        /// Turns the role readings of one ORM predicate into sentences with role player names in
        /// place of placeholders. It returns a nine-slot array where slot i holds the reading taken
        /// from role i+1, and unfilled slots stay null. Readings use either "..." markers filled in
        /// role order or numbered markers "%1", "%2" and so on filled by role number. When neither
        /// form is found for a unary or binary role, the names are placed around the reading text.
        /// Spaces doubled by the insertions are collapsed before returning.
        /// </summary>
        private string[] getPredicateReadings(IVMEORMPredicate ormPredicate)
        {
            //Links to a single predicate (fact type) in an ORM model and returns the appropriate readings
            string[] returnString = new string[9];
            string outString = "";
            switch (ormPredicate.Arity)
            {
                case 1:
                    outString = ormPredicate.get_Role(1).Reading;
                    int firstPlaceholderIndex = outString.IndexOf("...");
                    int firstPercentPlaceholderIndex = outString.IndexOf("%1");
                    // For the unary reading "... smokes" with role player Person, the marker at
                    // index 0 is cut out and " Person " inserted, giving " Person  smokes", which
                    // Trim and the cleanup below turn into "Person smokes"; with no marker, the
                    // player name is put in front of the reading.
                    if (firstPlaceholderIndex >= 0)
                    {
                        outString = outString.Remove(firstPlaceholderIndex, 3);
                        outString = outString.Insert(firstPlaceholderIndex, " " + ormPredicate.get_Role(1).RolePlayer.name + " ");
                    }
                    else if (firstPercentPlaceholderIndex >= 0)
                    {
                        outString = outString.Remove(firstPercentPlaceholderIndex, 2);
                        outString = outString.Insert(firstPercentPlaceholderIndex, " " + ormPredicate.get_Role(1).RolePlayer.name + " ");
                    }
                    else outString = ormPredicate.get_Role(1).RolePlayer.name + " " + ormPredicate.get_Role(1).Reading;
                    returnString.SetValue(outString.Trim(), 0);
                    break;
                case 2:
                    // Each role's reading is handled only when non-blank, so a binary predicate
                    // with a single reading leaves the other slot null.
                    if (ormPredicate.get_Role(1).Reading.Trim() != "")
                    {
                        int firstLeftPlaceholderIndex = -1;
                        int firstRightPlaceholderIndex = -1;
                        int firstPercentLeftPlaceholderIndex = -1;
                        int firstPercentRightPlaceholderIndex = -1;
                        firstLeftPlaceholderIndex = ormPredicate.get_Role(1).Reading.IndexOf("...");
                        if (firstLeftPlaceholderIndex >= 0)
                            firstRightPlaceholderIndex = ormPredicate.get_Role(1).Reading.IndexOf("...", firstLeftPlaceholderIndex + 4);
                        firstPercentLeftPlaceholderIndex = ormPredicate.get_Role(1).Reading.IndexOf("%1");
                        if (firstPercentLeftPlaceholderIndex >= 0)
                            firstPercentRightPlaceholderIndex = ormPredicate.get_Role(1).Reading.IndexOf("%2");
                        outString = ormPredicate.get_Role(1).Reading;

                        // For "... owns ..." with Person and Car, the markers are at 0 and 9.
                        // Inserting " Person " shifts the text to " Person  owns ...", so the
                        // right marker is found again, now at 14, before " Car " goes in. The
                        // cleanup below turns the result into "Person owns Car".
                        if (firstLeftPlaceholderIndex >= 0 & firstRightPlaceholderIndex >= 0)
                        {
                            outString = outString.Remove(firstLeftPlaceholderIndex, 3);
                            outString = outString.Insert(firstLeftPlaceholderIndex, " " + ormPredicate.get_Role(1).RolePlayer.name + " ");
                            firstRightPlaceholderIndex = outString.IndexOf("...");
                            outString = outString.Remove(firstRightPlaceholderIndex, 3);
                            outString = outString.Insert(firstRightPlaceholderIndex, " " + ormPredicate.get_Role(2).RolePlayer.name + " ");
                        }
                        else if (firstPercentLeftPlaceholderIndex >= 0 & firstPercentRightPlaceholderIndex >= 0)
                        {
                            outString = outString.Remove(firstPercentLeftPlaceholderIndex, 2);
                            outString = outString.Insert(firstPercentLeftPlaceholderIndex, " " + ormPredicate.get_Role(1).RolePlayer.name + " ");
                            // The %2 index is looked up again because the first insert moved it.
                            firstPercentRightPlaceholderIndex = outString.IndexOf("%2");
                            outString = outString.Remove(firstPercentRightPlaceholderIndex, 2);
                            outString = outString.Insert(firstPercentRightPlaceholderIndex, " " + ormPredicate.get_Role(2).RolePlayer.name + " ");
                        }
                        else
                        {
                            // Without markers, role 1's player, the reading and role 2's player
                            // are joined by single spaces, so "owns" with Person and Car gives
                            // "Person owns Car".
                            outString = ormPredicate.get_Role(1).RolePlayer.name + " " + ormPredicate.get_Role(1).Reading + " " + ormPredicate.get_Role(2).RolePlayer.name;
                        }
                        returnString.SetValue(outString.Trim(), 0);
                    }
                    // Role 2's reading runs the other way: its left marker takes role 2's player
                    // and its right marker role 1's, and the numbered form looks for "%2" first.
                    // The result goes to slot 1.
                    if (ormPredicate.get_Role(2).Reading.Trim() != "")
                    {
                        int secondLeftPlaceholderIndex = -1;
                        int secondRightPlaceholderIndex = -1;
                        int secondPercentLeftPlaceholderIndex = -1;
                        int secondPercentRightPlaceholderIndex = -1;
                        secondLeftPlaceholderIndex = ormPredicate.get_Role(2).Reading.IndexOf("...");
                        if (secondLeftPlaceholderIndex >= 0)
                            secondRightPlaceholderIndex = ormPredicate.get_Role(2).Reading.IndexOf("...", secondLeftPlaceholderIndex + 4);
                        secondPercentLeftPlaceholderIndex = ormPredicate.get_Role(2).Reading.IndexOf("%2");
                        if (secondPercentLeftPlaceholderIndex >= 0)
                            secondPercentRightPlaceholderIndex = ormPredicate.get_Role(2).Reading.IndexOf("%1");
                        outString = ormPredicate.get_Role(2).Reading;

                        if (secondLeftPlaceholderIndex >= 0 & secondRightPlaceholderIndex >= 0)
                        {
                            outString = outString.Remove(secondLeftPlaceholderIndex, 3);
                            outString = outString.Insert(secondLeftPlaceholderIndex, " " + ormPredicate.get_Role(2).RolePlayer.name + " ");
                            secondRightPlaceholderIndex = outString.IndexOf("...");
                            outString = outString.Remove(secondRightPlaceholderIndex, 3);
                            outString = outString.Insert(secondRightPlaceholderIndex, " " + ormPredicate.get_Role(1).RolePlayer.name + " ");
                        }
                        else if (secondPercentLeftPlaceholderIndex >= 0 & secondPercentRightPlaceholderIndex >= 0)
                        {
                            outString = outString.Remove(secondPercentLeftPlaceholderIndex, 2);
                            outString = outString.Insert(secondPercentLeftPlaceholderIndex, " " + ormPredicate.get_Role(2).RolePlayer.name + " ");
                            secondPercentRightPlaceholderIndex = outString.IndexOf("%1");
                            outString = outString.Remove(secondPercentRightPlaceholderIndex, 2);
                            outString = outString.Insert(secondPercentRightPlaceholderIndex, " " + ormPredicate.get_Role(1).RolePlayer.name + " ");
                        }
                        else
                        {
                            // The reading "is owned by", with Car playing role 2 and Person role
                            // 1, gives "Car is owned by Person".
                            outString = ormPredicate.get_Role(2).RolePlayer.name + " " + ormPredicate.get_Role(2).Reading + " " + ormPredicate.get_Role(1).RolePlayer.name;
                        }
                        returnString.SetValue(outString.Trim(), 1);
                    }
                    break;
                // With three or more roles, each role's reading goes into slot i-1. The "..." form
                // is used only for role 1, whose markers are filled left to right with roles 1 to
                // Arity in order. Other readings are filled by number, so "%1 sold %2 to %3" with
                // Ann, Car and Bob becomes "Ann sold Car to Bob" after cleanup.
                default:
                    //drill along all n-ary readings
                    for (int i = 1; i <= ormPredicate.Arity; i++)
                    {
                        if (i == 1 & ormPredicate.get_Role(i).Reading.IndexOf("...") >= 0)
                        {
                            outString = ormPredicate.get_Role(i).Reading;
                            for (int j = 1; j <= ormPredicate.Arity; j++)
                            {
                                int placeholderIndex = outString.IndexOf("...");
                                outString = outString.Remove(placeholderIndex, 3);
                                outString = outString.Insert(placeholderIndex, " " + ormPredicate.get_Role(j).RolePlayer.name + " ");
                            }
                            returnString.SetValue(outString.Trim(), i - 1);
                        }
                        else
                        {
                            int placeholderIndex = 0;
                            outString = ormPredicate.get_Role(i).Reading;
                            for (int j = 1; j <= ormPredicate.Arity; j++)
                            {
                                placeholderIndex = outString.IndexOf("%" + j.ToString());
                                if (placeholderIndex >= 0)
                                {
                                    outString = outString.Remove(placeholderIndex, 2);
                                    outString = outString.Insert(placeholderIndex, " " + ormPredicate.get_Role(j).RolePlayer.name + " ");
                                }
                                else
                                {
                                    break;
                                }
                            }
                            // The first missing numbered marker stops the fill with
                            // placeholderIndex at -1, so this check leaves that slot null rather
                            // than storing a half-filled reading.
                            if (placeholderIndex >= 0)
                                returnString.SetValue(outString.Trim(), i - 1);
                        }
                    }
                    break;
            }
            // Inserted names carry a space on each side, which doubles the spaces next to them.
            // Replacing two spaces with one repeats until none remain, so three spaces become two
            // after the first pass and one after the second. Null slots are left as they are.
            for (int i = 0; i < returnString.Length; i++)
            {
                string returnValue = returnString[i];
                if (returnValue != null)
                {
                    while (returnValue.IndexOf("  ") >= 0)
                    {
                        //return the readings relatively clean of extraneous spaces
                        returnValue = returnValue.Replace("  ", " ");
                    }
                    returnString[i] = returnValue;
                }
            }
            return returnString;
        }

    }
}
