/*
 * Walks every element of an ER model once and writes the kinds the caller selected as namespaced
 * XML elements below a given model element of a shared XmlDocument. exportLogicalModel copies its
 * five selection flags into fields, sorts each model element by its kind and hands it to one
 * private writer per kind. The writers read those same fields to decide which nested ID references
 * to emit, so they depend on exportLogicalModel having set them first. Each writer creates and
 * appends its element, then adds trimmed names, true/false flags, enum labels and lists of
 * ElementIDs. The oldSchema flag chooses between lists grouped under a wrapper element and flat
 * lists placed directly under the owning element.
 */
using System;
using System.Xml;
using PelnoNix;

namespace PelnoNix
{
	/// <summary>
	/// This class is responsible of writing the logical model to the XML
	/// document, on the click of the Save as XML button.
	/// </summary>
	public class LogicalModel
	{
		/// <summary>
		/// Every node this class creates comes from this document, so the model element passed to
		/// exportLogicalModel must belong to the same document or AppendChild throws.
		/// </summary>
		private XmlDocument xmlDoc;
		/// <summary>
		/// The five write flags are overwritten at the start of each exportLogicalModel call and
		/// read by the private writers, so they always hold the choices of the latest export. They
		/// also gate nested references to other kinds: for example, an entity lists its attribute
		/// IDs only when writeAttributes is true.
		/// </summary>
		private bool writeEntities =false;
		private bool writeAttributes =false;
		private bool writeRelationships =false;
		private bool writeCategories =false;
		private bool writeCompositeTypes =false;
		/// <summary>
		/// Namespace URI and prefix given to every created element; attributes added with
		/// SetAttribute carry no prefix or namespace.
		/// </summary>
		private string nmspace;
		private string nmspaceabbv;

		// Constructor that accepts the XML Document in which the results will be written
		public LogicalModel(XmlDocument xmlDocument, string nmspc, string nmspcabbv)
		{
			// Only stores references; nothing is written until exportLogicalModel runs.
			xmlDoc = xmlDocument;
			nmspace = nmspc;
			nmspaceabbv = nmspcabbv;
		}

		// This method writes the given logical model to the xml document
		// this writes the selected kinds of elements and their associated properties
		// below the passed model element and returns the document.
		public XmlDocument exportLogicalModel(MODELENGLib.IVMEERModel logicalModel, XmlElement logicalModelElement, bool exportEntities, bool exportAttributes, bool exportRelationships, bool exportCategories, bool exportCompositeTypes, bool oldSchema)
		{
			MODELENGLib.VMEModelElementKind kind; 
			// One flag per container, set when that container is first appended. Each container is
			// therefore attached at most once, and a kind with no matching elements leaves no
			// empty container behind.
			bool entitiesWritten = false;
			bool attributesWritten = false;
			bool relationshipsWritten = false;
			bool categoriesWritten = false;
			bool compositeTypesWritten = false;

			// Copied into fields because the writer methods read them from there rather than
			// taking them as parameters.
			writeEntities = exportEntities;
			writeAttributes = exportAttributes;
			writeRelationships = exportRelationships;
			writeCategories = exportCategories;
			writeCompositeTypes = exportCompositeTypes;

			// Container for attributes
			XmlNode attributesNode = xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "Attributes", nmspace);

			// Container for categories
			XmlNode categoriesNode = xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "Categories", nmspace);
			
			// Container for composite types
			XmlNode compositeTypesNode = xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "CompositeTypes", nmspace);

			// Container for entities
			XmlNode entitiesNode = xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "Entities", nmspace);

			// Container for relationships
			XmlNode relationshipsNode = xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "Relationships", nmspace);

			// Iterate through each element in the model
            MODELENGLib.IEnumIVMEModelElements modelElements = logicalModel.Elements; 
            // Reset places the enumerator at the start before the first Next. The loop then pulls
            // elements until Next returns null, so an empty model writes nothing and the document
            // comes back unchanged.
            modelElements.Reset();
            for( MODELENGLib.IVMEModelElement modelElement = modelElements.Next(); modelElement != null; modelElement = modelElements.Next() )
			{
				// if the container of the element is not yet in the document append it,
				// then write the values of that perticular element to the container

				kind = modelElement.Type;
                // The five containers were created unattached. They appear under
                // logicalModelElement in the order in which the first element of each kind is met,
                // not in the order they were created.
                switch (kind)
				{
					// Write Attribute
					case MODELENGLib.VMEModelElementKind.VME_ATTRIBUTE:
						// Elements of a kind the caller did not select are skipped entirely, and
						// their container is never attached.
						if ( writeAttributes )
						{
							if (attributesWritten == false)
							{
								logicalModelElement.AppendChild(attributesNode);
								attributesWritten = true;
							}
							// The ElementID written here as AttributeID is the same value the
							// other writers emit in their reference lists (EntityAttributeID,
							// FirstAttributeID and so on), which is how the XML links them.
							writeLogicalAttribute( (MODELENGLib.IVMEAttribute) modelElement, attributesNode, oldSchema);
						}
						break;

					// Write Category 
					case MODELENGLib.VMEModelElementKind.VME_CATEGORY:
						if ( writeCategories )
						{
							if (categoriesWritten == false)
							{
								logicalModelElement.AppendChild(categoriesNode);
								categoriesWritten = true;
							}
							this.writeLogicalCategory( (MODELENGLib.IVMECategory) modelElement, categoriesNode);
						}
						break;
					
					// Write CompositeType
					case MODELENGLib.VMEModelElementKind.VME_COMPOSITETYPE:
						if ( writeCompositeTypes )
						{
							if (compositeTypesWritten == false)
							{
								logicalModelElement.AppendChild(compositeTypesNode);
								compositeTypesWritten = true;
							}
							this.writeLogicalCompositeType( (MODELENGLib.IVMECompositeType)modelElement, compositeTypesNode, oldSchema);
						}
						break;

					// Write Entity
					case MODELENGLib.VMEModelElementKind.VME_ENTITY:
						if ( writeEntities )
						{
							if (entitiesWritten == false)
							{
								logicalModelElement.AppendChild(entitiesNode);
								entitiesWritten = true;
							}
							// The model is passed on because entity annotations read its options
							// to pick a display name.
							this.writeLogicalEntity( (MODELENGLib.IVMEEntity) modelElement, entitiesNode, logicalModel, oldSchema);
						}
						break;

					// Write Relationship
					case MODELENGLib.VMEModelElementKind.VME_RELATIONSHIP:
						if ( writeRelationships )
						{
							if (relationshipsWritten == false)
							{
								logicalModelElement.AppendChild(relationshipsNode);
								relationshipsWritten = true;
							}
							// Relationships are still written when entities are not exported; in
							// that case the entity IDs inside them are left out.
							this.writeLogicalRelationship( (MODELENGLib.IVMERelationship) modelElement, relationshipsNode, oldSchema);
						}
						break;

					// Any other element kind is ignored and produces no output.
					default:
						break;
				}
			}
			// Takes the xmldocument and returns it
			return xmlDoc;
		}

		// writing the compositeType
		private void writeLogicalCompositeType(MODELENGLib.IVMECompositeType logicalCompositeType, XmlNode parentElement, bool oldSchema)
		{
			
			// The cast is needed because CreateNode returns XmlNode and SetAttribute is defined on
			// XmlElement. The element is appended first and filled afterwards; attributes appear
			// in the order of the SetAttribute calls.
			XmlElement compositeTypeElement = (XmlElement)xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "CompositeType", nmspace);
			parentElement.AppendChild(compositeTypeElement);
			
			// This ID is the key other composite types use to refer to this one, as in
			// SupertypeCompositeTypeID and SubtypeCompositeTypeID.
			compositeTypeElement.SetAttribute("CompositeTypeID", logicalCompositeType.ElementID.ToString());
			
			// The assignment happens inside the following condition, so the trimmed name is
			// computed once and reused. A name made only of spaces trims to empty and the
			// attribute is left out, while "  Addr " is written as "Addr".
			string propertyString = "";
			// if the compositeType name is not empty save it
			if ((propertyString = logicalCompositeType.name.Trim()) != "") 
				compositeTypeElement.SetAttribute("CompositeTypeName", propertyString);
		
			// if the compositeType has subtypes write to the xmlfile else write false
			if (logicalCompositeType.HasSubtypes == true)
				compositeTypeElement.SetAttribute("HasSubtypes", "true");
			else
				compositeTypeElement.SetAttribute("HasSubtypes", "false");
		
			// if the compositeType is external write to the xmlfile else write false
			if (logicalCompositeType.IsExternal == true)
				compositeTypeElement.SetAttribute("IsExternal", "true");
			else
				compositeTypeElement.SetAttribute("IsExternal", "false");

			// if the compositeType attribute is not empty save it
			if (writeAttributes)
			{
				// When attributes are not exported this block is skipped, and the composite type
				// then carries no attribute references at all.
				MODELENGLib.IEnumIVMEAttributes compositeTypeAttributes = logicalCompositeType.Attributes;
                compositeTypeAttributes.Reset();
                MODELENGLib.IVMEAttribute composite = compositeTypeAttributes.Next();                
				// The first Next is taken before the wrapper is created, so an empty collection
				// produces no wrapper element. The same look-ahead pattern repeats in every list
				// below.
				if (composite != null)
				{
					XmlNode compositeTypeAttributesElement = xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "CompositeTypeAttributes", nmspace);
					// With the new schema the IDs are grouped under CompositeTypeAttributes. With
					// oldSchema the wrapper is created but never attached, and each
					// CompositeTypeAttribute goes straight under CompositeType. For example, two
					// attributes give
					// CompositeType/CompositeTypeAttributes/2×CompositeTypeAttribute in the new
					// layout and CompositeType/2×CompositeTypeAttribute in the old one.
					if (oldSchema == false) compositeTypeElement.AppendChild(compositeTypeAttributesElement);
					while (composite != null)
					{
						XmlElement compositeTypeAttributeElement =  (XmlElement)xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "CompositeTypeAttribute", nmspace);
						if (oldSchema == false) compositeTypeAttributesElement.AppendChild(compositeTypeAttributeElement); else compositeTypeElement.AppendChild(compositeTypeAttributeElement);
						compositeTypeAttributeElement.SetAttribute("CompositeTypeAttributeID", composite.ElementID.ToString());
						composite = compositeTypeAttributes.Next();
					}
				}
			}
			
			// if the compositeType Supertype is not empty save it
			if (logicalCompositeType.Supertype != null)
				compositeTypeElement.SetAttribute("SupertypeCompositeTypeID", logicalCompositeType.Supertype.ElementID.ToString());

			// if subtypes are not embmpty save it 
			MODELENGLib.IEnumIVMECompositeTypes subtypes = logicalCompositeType.Subtypes;
            // Subtype IDs are written regardless of the selection flags and follow the same
            // oldSchema layout as the attribute list above.
            subtypes.Reset();
			MODELENGLib.IVMECompositeType loopSubtypes = subtypes.Next();
			if (loopSubtypes != null)
			{
				XmlNode subtypesElements = xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "SubtypeCompositeTypes", nmspace);
				if (oldSchema == false) compositeTypeElement.AppendChild(subtypesElements);
				while (loopSubtypes != null)
				{
					XmlElement subtypesElement =  (XmlElement)xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "SubtypeCompositeType", nmspace);
					if (oldSchema == false) subtypesElements.AppendChild(subtypesElement); else compositeTypeElement.AppendChild(subtypesElement);
					subtypesElement.SetAttribute("SubtypeCompositeTypeID", loopSubtypes.ElementID.ToString());
					loopSubtypes = subtypes.Next();
				}
			}
		}

		// writing the entity method
		private void writeLogicalEntity(MODELENGLib.IVMEEntity logicalEntity, XmlNode parentElement, MODELENGLib.IVMEERModel logicalModel, bool oldSchema)
		{
			// The entity element comes first. The rest of the method adds optional names, four
			// true/false flags and up to seven child lists, one of which holds full annotation
			// elements instead of IDs.
			XmlElement entityElement = (XmlElement)xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "Entity", nmspace);
			parentElement.AppendChild(entityElement);
			// EntityID is the value that relationships and categories emit as FirstEntityID,
			// SecondEntityID and ParentEntityID.
			entityElement.SetAttribute( "EntityID", logicalEntity.ElementID.ToString());
			
			// if the physcial name of the entity is not empty save it
            if( logicalEntity.PhysicalName.Trim() != "") 
				entityElement.SetAttribute( "PhysicalName", logicalEntity.PhysicalName.Trim());

			// if the conseptual name of the entity is not empty save it
			if( logicalEntity.ConceptualName.Trim() != "") 
				entityElement.SetAttribute( "ConceptualName", logicalEntity.ConceptualName.Trim());

			// if the Qualifier of the entitty is not empty save it
            if( logicalEntity.Qualifier.Trim() != "") 
				entityElement.SetAttribute( "Qualifier", logicalEntity.Qualifier.Trim());

			// if the entitty is a VIEW write it to the xml file
			if( logicalEntity.IsView == true)
				entityElement.SetAttribute("IsView", "true");
			else
				entityElement.SetAttribute("IsView", "false");
			
			// if the entitty is a typedtable write it to the xml file
			if( logicalEntity.IsTypedTable == true)
				entityElement.SetAttribute("IsTypedTable", "true");
			else
				entityElement.SetAttribute("IsTypedTable", "false");
			
			// if the entitty is noexternal write it to the xml file
			if( logicalEntity.IsExternal == true)
				entityElement.SetAttribute("IsExternal", "true");
			else
				entityElement.SetAttribute("IsExternal", "false");

			// if the entitty is a dependent write it to the xml file
			if( logicalEntity.Dependent == true)
				entityElement.SetAttribute("IsDependent", "true");
			else
				entityElement.SetAttribute("IsDependent", "false");

			// if the attributes are not empty write them to the xml file 
			if (writeAttributes)
			{
                // Each list reads its COM enumerator the same way: Reset, then Next until it
                // returns null.
                MODELENGLib.IEnumIVMEAttributes entityAttributes = logicalEntity.Attributes; 
                entityAttributes.Reset();
                MODELENGLib.IVMEAttribute attr = entityAttributes.Next();
				if (attr != null)
				{
					XmlNode entityAttributesElement = xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "EntityAttributes", nmspace);
					if (oldSchema == false) entityElement.AppendChild(entityAttributesElement);
					while (attr != null)
					{
						XmlElement entityAttributeElement =  (XmlElement)xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "EntityAttribute", nmspace);
						if (oldSchema == false) entityAttributesElement.AppendChild(entityAttributeElement); else entityElement.AppendChild(entityAttributeElement);
						entityAttributeElement.SetAttribute("EntityAttributeID", attr.ElementID.ToString());
						attr = entityAttributes.Next();
					}
				}
			}

			// if entityAnnotations are not empty write them to the xml file
			MODELENGLib.IEnumIVMEEntityAnnotations entAnnotations = logicalEntity.EntityAnnotations;
            entAnnotations.Reset();
			// Annotations are written as full EntityAnnotation elements, not as ID references, and
			// no selection flag gates them, so they appear whenever the entity itself is written.
			MODELENGLib.IVMEEntityAnnotation entAnnotation = entAnnotations.Next();
			if (entAnnotation != null)
			{
				XmlNode entityAnnotationsElement = xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "EntityAnnotations", nmspace);
				if (oldSchema == false) entityElement.AppendChild(entityAnnotationsElement);
				while (entAnnotation != null)
				{
                    // The parent passed on depends on the schema: the wrapper in the new layout,
                    // or the entity element itself with oldSchema. oldSchema is also passed along
                    // so the annotation's own attribute list uses the same layout.
                    if (oldSchema == false) this.writeLogicalEntityAnnotation(entAnnotation, entityAnnotationsElement, logicalModel, oldSchema); else this.writeLogicalEntityAnnotation(entAnnotation, entityElement, logicalModel, oldSchema);
					entAnnotation = entAnnotations.Next();
				}
			}
			
			// if relationship are not empty write them to the xml file
            if (writeRelationships)
			{
                // Each EntityRelationshipID is a relationship ElementID, the same value
                // writeLogicalRelationship writes as RelationshipID.
                MODELENGLib.IEnumIVMERelationships relationships = logicalEntity.relationships;
                relationships.Reset();
                MODELENGLib.IVMERelationship relationship = relationships.Next();
                if (relationship != null)
				{
					XmlNode entityRelationshipsElement = xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "EntityRelationships", nmspace);
					if (oldSchema == false) entityElement.AppendChild(entityRelationshipsElement);
					while (relationship != null)
					{
						XmlElement entityRelationshipElement = (XmlElement)xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "EntityRelationship", nmspace);
						if (oldSchema == false) entityRelationshipsElement.AppendChild(entityRelationshipElement); else entityElement.AppendChild(entityRelationshipElement);
						entityRelationshipElement.SetAttribute("EntityRelationshipID", relationship.ElementID.ToString());
						relationship = relationships.Next();
					}
				}
			}

			// if relationships and categories are not empty write them to the xml file
            if (writeRelationships && writeCategories)
			{
                // Both flags are required here, so category relationships are dropped when either
                // relationships or categories are not exported.
                MODELENGLib.IEnumIVMERelationships catRelationships = logicalEntity.CategoryRelationships;
                catRelationships.Reset();
                MODELENGLib.IVMERelationship catRelationship = catRelationships.Next();
				if (catRelationship != null)
				{
					XmlNode categoryRelationshipsElement = xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "CategoryRelationships", nmspace);
					if (oldSchema == false) entityElement.AppendChild(categoryRelationshipsElement);
					while (catRelationship != null)
					{
						XmlElement categoryRelationshipElement =  (XmlElement)xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "CategoryRelationship", nmspace);
						if (oldSchema == false) categoryRelationshipsElement.AppendChild(categoryRelationshipElement); else entityElement.AppendChild(categoryRelationshipElement);
						categoryRelationshipElement.SetAttribute("CategoryRelationshipID", catRelationship.ElementID.ToString());
						catRelationship = catRelationships.Next();
					}
				}
			}

			// if relationships are not empty write them to the xml file
            if (writeRelationships)
			{
                // ReferencedForeignKeys here and ReferencingForeignKeys in the next block come
                // from two separate entity properties and go into two separate lists of
                // relationship IDs. Both depend only on writeRelationships.
                MODELENGLib.IEnumIVMERelationships refKeys = logicalEntity.ReferencedForeignKeys;
                refKeys.Reset();
                MODELENGLib.IVMERelationship refKey = refKeys.Next();
				if (refKey != null)
				{
					XmlNode referencedForeignKeysElement = xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "ReferencedForeignKeys", nmspace);
					if (oldSchema == false) entityElement.AppendChild(referencedForeignKeysElement);
					while (refKey != null)
					{
						XmlElement referencedForeignKeyElement =  (XmlElement)xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "ReferencedForeignKey", nmspace);
						if (oldSchema == false) referencedForeignKeysElement.AppendChild(referencedForeignKeyElement); else entityElement.AppendChild(referencedForeignKeyElement);
						referencedForeignKeyElement.SetAttribute("ReferencedForeignKeyRelationshipID", refKey.ElementID.ToString());
						refKey = refKeys.Next();
					}
				}
			}

			// if relationships are not empty write them to the xml file
            if (writeRelationships)
			{
                MODELENGLib.IEnumIVMERelationships refingKeys = logicalEntity.ReferencingForeignKeys;
				refingKeys.Reset();
				MODELENGLib.IVMERelationship refingKey = refingKeys.Next();
				if (refingKey != null)
				{
					XmlNode referencingForeignKeysElement = xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "ReferencingForeignKeys", nmspace);
					if (oldSchema == false) entityElement.AppendChild(referencingForeignKeysElement);
					while (refingKey != null)
					{
						XmlElement referencingForeignKeyElement =  (XmlElement)xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "ReferencingForeignKey", nmspace);
						if (oldSchema == false) referencingForeignKeysElement.AppendChild(referencingForeignKeyElement); else entityElement.AppendChild(referencingForeignKeyElement);
						referencingForeignKeyElement.SetAttribute("ReferencingForeignKeyRelationshipID", refingKey.ElementID.ToString());
						refingKey = refingKeys.Next();
					}
				}
			}

			// if relationships are not empty write them to the xml file
            if (writeRelationships)
			{
                // Type inheritance relationships follow the same pattern and form the entity's
                // last child list.
                MODELENGLib.IEnumIVMERelationships typeInheritances = logicalEntity.TypeInheritanceRelationships;
                typeInheritances.Reset();
                MODELENGLib.IVMERelationship typeInheritance = typeInheritances.Next();
				if (typeInheritance != null)
				{
					XmlNode typeInheritanceRelationshipsElement = xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "TypeInheritanceRelationships", nmspace);
					if (oldSchema == false) entityElement.AppendChild(typeInheritanceRelationshipsElement); 
					while (typeInheritance != null)
					{
						XmlElement typeInheritanceRelationshipElement =  (XmlElement)xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "TypeInheritanceRelationship", nmspace);
						if (oldSchema == false) typeInheritanceRelationshipsElement.AppendChild(typeInheritanceRelationshipElement); else entityElement.AppendChild(typeInheritanceRelationshipElement);
						typeInheritanceRelationshipElement.SetAttribute("TypeInheritanceRelationshipID", typeInheritance.ElementID.ToString());
						typeInheritance = typeInheritances.Next();
					}
				}
			}
		}

		// writing the relationship
		private void writeLogicalRelationship(MODELENGLib.IVMERelationship logicalRelationship, XmlNode parentElement, bool oldSchema)
		{
			XmlElement relationshipElement = (XmlElement)xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "Relationship", nmspace);
			parentElement.AppendChild(relationshipElement);

			// This ID matches the IDs that entities list under EntityRelationships and the other
			// relationship lists.
			relationshipElement.SetAttribute("RelationshipID", logicalRelationship.ElementID.ToString());

			// PhysicalName
			if( logicalRelationship.PhysicalName.Trim() != "") 
				relationshipElement.SetAttribute( "PhysicalName", logicalRelationship.PhysicalName.Trim());

			// if the relationship is fully connected, save it 
			if ( logicalRelationship.IsFullyConnected == true )
			    relationshipElement.SetAttribute("IsFullyConnected", "true");
		    else
			    relationshipElement.SetAttribute("IsFullyConnected", "false");
	
			// All remaining values come from the binary relationship interface. The explicit cast
			// throws InvalidCastException if the object does not support that interface, which
			// stops the whole export.
			MODELENGLib.IVMEBinaryRelationship binRelationship = (MODELENGLib.IVMEBinaryRelationship) logicalRelationship;
			// if the relationship is identifying, save it 
			if ( binRelationship.IsIdentifying == true )
				relationshipElement.SetAttribute("IsIdentifying", "true");
			else
				relationshipElement.SetAttribute("IsIdentifying", "false");

			// conceptualnames
			if( binRelationship.ForwardConceptualName.Trim() != "") 
				relationshipElement.SetAttribute( "ForwardConceptualName", binRelationship.ForwardConceptualName.Trim());
			// The reverse name is checked separately, so either name can appear without the other.
			if( binRelationship.ReverseConceptualName.Trim() != "") 
				relationshipElement.SetAttribute( "ReverseConceptualName", binRelationship.ReverseConceptualName.Trim());

			// which deleterule is set
            switch( binRelationship.DeleteRule)
			{
					// Maps the delete rule to a readable label; any value outside the five listed
					// cases is written as Unknown rather than throwing.
					case MODELENGLib.VMEERRIRuleKind.VME_ERRIRULE_CASCADE:
					relationshipElement.SetAttribute("DeleteRule", "Cascade");
					break;

					case MODELENGLib.VMEERRIRuleKind.VME_ERRIRULE_DNE:
					relationshipElement.SetAttribute("DeleteRule", "Do Not Enforce");
					break;

					case MODELENGLib.VMEERRIRuleKind.VME_ERRIRULE_NO_ACTION:
					relationshipElement.SetAttribute("DeleteRule", "No Action");
					break;

					case MODELENGLib.VMEERRIRuleKind.VME_ERRIRULE_SET_DEFAULT:
					relationshipElement.SetAttribute("DeleteRule", "Set Default");
					break;

					case MODELENGLib.VMEERRIRuleKind.VME_ERRIRULE_SET_NULL:
					relationshipElement.SetAttribute("DeleteRule", "Set Null");
					break;

					default:
					relationshipElement.SetAttribute("DeleteRule", "Unknown");
					break;
			}

			// which updaterule is set
			switch( binRelationship.UpdateRule)
			{
				// The update rule uses the same five labels and the same Unknown fallback as the
				// delete rule.
				case MODELENGLib.VMEERRIRuleKind.VME_ERRIRULE_CASCADE:
					relationshipElement.SetAttribute("UpdateRule", "Cascade");
					break;

				case MODELENGLib.VMEERRIRuleKind.VME_ERRIRULE_DNE:
					relationshipElement.SetAttribute("UpdateRule", "Do Not Enforce");
					break;

				case MODELENGLib.VMEERRIRuleKind.VME_ERRIRULE_NO_ACTION:
					relationshipElement.SetAttribute("UpdateRule", "No Action");
					break;

				case MODELENGLib.VMEERRIRuleKind.VME_ERRIRULE_SET_DEFAULT:
					relationshipElement.SetAttribute("UpdateRule", "Set Default");
					break;

				case MODELENGLib.VMEERRIRuleKind.VME_ERRIRULE_SET_NULL:
					relationshipElement.SetAttribute("UpdateRule", "Set Null");
					break;
                
				default:
					relationshipElement.SetAttribute("UpdateRule", "Unknown");
					break;
			}

			// FirstEntity
			if (writeEntities)
			{
                // An entity ID is written only when entities are exported; a null entity leaves
                // the attribute out.
                if (binRelationship.FirstEntity != null) relationshipElement.SetAttribute( "FirstEntityID", binRelationship.FirstEntity.ElementID.ToString());
			}

			// FirstAttributes
			if (writeAttributes)
			{
                // The first and second attribute lists need writeAttributes and follow the shared
                // oldSchema layout.
                MODELENGLib.IEnumIVMEAttributes firstAttributes = binRelationship.FirstAttributes;
                firstAttributes.Reset();
                MODELENGLib.IVMEAttribute first = firstAttributes.Next();
                if (first != null)
				{
					XmlNode firstAttributesElement = xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "FirstAttributes", nmspace);
					if (oldSchema == false) relationshipElement.AppendChild(firstAttributesElement);
					while (first != null)
					{
						XmlElement firstElement =  (XmlElement)xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "FirstAttribute", nmspace);
						if (oldSchema == false) firstAttributesElement.AppendChild(firstElement); else relationshipElement.AppendChild(firstElement);
						firstElement.SetAttribute("FirstAttributeID", first.ElementID.ToString());
						first = firstAttributes.Next();
					}
				}
			}


			// SecondEntity
			if (writeEntities)
			{
                if (binRelationship.SecondEntity != null) relationshipElement.SetAttribute( "SecondEntityID", binRelationship.SecondEntity.ElementID.ToString());
			}

			// SecondAttributes
			if (writeAttributes)
			{
                MODELENGLib.IEnumIVMEAttributes secondAttributes = binRelationship.SecondAttributes;
                secondAttributes.Reset();
                MODELENGLib.IVMEAttribute second = secondAttributes.Next();
                if (second != null)
				{
					XmlNode secondAttributesElement = xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "SecondAttributes", nmspace);
					if (oldSchema == false) relationshipElement.AppendChild(secondAttributesElement);
					while (second != null)
					{
						XmlElement secondElement =  (XmlElement)xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "SecondAttribute", nmspace);
						if (oldSchema == false) secondAttributesElement.AppendChild(secondElement); else relationshipElement.AppendChild(secondElement);
						secondElement.SetAttribute("SecondAttributeID", second.ElementID.ToString());
						second = secondAttributes.Next();
					}
				}
			}


			// Create the cardinalities
            int fminCard, fmaxCard, sminCard, smaxCard;
			bool firstHasMax, secondHasMax;
			// For the first entity cardinality
			binRelationship.get_FirstCardinality(out fminCard, out fmaxCard, out firstHasMax);
			// The first side's minimum and maximum are written straight from the out values, and
			// mandatory is derived from the minimum. For example, (0, 1) gives FirstIsMandatory
			// false and (1, 5) gives true.
			relationshipElement.SetAttribute("FirstMinimumCardinality", fminCard.ToString());
			relationshipElement.SetAttribute("FirstMaximumCardinality", fmaxCard.ToString());
			if( fminCard == 0)
				relationshipElement.SetAttribute("FirstIsMandatory", "false");
			else
				relationshipElement.SetAttribute("FirstIsMandatory", "true");
			
			// For the second entity cardinality
			binRelationship.get_SecondCardinality(out sminCard, out smaxCard, out secondHasMax );
			// The second side gets fixed values chosen by secondHasMax: true writes min 0, max 1
			// and not mandatory; false writes min 1, max 1 and mandatory.
			if (secondHasMax)
			{
				relationshipElement.SetAttribute("SecondMinimumCardinality", "0");
				relationshipElement.SetAttribute("SecondMaximumCardinality", "1");
				relationshipElement.SetAttribute("SecondIsMandatory", "false");
			}
			else
			{	relationshipElement.SetAttribute("SecondMinimumCardinality", "1");
				relationshipElement.SetAttribute("SecondMaximumCardinality", "1");
				relationshipElement.SetAttribute("SecondIsMandatory", "true");
			}

			// Category
			if (writeCategories)
			{
                // The category ID is written only when categories are exported and the
                // relationship has a category.
                if (binRelationship.category != null) relationshipElement.SetAttribute( "CategoryID", binRelationship.category.ElementID.ToString());
			}
		}

		// Writing the category
		private void writeLogicalCategory(MODELENGLib.IVMECategory logicalCategory, XmlNode parentElement)
		{
			// A category gets three true/false flags and, depending on the selection flags, its
			// parent entity ID and discriminator attribute ID.
			XmlElement categoryElement = (XmlElement)xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "Category", nmspace);
			parentElement.AppendChild(categoryElement);
			// This CategoryID is the same value relationships write as their own CategoryID.
			categoryElement.SetAttribute("CategoryID", logicalCategory.ElementID.ToString());

			// if the category is completed, save it
			if (logicalCategory.IsComplete == true)
				categoryElement.SetAttribute("IsComplete", "true");
			else
				categoryElement.SetAttribute("IsComplete", "false");

			// if the category is fullyConnected, save it
			if (logicalCategory.IsFullyConnected == true)
				categoryElement.SetAttribute("IsFullyConnected", "true");
			else
				categoryElement.SetAttribute("IsFullyConnected", "false");

			// if the category has an inheritance, save it
			if (logicalCategory.IsInheritance== true)
				categoryElement.SetAttribute("IsInheritance", "true");
			else
				categoryElement.SetAttribute("IsInheritance", "false");

			if (writeEntities)
			{
                // The parent entity ID needs both writeEntities and a non-null Parent; otherwise
                // the attribute is omitted.
                if (logicalCategory.Parent != null) categoryElement.SetAttribute("ParentEntityID", logicalCategory.Parent.ElementID.ToString());
			}

			if (writeAttributes)
			{
                // Read from the Descriminator property and written as DiscriminatorAttributeID,
                // only when attributes are exported.
                if (logicalCategory.Descriminator != null) categoryElement.SetAttribute("DiscriminatorAttributeID", logicalCategory.Descriminator.ElementID.ToString());
			}
		}

		// Writing the Entity Annotation
		private void writeLogicalEntityAnnotation(MODELENGLib.IVMEEntityAnnotation logicalEntityAnnotation, XmlNode parentElement, MODELENGLib.IVMEERModel logicalModel, bool oldSchema)
		{
			// Called once per annotation by writeLogicalEntity, with either the EntityAnnotations
			// wrapper or the entity element as parent.
			XmlElement logicalEntityAnnotationElement = (XmlElement)xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "EntityAnnotation", nmspace);
			parentElement.AppendChild(logicalEntityAnnotationElement);
			logicalEntityAnnotationElement.SetAttribute("EntityAnnotationID", logicalEntityAnnotation.ElementID.ToString());
			
			if( logicalEntityAnnotation.ConstraintName.Trim() != "") 
				logicalEntityAnnotationElement.SetAttribute( "ConstraintName", logicalEntityAnnotation.ConstraintName.Trim());

			// The annotation kind becomes one of five labels, or Unknown for any other value.
			switch( logicalEntityAnnotation.kind)
			{
				case MODELENGLib.VMEEREntityAnnotationKind.VME_EEAK_ALTERNATE_KEY:
					logicalEntityAnnotationElement.SetAttribute("AnnotationType", "Alternate Key");
					break;

				case MODELENGLib.VMEEREntityAnnotationKind.VME_EEAK_FOREIGN_KEY:
					logicalEntityAnnotationElement.SetAttribute("AnnotationType", "Foreign Key");
					break;

				case MODELENGLib.VMEEREntityAnnotationKind.VME_EEAK_INDEX:
					logicalEntityAnnotationElement.SetAttribute("AnnotationType", "Index");
					break;

				case MODELENGLib.VMEEREntityAnnotationKind.VME_EEAK_PRIMARY_KEY:
					logicalEntityAnnotationElement.SetAttribute("AnnotationType", "Primary Key");
					break;
                
				case MODELENGLib.VMEEREntityAnnotationKind.VME_EEAK_UPPER_BOUND:
					logicalEntityAnnotationElement.SetAttribute("AnnotationType", "Upper Bound");
					break;

				default:
					logicalEntityAnnotationElement.SetAttribute("AnnotationType", "Unknown");
					break;
			}
			if( logicalEntityAnnotation.PhysicalName.Trim() != "") 
				logicalEntityAnnotationElement.SetAttribute( "PhysicalName", logicalEntityAnnotation.PhysicalName.Trim());

			if( logicalEntityAnnotation.PreferredName.Trim() != "") 
				logicalEntityAnnotationElement.SetAttribute( "PreferredName", logicalEntityAnnotation.PreferredName.Trim());

			// PrimaryKeyMapping is written only for primary key annotations; for other kinds the
			// attribute is absent.
			if (logicalEntityAnnotation.kind == MODELENGLib.VMEEREntityAnnotationKind.VME_EEAK_PRIMARY_KEY )
			{
				switch(logicalEntityAnnotation.PrimaryKeyOption)
				{
					case MODELENGLib.VMEPrimaryKeyOption.VME_PKO_AK:
						logicalEntityAnnotationElement.SetAttribute("PrimaryKeyMapping", "Alternate Key");
						break;

					case MODELENGLib.VMEPrimaryKeyOption.VME_PKO_NO_CONST:
						logicalEntityAnnotationElement.SetAttribute("PrimaryKeyMapping", "No Mapping");
						break;

					case MODELENGLib.VMEPrimaryKeyOption.VME_PKO_PK:
						logicalEntityAnnotationElement.SetAttribute("PrimaryKeyMapping", "Primary Key");
						break;

					case MODELENGLib.VMEPrimaryKeyOption.VME_PKO_INDEX:
						logicalEntityAnnotationElement.SetAttribute("PrimaryKeyMapping", "Simple Index");
						break;

					case MODELENGLib.VMEPrimaryKeyOption.VME_PKO_UB:
						logicalEntityAnnotationElement.SetAttribute("PrimaryKeyMapping", "Upper Bound");
						break;
	                
					default:
						logicalEntityAnnotationElement.SetAttribute("PrimaryKeyMapping", "Unknown");
						break;
				}
				
			}

			// write Attributes to the xmlfile
			if (writeAttributes)
			{
                // Annotation attribute IDs use the same look-ahead and oldSchema layout as the
                // entity's lists.
                MODELENGLib.IEnumIVMEAttributes logicalAttributes = logicalEntityAnnotation.Attributes;
                logicalAttributes.Reset();
                MODELENGLib.IVMEAttribute logicalAttribute = logicalAttributes.Next();
                if (logicalAttribute != null)
				{
					XmlNode entityAnnotationAttributesElement = xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "EntityAnnotationAttributes", nmspace);
					if (oldSchema == false) logicalEntityAnnotationElement.AppendChild(entityAnnotationAttributesElement);
					while (logicalAttribute != null)
					{
						XmlElement entityAnnotationAttributeElement =  (XmlElement)xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "EntityAnnotationAttribute", nmspace);
						if (oldSchema == false) entityAnnotationAttributesElement.AppendChild(entityAnnotationAttributeElement); else logicalEntityAnnotationElement.AppendChild(entityAnnotationAttributeElement);
						entityAnnotationAttributeElement.SetAttribute("EntityAnnotationAttributeID", logicalAttribute.ElementID.ToString());
						logicalAttribute = logicalAttributes.Next();
					}
				}
			}

			// The display name is requested for the model's current symbol set option. This cast
			// throws if ModelOptions does not support the options interface.
			MODELENGLib.IVMEERModelOptions modelOptions = (MODELENGLib.IVMEERModelOptions)logicalModel.ModelOptions;
            if( logicalEntityAnnotation.get_DisplayName( modelOptions.SymbolSetOption) != "") 
				logicalEntityAnnotationElement.SetAttribute( "DisplayName", logicalEntityAnnotation.get_DisplayName( modelOptions.SymbolSetOption).Trim());
		}

		// Writing the attribute
		private void writeLogicalAttribute(MODELENGLib.IVMEAttribute logicalAttribute, XmlNode parentElement, bool oldSchema)
		{
			// The attribute element and its ID; entities, composite types, annotations and
			// relationships refer to the attribute by this ID.
			XmlElement attributeElement = (XmlElement)xmlDoc.CreateNode (XmlNodeType.Element, nmspaceabbv, "Attribute", nmspace);
			parentElement.AppendChild(attributeElement);
			attributeElement.SetAttribute("AttributeID", logicalAttribute.ElementID.ToString());

			// if the Physicalname is not empty save it
            if (logicalAttribute.PhysicalName.Trim() != "") attributeElement.SetAttribute("PhysicalName", logicalAttribute.PhysicalName.Trim());
			
			// if the Conceptualname is not empty save it
			if (logicalAttribute.ConceptualName.Trim() != "")
				attributeElement.SetAttribute("ConceptualName", logicalAttribute.ConceptualName.Trim());

			// save the ColumnNumber
			attributeElement.SetAttribute("ColumnNumber", logicalAttribute.ColumnNumber.ToString());

			// if the attribute is external, save it
			if (logicalAttribute.IsExternal == true)
				attributeElement.SetAttribute("IsExternal", "true");
			else
				attributeElement.SetAttribute("IsExternal", "false");
			
			// Conceptual and Physical Datatype
			attributeElement.SetAttribute("ConceptualDatatype", logicalAttribute.DataType.ConceptualName);
			// Datatype names are written exactly as returned, with no trimming and no emptiness
			// check, unlike the element names above.
			attributeElement.SetAttribute("PhysicalDatatype", logicalAttribute.DataType.PhysicalName);

			// if the allow nulls is true
			if (logicalAttribute.AllowNulls == true)
				attributeElement.SetAttribute("AllowNulls", "true");
			else
				attributeElement.SetAttribute("AllowNulls", "false");

			// the collectionType
			switch( logicalAttribute.CollectionType)
			{
				// The collection type becomes one of six labels, or Unknown for any other value.
				case MODELENGLib.VMECollectionType.VME_COLLECTION_ARRAY:
					attributeElement.SetAttribute("CollectionType", "Array");
					break;

				case MODELENGLib.VMECollectionType.VME_COLLECTION_LIST:
					attributeElement.SetAttribute("CollectionType", "List");
					break;

				case MODELENGLib.VMECollectionType.VME_COLLECTION_MULTISET:
					attributeElement.SetAttribute("CollectionType", "MultiSet");
					break;

				case MODELENGLib.VMECollectionType.VME_COLLECTION_NONE:
					attributeElement.SetAttribute("CollectionType", "None");
					break;

				case MODELENGLib.VMECollectionType.VME_COLLECTION_SET:
					attributeElement.SetAttribute("CollectionType", "Set");
					break;
                
				case MODELENGLib.VMECollectionType.VME_COLLECTION_UPPER_BOUND:
					attributeElement.SetAttribute("CollectionType", "UpperBound");
					break;

				default:
					attributeElement.SetAttribute("CollectionType", "Unknown");
					break;
			}
		}
	}
}
