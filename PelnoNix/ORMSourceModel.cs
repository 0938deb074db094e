/*
 * Walks every element of an ORM model exposed through MODELENGLib and writes XML nodes into a
 * caller-supplied document, grouping objects, facts, constraints and roles under one container
 * element each. exportORMModel drives the walk; for each element kind it dispatches to
 * writeObject, writePredicate, writeConstraint or writeRole. Each writer first checks its
 * container for an element with the same ID, so an element is written at most once per container.
 * The four export flags are stored in fields for the whole call, and the writers read them to
 * decide whether to add cross-references to other categories. The oldSchema flag flattens the
 * output by leaving out intermediate wrapper elements.
 */
using System;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using MODELENGLib;


namespace PelnoNix
{
    /// <summary>
    /// Holds one target XmlDocument and one namespace pair for its lifetime; every node it creates
    /// comes from that document and carries that prefix and namespace URI.
    /// </summary>
    public class ORMSourceModel 
    {

		/// <summary>
		/// Owner document for every created node; exportORMModel returns this same instance.
		/// </summary>
		private XmlDocument xmlDoc;
		/// <summary>
		/// Set at the start of each exportORMModel call and read by the writer methods, so their
		/// values only mean something during an export.
		/// </summary>
		private bool writeObjects;
		private bool writeConstraints;
		private bool writeFacts;
		private bool writeRoles;
		/// <summary>
		/// Namespace URI passed to every CreateNode call, paired with the prefix in nmspaceabbv.
		/// </summary>
		private string nmspace;
		private string nmspaceabbv;
		

		/// <summary>
		/// Stores the document and namespace only; nothing is written until exportORMModel is
		/// called.
		/// </summary>
		public ORMSourceModel (XmlDocument xmlDocument, string nmspc, string nmspcabbv)
		{
			xmlDoc = xmlDocument;
			nmspace = nmspc;
			nmspaceabbv = nmspcabbv;

		}


		/// <summary>
		/// ormModelElement must belong to xmlDoc, because XmlNode.AppendChild rejects nodes created
		/// by a different XmlDocument. Returns xmlDoc itself, now with up to four container
		/// children under ormModelElement.
		/// </summary>
		public XmlDocument exportORMModel (MODELENGLib.IVMEORMModel ormModel, XmlElement ormModelElement, bool exportObjects, bool exportFacts, bool exportConstraints, bool exportRoles, bool oldSchema)
		{
			writeObjects = exportObjects;
			writeConstraints = exportConstraints;
			writeFacts = exportFacts;
			writeRoles = exportRoles;
			bool foundObject = false;
			bool foundPredicate = false;
			bool foundConstraint = false;
			bool foundRole = false;

			// All four containers are created up front but attached only when the first element of
			// their kind is exported. A category with no elements, or one whose flag is off,
			// leaves no empty container in the output. Containers appear in the order their first
			// element is met.
			XmlNode objectsElement = xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "Objects", nmspace);
			XmlNode factsElement = xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "Facts", nmspace);
			XmlNode constraintsElement = xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "Constraints", nmspace);
			XmlNode rolesElement = xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "Roles", nmspace);

			// Reset rewinds the enumerator so the walk always starts at the first element, even if
			// this enumeration was used before.
			MODELENGLib.IEnumIVMEModelElements modelElements = ormModel.Elements;
			modelElements.Reset();
			MODELENGLib.IVMEModelElement modelElement = null;
			// If the first fetch throws, a message box is shown and modelElement stays null, so
			// the loop below never runs and the export returns with nothing added.
			try {
				modelElement = modelElements.Next();
			} catch {
				MessageBox.Show ("If you get this error message, please contact Fabrikam Labs support at support@fabrikamlabs.example. It would be helpful if you could also provide a copy of the model(s) currently open as well as the resulting XML file of this export. Thanks in advance and we apologize for any inconvenience.");
			}
			// Next returning null marks the end of the element sequence.
			while (modelElement != null)
			{
				// The constraint kinds all share one path: each is cast to IVMEORMRoleAnnotation
				// and handed to writeConstraint, which picks the concrete constraint interface
				// itself. Terms and any unlisted kinds are skipped.
				switch (modelElement.Type)
				{
					case MODELENGLib.VMEModelElementKind.vmeKind_ORMEqualityConstraint:
						if (writeConstraints) 
						{						
							if (foundConstraint == false) 
							{
								// The found flag makes sure the container is appended to the model
								// element only once, however many constraints follow.
								ormModelElement.AppendChild(constraintsElement);
								foundConstraint = true;
							}
							writeConstraint ((MODELENGLib.IVMEORMRoleAnnotation)modelElement, constraintsElement, oldSchema);
						}
						break;
					case MODELENGLib.VMEModelElementKind.vmeKind_ORMExclusionConstraint:
						if (writeConstraints) 
						{
							
							if (foundConstraint == false) 
							{
								ormModelElement.AppendChild(constraintsElement);
								foundConstraint = true;
							}
							writeConstraint ((MODELENGLib.IVMEORMRoleAnnotation)modelElement, constraintsElement, oldSchema);
						}
						break;
					case MODELENGLib.VMEModelElementKind.vmeKind_ORMFrequencyConstraint:
						if (writeConstraints) 
						{
							if (foundConstraint == false) 
							{
								ormModelElement.AppendChild(constraintsElement);
								foundConstraint = true;
							}							
							writeConstraint ((MODELENGLib.IVMEORMRoleAnnotation)modelElement, constraintsElement, oldSchema);
						}
						break;
					case MODELENGLib.VMEModelElementKind.vmeKind_ORMIndexAnnotation:
						if (writeConstraints) 
						{
							
							if (foundConstraint == false) 
							{
								ormModelElement.AppendChild(constraintsElement);
								foundConstraint = true;
							}							
							writeConstraint ((MODELENGLib.IVMEORMRoleAnnotation)modelElement, constraintsElement, oldSchema);
						}
						break;
					case MODELENGLib.VMEModelElementKind.vmeKind_ORMMandatoryConstraint:
						if (writeConstraints) 
						{
							if (foundConstraint == false) 
							{
								ormModelElement.AppendChild(constraintsElement);
								foundConstraint = true;
							}							
							writeConstraint ((MODELENGLib.IVMEORMRoleAnnotation)modelElement, constraintsElement, oldSchema);
						}
						break;
					// Objects are passed as IVMEORMObjectType; writeObject may add played-role
					// references depending on writeRoles.
					case MODELENGLib.VMEModelElementKind.vmeKind_ORMObjectType:
						if (writeObjects) 
						{
							if (foundObject == false) 
							{
								ormModelElement.AppendChild(objectsElement);
								foundObject = true;
							}
							writeObject ((MODELENGLib.IVMEORMObjectType)modelElement, objectsElement, oldSchema);
						}
						break;
					case MODELENGLib.VMEModelElementKind.vmeKind_ORMPredicate:
						if (writeFacts) 
						{
							if (foundPredicate == false) 
							{
								ormModelElement.AppendChild(factsElement);
								foundPredicate = true;
							}
							writePredicate ((MODELENGLib.IVMEORMPredicate)modelElement, factsElement, oldSchema);
						}
						break;
					case MODELENGLib.VMEModelElementKind.vmeKind_ORMRingConstraint:
						if (writeConstraints) 
						{
							if (foundConstraint == false) 
							{
								ormModelElement.AppendChild(constraintsElement);
								foundConstraint = true;
							}
							writeConstraint ((MODELENGLib.IVMEORMRoleAnnotation)modelElement, constraintsElement, oldSchema);
						}
						break;
					case MODELENGLib.VMEModelElementKind.vmeKind_ORMRole:
						if (writeRoles) 
						{
							if (foundRole == false)
							{
								ormModelElement.AppendChild(rolesElement);
								foundRole = true;
							}
							writeRole ((MODELENGLib.IVMEORMRole)modelElement, rolesElement, oldSchema);
						}
						break;
					case MODELENGLib.VMEModelElementKind.vmeKind_ORMSubsetConstraint:
						if (writeConstraints) 
						{
							if (foundConstraint == false) 
							{
								ormModelElement.AppendChild(constraintsElement);
								foundConstraint = true;
							}
							writeConstraint ((MODELENGLib.IVMEORMRoleAnnotation)modelElement, constraintsElement, oldSchema);
						}
						break;
					case MODELENGLib.VMEModelElementKind.vmeKind_ORMTerm:
						break;
					case MODELENGLib.VMEModelElementKind.vmeKind_ORMUniquenessConstraint:
						if (writeConstraints) 
						{
							if (foundConstraint == false) 
							{
								ormModelElement.AppendChild(constraintsElement);
								foundConstraint = true;
							}
							writeConstraint ((MODELENGLib.IVMEORMRoleAnnotation)modelElement, constraintsElement, oldSchema);
						}
						break;
					default:
						break;

				}
				// A later fetch that throws shows the same message and ends the walk, so the
				// last element is not written again.
				try {
				modelElement = modelElements.Next();
				} catch {
				MessageBox.Show ("If you get this error message, please contact Fabrikam Labs support at support@fabrikamlabs.example. It would be helpful if you could also provide a copy of the model(s) currently open as well as the resulting XML file of this export. Thanks in advance and we apologize for any inconvenience.");
				modelElement = null;
				}
			}
			return xmlDoc;
		}


		// writes object element to parentElement
		private void writeObject (IVMEORMObjectType ormOT, XmlNode parentElement, bool oldSchema)
		{   
			// The duplicate check scans every existing child of the container for a matching
			// ObjectID, so the cost grows with the number of objects already written.
			if (!objectWritten (ormOT.ElementID, parentElement)) {
				// The element is appended before its attributes are set; the ObjectID is set right
				// away, so later objectWritten scans can match it.
				XmlElement objectElement = (XmlElement)xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "Object", nmspace);
				parentElement.AppendChild(objectElement);
				objectElement.SetAttribute( "ObjectID", ormOT.ElementID.ToString());

				// Optional text values are written only when they are non-blank after trimming.
				// Whitespace-only names, reference modes, notes and namespaces are left out, but
				// non-blank values keep their original spacing.
				if (ormOT.name.Trim() != "")
					objectElement.SetAttribute( "ObjectName", ormOT.name);

				if (ormOT.ReferenceMode.Trim() != "")
					objectElement.SetAttribute( "ReferenceMode", ormOT.ReferenceMode);

				if (ormOT.Notes.Trim() != "") 
				{
					XmlElement objectNotes = (XmlElement)xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "ObjectNotes", nmspace);
					XmlText notes = xmlDoc.CreateTextNode(ormOT.Notes);
					objectElement.AppendChild(objectNotes);
					objectNotes.AppendChild(notes);
				}

				// The link to the nested fact is written only when facts are also exported, so the
				// ID it refers to will be present in the Facts container.
				if (writeFacts) 
				{
					if (ormOT.NestedPredicate != null) 
					{
						objectElement.SetAttribute ( "NestedPredicateFactID", ormOT.NestedPredicate.ElementID.ToString());
					}
				}

				string kind;
				// Maps the object kind to a fixed label; a kind outside the four listed values is
				// written as "Other".
				switch (ormOT.kind)
				{
					case MODELENGLib.VMEOTKind.vmeOT_EntityType:
						kind = "Entity Type";
						break;
					case MODELENGLib.VMEOTKind.vmeOT_ValueType:
						kind = "Value Type";
						break;
					case MODELENGLib.VMEOTKind.vmeOT_Object:
						kind = "External Object";
						break;
					case MODELENGLib.VMEOTKind.vmeOT_Unknown:
						kind = "Unknown";
						break;
					default:
						kind = "Other";
						break;
				}

				objectElement.SetAttribute ("ObjectKind", kind);

				// IsIndependent and IsExternal are always written as "true" or "false", unlike the
				// optional attributes above.
				if (ormOT.Independent)
					objectElement.SetAttribute ( "IsIndependent", "true");
				else
					objectElement.SetAttribute ( "IsIndependent", "false");

				if (ormOT.IsExternal())
					objectElement.SetAttribute ("IsExternal", "true");
				else
					objectElement.SetAttribute ( "IsExternal", "false");

				if (ormOT.NameSpace.Trim() != "")
					objectElement.SetAttribute ( "ObjectNamespace", ormOT.NameSpace);
		
				// valuetype
				if (ormOT.kind == MODELENGLib.VMEOTKind.vmeOT_ValueType || (ormOT.kind == MODELENGLib.VMEOTKind.vmeOT_EntityType && ormOT.ReferenceMode.Trim()!= "")) 
				{
					// Datatype attributes go on value types, and on entity types whose reference
					// mode is non-blank. An entity type with no reference mode gets no datatype.
					objectElement.SetAttribute( "ConceptualDatatype", ormOT.DataType.ConceptualName);
					objectElement.SetAttribute( "PhysicalDatatype", ormOT.DataType.PhysicalName);
				}


				if (ormOT.get_ValueConstraintText(1) != null) 
				{
					// Curly braces are removed anywhere in the text, so a value such as "{a, b}"
					// is stored as "a, b".
					string allowedvalues = ormOT.get_ValueConstraintText(0).Trim();
					allowedvalues = allowedvalues.Replace("{", "");
					allowedvalues = allowedvalues.Replace("}", "");
					objectElement.SetAttribute ( "AllowableValues", allowedvalues);
				}

				// write roles played
				if (writeRoles) 
				{				
					// Played roles are listed as ID references only; the full role details are
					// written by writeRole under the Roles container.
					IEnumIVMEORMRoles enumroles = ormOT.PlayedRoles;
					enumroles.Reset();
					IVMEORMRole ormrole = enumroles.Next();
					if (ormrole != null)
					{
						XmlNode rolesElement = xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "PlayedRoles", nmspace);
						// Under the new schema a PlayedRoles wrapper is attached only when there
						// is at least one role. Under oldSchema the wrapper stays detached and
						// each PlayedRole goes directly under the Object.
						if (!(oldSchema)) objectElement.AppendChild(rolesElement);
						while (ormrole != null)
						{
							XmlElement roleElement = (XmlElement)xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "PlayedRole", nmspace);
							roleElement.SetAttribute ( "PlayedRoleID", ormrole.ElementID.ToString());
							if (!(oldSchema)) rolesElement.AppendChild(roleElement); else objectElement.AppendChild(roleElement);

							ormrole = enumroles.Next();

						}
					}
				}


			}
				
		}


		// writes predicate element to parentElement
		private void writePredicate (IVMEORMPredicate predicate, XmlNode parentElement, bool oldSchema)
		{
			// Uses factWritten, which matches on FactID among the Facts container's children, so a
			// predicate is exported once even if the enumeration yields it again.
			if (!factWritten(predicate.ElementID, parentElement)) 
			{
				XmlElement predicateElement = (XmlElement)xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "Fact", nmspace);
				parentElement.AppendChild(predicateElement);
				predicateElement.SetAttribute ( "FactID", predicate.ElementID.ToString());
				predicateElement.SetAttribute ( "Arity", predicate.Arity.ToString());
				if (predicate.IsExternal) 
					predicateElement.SetAttribute ( "IsExternal", "true");
				else
					predicateElement.SetAttribute ( "IsExternal", "false");

				if (predicate.NameSpace.Trim() != "")
					predicateElement.SetAttribute ( "FactNamespace", predicate.NameSpace);						

				string storage;
				// Maps the storage kind to a label; the explicit Unknown value and any unlisted
				// value both produce "Unknown".
				switch (predicate.StorageKind)
				{
					case MODELENGLib.VMEORMPredicateStorageKind.vmeORMStore_Stored:
						storage = "Stored";
						break;
					case MODELENGLib.VMEORMPredicateStorageKind.vmeORMStore_StoredAndDerived:
						storage = "Derived and Stored";
						break;
					case MODELENGLib.VMEORMPredicateStorageKind.vmeORMStore_Derived:
						storage = "Derived";
						break;
					case MODELENGLib.VMEORMPredicateStorageKind.vmeORMStore_Unknown:
						storage = "Unknown";
						break;
					default:
						storage = "Unknown";
						break;
				}

				predicateElement.SetAttribute ( "Storage", storage);

				// The back-link to the nesting object is written only when objects are exported,
				// mirroring the NestedPredicateFactID rule in writeObject.
				if (writeObjects) 
				{
					if (predicate.NestingObjectType != null) 
					{
						predicateElement.SetAttribute ( "NestedAsObjectID", predicate.NestingObjectType.ElementID.ToString());					
					}
				}

				// write predicate notes
				if (predicate.Notes.Trim() != "") 
				{
					XmlElement factNotes = (XmlElement)xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "FactNotes", nmspace);
					XmlText notes = xmlDoc.CreateTextNode(predicate.Notes);
					predicateElement.AppendChild(factNotes);
					factNotes.AppendChild(notes);
				}

				// write predicate derivation rule
				if (predicate.DerivationRule.Trim() != "") 
				{
					XmlElement derivationRule = (XmlElement)xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "DerivationRule", nmspace);
					XmlText derivation = xmlDoc.CreateTextNode(predicate.DerivationRule);
					predicateElement.AppendChild(derivationRule);
					derivationRule.AppendChild(derivation);
				}


				// write ormroles
				if (writeRoles) 
				{
					// Fact roles become FactRole ID references, and constraints on the fact become
					// FactConstraint ID references. Both use the same wrapper-or-flatten rule as
					// played roles.
					IEnumIVMEORMRoles enumroles = predicate.Roles;
					enumroles.Reset();
					IVMEORMRole ormrole = enumroles.Next();
					if (ormrole != null) 
					{
						XmlNode rolesElement = xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "FactRoles", nmspace);
						if (!(oldSchema)) predicateElement.AppendChild(rolesElement);
						while (ormrole != null) 
						{
							XmlElement roleElement = (XmlElement)xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "FactRole", nmspace);
							roleElement.SetAttribute ( "FactRoleID", ormrole.ElementID.ToString());
							if (!(oldSchema)) rolesElement.AppendChild(roleElement); else predicateElement.AppendChild(roleElement);

							ormrole = enumroles.Next();
						}
					}
				}

				// Returns a fixed-size array whose slots may be null. The FactReadings wrapper is
				// attached whenever the array length is above zero, so under the new schema it is
				// always present, even when every slot is null or blank.
				string[] friendlyreadings = getPredicateReadings(predicate);
				XmlNode readingsElement = xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "FactReadings", nmspace);
				if (friendlyreadings.Length > 0  && !(oldSchema)) predicateElement.AppendChild(readingsElement);
				foreach (string reading in friendlyreadings) 
				{
					if (reading != null) 
					{
						if (reading.Trim() != "") 
						{
							XmlElement r = (XmlElement)xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "FactReading", nmspace);
							// All hyphens are removed from the reading text, so a reading such as
							// "is-a" is written as "isa".
							XmlText rtext = xmlDoc.CreateTextNode(reading.Replace("-", ""));
							if (!(oldSchema)) readingsElement.AppendChild(r); else predicateElement.AppendChild(r);
							r.AppendChild(rtext);
						}
					}
				}

				if (writeConstraints) 
				{
					IEnumIVMEORMRoleAnnotations enumconstraints = predicate.RoleAnnotations;
					enumconstraints.Reset();
					MODELENGLib.IVMEORMRoleAnnotation ra = enumconstraints.Next();
					if (ra != null)
					{
						XmlNode constraintsElement = xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "FactConstraints", nmspace);
						if (!(oldSchema)) predicateElement.AppendChild(constraintsElement);
						while (ra != null)
						{
							XmlElement constraintElement = (XmlElement)xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "FactConstraint", nmspace);
							constraintElement.SetAttribute ( "FactConstraintID", ra.ElementID.ToString());
							if (!(oldSchema)) constraintsElement.AppendChild(constraintElement); else predicateElement.AppendChild(constraintElement);

							ra = enumconstraints.Next();
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds one readable sentence per role reading by putting role-player names where the
		/// placeholders are. A role's sentence goes in slot (role position - 1), which is how
		/// callers tell readings apart. Recognised placeholders are "..." and "%n", where n is a
		/// role's position.
		/// </summary>
		private string[] getPredicateReadings (IVMEORMPredicate ormPredicate) 
		{
			// Nine slots; unused slots stay null and the caller skips them.
			string[] newreadings = new string[9];
			string pred = "";
			// check arity of predicate: is it unary, binary, or greater
			switch (ormPredicate.Arity) 
			{
				// unary predicate
				case 1:
				{
					// Unary: the first "..." or, if there is none, the first "%1" is replaced by
					// the padded player name. For example, "... smokes" with player Person becomes
					// " Person  smokes", which is trimmed and then collapsed to "Person smokes".
					pred = ormPredicate.get_Role(1).Reading;
					int dotsPos = pred.IndexOf("...");
					int percentPos = pred.IndexOf("%1");
					if (dotsPos >= 0) 
					{
						pred = pred.Remove(dotsPos, 3);
						pred = pred.Insert(dotsPos, " " + ormPredicate.get_Role(1).RolePlayer.name + " ");
					} 
					else if (percentPos >= 0) 
					{
						pred = pred.Remove(percentPos, 2);
						pred = pred.Insert(percentPos, " " + ormPredicate.get_Role(1).RolePlayer.name + " ");
					}
					else 
					{
						// With no placeholder the player name is put in front, so "smokes" becomes
						// "Person smokes".
						pred = ormPredicate.get_Role(1).RolePlayer.name + " " + ormPredicate.get_Role(1).Reading;
					}
					newreadings.SetValue (pred.Trim(), 0);
					break;
				}

				// binary predicate
				case 2:
				{
					// Binary, forward reading: it is kept only if role 1 has non-blank reading
					// text. The first placeholder gets role 1's player and the second gets role
					// 2's player. For example, "... employs ..." with Company and Person becomes
					// "Company employs Person".
					if (ormPredicate.get_Role(1).Reading.Trim() != "")
					{
						int leftDotsPos = -1;
						int rightDotsPos = -1;
						int leftPercentPos = -1;
						int rightPercentPos = -1;
						leftDotsPos = ormPredicate.get_Role(1).Reading.IndexOf("...");
						if (leftDotsPos >= 0)
						{
							// The second "..." is searched after the first one ends, so "..."
							// counts as a pair only when it occurs twice.
							rightDotsPos = ormPredicate.get_Role(1).Reading.IndexOf("...", leftDotsPos+3);
						}

						leftPercentPos = ormPredicate.get_Role(1).Reading.IndexOf("%1");
						if (leftPercentPos >= 0)
						{
							rightPercentPos = ormPredicate.get_Role(1).Reading.IndexOf("%2");
						}

						pred = ormPredicate.get_Role(1).Reading;
						if (leftDotsPos >= 0 & rightDotsPos >= 0)
						{
							pred = pred.Remove(leftDotsPos, 3);
							pred = pred.Insert(leftDotsPos, " " + ormPredicate.get_Role(1).RolePlayer.name + " ");
							// The second placeholder is searched again after the first Insert,
							// because inserting the name shifts every later index.
							rightDotsPos = pred.IndexOf("...");
							pred = pred.Remove(rightDotsPos, 3);
							pred = pred.Insert(rightDotsPos, " " + ormPredicate.get_Role(2).RolePlayer.name + " ");
						} 
						else if (leftPercentPos >= 0 & rightPercentPos >= 0)
						{
							pred = pred.Remove(leftPercentPos, 2);
							pred = pred.Insert(leftPercentPos, " " + ormPredicate.get_Role(1).RolePlayer.name + " ");
							rightPercentPos = pred.IndexOf("%2");
							pred = pred.Remove(rightPercentPos, 2);
							pred = pred.Insert(rightPercentPos, " " + ormPredicate.get_Role(2).RolePlayer.name + " ");
						}
						else
						{
							// Without a complete placeholder pair the sentence is built as player
							// 1, reading, player 2.
							pred = ormPredicate.get_Role(1).RolePlayer.name + " " + ormPredicate.get_Role(1).Reading + " " + ormPredicate.get_Role(2).RolePlayer.name;
						}
						newreadings.SetValue (pred.Trim(), 0);
					}

					// Binary, reverse reading: it is stored in slot 1. Here the first placeholder
					// is filled with role 2's player and the second with role 1's player, so "...
					// works for ..." gives "Person works for Company".
					if (ormPredicate.get_Role(2).Reading.Trim() != "")
					{
						int leftDotsPos = -1;
						int rightDotsPos = -1;
						int leftPercentPos = -1;
						int rightPercentPos = -1;
						leftDotsPos = ormPredicate.get_Role(2).Reading.IndexOf("...");
						if (leftDotsPos >= 0)
						{
							rightDotsPos = ormPredicate.get_Role(2).Reading.IndexOf("...", leftDotsPos+3);
						}

						// In the reverse reading the leading percent marker is "%2", and "%1" is
						// looked up after it.
						leftPercentPos = ormPredicate.get_Role(2).Reading.IndexOf("%2");
						if (leftPercentPos >= 0)
						{
							rightPercentPos = ormPredicate.get_Role(2).Reading.IndexOf("%1");
						}
						pred = ormPredicate.get_Role(2).Reading;
						if (leftDotsPos >= 0 & rightDotsPos >= 0)
						{
							pred = pred.Remove(leftDotsPos, 3);
							pred = pred.Insert(leftDotsPos, " " + ormPredicate.get_Role(2).RolePlayer.name + " ");
							rightDotsPos = pred.IndexOf("...");
							pred = pred.Remove(rightDotsPos, 3);
							pred = pred.Insert(rightDotsPos, " " + ormPredicate.get_Role(1).RolePlayer.name + " ");
						}
						else if (leftPercentPos >= 0 & rightPercentPos >= 0)
						{
							pred = pred.Remove(leftPercentPos, 2);
							pred = pred.Insert(leftPercentPos, " " + ormPredicate.get_Role(2).RolePlayer.name + " ");
							rightPercentPos = pred.IndexOf("%1");
							pred = pred.Remove(rightPercentPos, 2);
							pred = pred.Insert(rightPercentPos, " " + ormPredicate.get_Role(1).RolePlayer.name + " ");
						}
						else
						{
							pred = ormPredicate.get_Role(2).RolePlayer.name + " " + ormPredicate.get_Role(2).Reading + " " + ormPredicate.get_Role(1).RolePlayer.name;
						}
						newreadings.SetValue (pred.Trim(), 1);

					}

					break;
				}

				// ternary or more
				default:
				{
					// Arity three or more: each role's reading is handled on its own, and the
					// result is stored in slot i - 1.
					for (int i=1; i <= ormPredicate.Arity; i++) 
					{
						// Only role 1's reading may use "..."; each occurrence is filled, left to
						// right, with the players of roles 1 through Arity. Other roles' readings
						// take the "%n" path.
						if (i == 1 & ormPredicate.get_Role(i).Reading.IndexOf("...") >= 0) 
						{
                            pred = ormPredicate.get_Role(i).Reading;
                            for (int cnt = 1; cnt <= ormPredicate.Arity; cnt++) 
							{
                                int pos = pred.IndexOf("...");
                                pred = pred.Remove(pos, 3);
                                pred = pred.Insert(pos, " " + ormPredicate.get_Role(cnt).RolePlayer.name + " ");
                            }
                            newreadings.SetValue(pred.Trim(), i - 1);
						} 
						else 
						{
							// Each "%j" for j = 1..Arity is replaced by role j's player, and the
							// loop stops at the first marker that is missing.
							int pos = 0;
							pred = ormPredicate.get_Role(i).Reading;
							for (int j=1; j <= ormPredicate.Arity; j++) 
							{
								pos = pred.IndexOf("%" + j);
								if (pos >= 0) 
								{
									pred = pred.Remove(pos, 2);
									pred = pred.Insert(pos, " " + ormPredicate.get_Role(j).RolePlayer.name + " ");
								} 
								else 
								{
									break;
								}
							}
							// pos is still non-negative only if every marker up to "%Arity" was
							// found. Otherwise nothing is stored and the slot stays null.
							if (pos >= 0) {
								newreadings.SetValue (pred.Trim(), i - 1);
							}
						}
					}
					break;
				}
			}

			// collapse duplicate spaces
			for (int cnt=0; cnt < newreadings.Length; cnt++) 
			{
				// Padding each inserted name with spaces can leave double spaces. Each pass halves
				// runs of spaces, so "a    b" becomes "a  b" and then "a b".
				string reading = newreadings[cnt];
				if (reading != null) 
				{
					while (reading.IndexOf("  ") >= 0) 
					{
						reading = reading.Replace("  ", " ");
					}
					newreadings[cnt] = reading;
				}
			}
			return newreadings;
		}

		// writes constraint element to parentElement
		private void writeConstraint (MODELENGLib.IVMEORMRoleAnnotation ormRoleAnnotation, XmlNode parentElement, bool oldSchema)
		{
			// Matched on ConstraintID among the Constraints container's children, so a constraint
			// is exported once.
			if (!(constraintWritten(ormRoleAnnotation.ElementID, parentElement))) 
			{
				XmlElement constraintElement = (XmlElement)xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "Constraint", nmspace);
				parentElement.AppendChild(constraintElement);
				constraintElement.SetAttribute ( "ConstraintID", ormRoleAnnotation.ElementID.ToString());
				if (ormRoleAnnotation.IsInternal) 
					constraintElement.SetAttribute ( "IsInternal", "true");
				else
					constraintElement.SetAttribute ( "IsInternal", "false");
				// The sequence counts are written as plain numbers. They also bound the role loops
				// below, both of which are 1-based.
				constraintElement.SetAttribute ( "NumberOfSequences", ormRoleAnnotation.NrSequences.ToString());
				constraintElement.SetAttribute ( "NumberOfItemsPerSequence", ormRoleAnnotation.NrItemsPerSequence.ToString());

				if (writeRoles) 
				{
					// write roles referenced by constraint
					XmlNode sequenceSetElement = xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "RoleSequences", nmspace);
					// The RoleSequences wrapper is attached only under the new schema and only
					// when there is at least one sequence. Under oldSchema each RoleSequence goes
					// directly under the Constraint.
					if ((ormRoleAnnotation.NrSequences > 0) && !(oldSchema)) constraintElement.AppendChild(sequenceSetElement);
					for (int i=1; i <= ormRoleAnnotation.NrSequences; i++) 
					{
						XmlElement sequenceElement = (XmlElement)xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "RoleSequence", nmspace);
						if (!(oldSchema)) sequenceSetElement.AppendChild(sequenceElement); else constraintElement.AppendChild(sequenceElement);
						sequenceElement.SetAttribute ("SequenceNumber", i.ToString());

						XmlNode sequenceItemsElement = xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "RoleSequenceItems", nmspace);
						if ((ormRoleAnnotation.NrItemsPerSequence > 0) && !(oldSchema)) sequenceElement.AppendChild(sequenceItemsElement);
						// With NrSequences = 2 and NrItemsPerSequence = 1, two RoleSequence
						// elements are made, numbered 1 and 2, each holding one item at position
						// 1.
						for (int j=1; j <= ormRoleAnnotation.NrItemsPerSequence; j++) 
						{
							XmlElement sequenceItemElement = (XmlElement)xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "RoleSequenceItem", nmspace);
							if (!(oldSchema)) sequenceItemsElement.AppendChild(sequenceItemElement); else sequenceElement.AppendChild(sequenceItemElement);

							sequenceItemElement.SetAttribute ("SequencePositionNumber", j.ToString());

							// get_Role takes the item position first and the sequence number
							// second, matching j and i here.
							sequenceItemElement.SetAttribute ("RoleSequenceItemRoleID", ormRoleAnnotation.get_Role(j, i).ElementID.ToString());
						}
					}
				}

				// write notes
				if (ormRoleAnnotation.Notes.Trim() != "") 
				{
					XmlElement constraintNotes = (XmlElement)xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "ConstraintNotes", nmspace);
					XmlText notes = xmlDoc.CreateTextNode(ormRoleAnnotation.Notes);
					constraintElement.AppendChild(constraintNotes);
					constraintNotes.AppendChild(notes);
				}



				// write other info according to constraint type
				string constraintReading = "";
				// The constraint type decides the ConstraintType label, any type-specific
				// attributes and the reading helper called. A type not listed is labelled
				// "Unknown" and gets no reading.
				switch (ormRoleAnnotation.Type) 
				{
					// equality constraint
					case MODELENGLib.VMEModelElementKind.vmeKind_ORMEqualityConstraint :
					{
						MODELENGLib.IVMEORMEqualityConstraint ormConstraint = (MODELENGLib.IVMEORMEqualityConstraint)ormRoleAnnotation;
						constraintElement.SetAttribute( "ConstraintType", "Equality");
						constraintReading = getEqualityConstraintReading(ormConstraint);
						break;
					}
					case MODELENGLib.VMEModelElementKind.vmeKind_ORMExclusionConstraint :
					{
						MODELENGLib.IVMEORMExclusionConstraint  ormConstraint = (MODELENGLib.IVMEORMExclusionConstraint)ormRoleAnnotation;
						constraintElement.SetAttribute( "ConstraintType", "Exclusion");
						constraintReading = getExclusionConstraintReading(ormConstraint);
						break;
					}
					case MODELENGLib.VMEModelElementKind.vmeKind_ORMFrequencyConstraint :
					{
						MODELENGLib.IVMEORMFrequencyConstraint ormConstraint = (MODELENGLib.IVMEORMFrequencyConstraint)ormRoleAnnotation;
						constraintElement.SetAttribute( "ConstraintType", "Frequency");
						constraintElement.SetAttribute ( "MinimumFrequency", ormConstraint.Minimum.ToString());
						constraintElement.SetAttribute ( "MaximumFrequency", ormConstraint.Maximum.ToString());
						constraintReading = getFrequencyConstraintReading(ormConstraint);
						break;
					}
					case MODELENGLib.VMEModelElementKind.vmeKind_ORMIndexAnnotation :
					{
						MODELENGLib.IVMEORMIndexAnnotation ormConstraint = (MODELENGLib.IVMEORMIndexAnnotation)ormRoleAnnotation;
						constraintElement.SetAttribute( "ConstraintType", "Index");
						if (ormConstraint.IsUnique)
							constraintElement.SetAttribute ( "IsUnique", "true");
						else
							constraintElement.SetAttribute ( "IsUnique", "false");

						constraintReading = getIndexAnnotationReading(ormConstraint);
						
						break;
					}
					case MODELENGLib.VMEModelElementKind.vmeKind_ORMMandatoryConstraint :
					{
						MODELENGLib.IVMEORMMandatoryConstraint ormConstraint = (MODELENGLib.IVMEORMMandatoryConstraint)ormRoleAnnotation;
						constraintElement.SetAttribute( "ConstraintType", "Mandatory");
						constraintReading = getMandatoryConstraintReading(ormConstraint);
						break;
					}
					case MODELENGLib.VMEModelElementKind.vmeKind_ORMRingConstraint :
					{
						MODELENGLib.IVMEORMRingConstraint ormConstraint = (MODELENGLib.IVMEORMRingConstraint)ormRoleAnnotation;
						constraintElement.SetAttribute( "ConstraintType", "Ring");
						string rcType = "";
						// Each ring option is tested as a bit flag, so several may apply at once.
						// Each match adds a space-padded label in a fixed order.
						if ((ormConstraint.kind & MODELENGLib.VMEORMRingOption.vmeORMRing_Acyclic) == MODELENGLib.VMEORMRingOption.vmeORMRing_Acyclic)
							rcType = " Acyclic ";
						if ((ormConstraint.kind & MODELENGLib.VMEORMRingOption.vmeORMRing_Antisymmetric) == MODELENGLib.VMEORMRingOption.vmeORMRing_Antisymmetric)
							rcType = rcType + " Antisymetric ";
						if ((ormConstraint.kind & MODELENGLib.VMEORMRingOption.vmeORMRing_Asymmetric) == MODELENGLib.VMEORMRingOption.vmeORMRing_Asymmetric)
							rcType = rcType + " Asymmetric ";
						if ((ormConstraint.kind & MODELENGLib.VMEORMRingOption.vmeORMRing_Intransitive) == MODELENGLib.VMEORMRingOption.vmeORMRing_Intransitive)
							rcType = rcType + " Intransitive ";
						if ((ormConstraint.kind & MODELENGLib.VMEORMRingOption.vmeORMRing_Irreflexive) == MODELENGLib.VMEORMRingOption.vmeORMRing_Irreflexive)
							rcType = rcType + " Irreflexive ";
						if ((ormConstraint.kind & MODELENGLib.VMEORMRingOption.vmeORMRing_Symmetric) == MODELENGLib.VMEORMRingOption.vmeORMRing_Symmetric)
							rcType = rcType + " Symmetric ";

						// Only the outer spaces are trimmed. Acyclic plus Intransitive, for
						// example, gives "Acyclic  Intransitive", with two spaces inside.
						constraintElement.SetAttribute ( "RingConstraintType", rcType.Trim());
						constraintReading = getRingConstraintReading(ormConstraint);
						break;
					}
					case MODELENGLib.VMEModelElementKind.vmeKind_ORMSubsetConstraint :
					{
						MODELENGLib.IVMEORMSubsetConstraint ormConstraint = (MODELENGLib.IVMEORMSubsetConstraint)ormRoleAnnotation;
						constraintElement.SetAttribute( "ConstraintType", "Subset");
						constraintReading = getSubsetConstraintReading(ormConstraint);
						break;
					}
					case MODELENGLib.VMEModelElementKind.vmeKind_ORMUniquenessConstraint :
					{
						MODELENGLib.IVMEORMUniquenessConstraint ormConstraint = (MODELENGLib.IVMEORMUniquenessConstraint)ormRoleAnnotation;
						constraintElement.SetAttribute( "ConstraintType", "Uniqueness");
						if (ormConstraint.IsPrimaryReference)
							constraintElement.SetAttribute( "IsPrimaryReference", "true");
						else
							constraintElement.SetAttribute( "IsPrimaryReference", "false");
						constraintReading = getUniquenessConstraintReading(ormConstraint);
						break;
					}
					default:
						constraintElement.SetAttribute( "ConstraintType", "Unknown");
						break;
				}

				// A ConstraintReading child is added only when the reading helper returned a
				// non-empty string.
				if (constraintReading != "") 
				{
					XmlElement constraintReadingElement = (XmlElement)xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "ConstraintReading", nmspace);
					XmlText cntext = xmlDoc.CreateTextNode(constraintReading);
					constraintElement.AppendChild(constraintReadingElement);
					constraintReadingElement.AppendChild(cntext);

				}


			}
		}



		private string getMandatoryConstraintReading (MODELENGLib.IVMEORMMandatoryConstraint constraint) 
		{
			string reading = "";
			return reading;
		}


		private string getUniquenessConstraintReading (MODELENGLib.IVMEORMUniquenessConstraint constraint) 
		{
			string reading = "";
			return reading;
		}


		private string getSubsetConstraintReading (MODELENGLib.IVMEORMSubsetConstraint constraint) 
		{
			string reading = "";
			return reading;
		}


		private string getRingConstraintReading (MODELENGLib.IVMEORMRingConstraint constraint) 
		{
			string reading = "";
			return reading;
		}


		private string getIndexAnnotationReading (MODELENGLib.IVMEORMIndexAnnotation constraint) 
		{
			string reading = "";
			return reading;
		}


		private string getFrequencyConstraintReading (MODELENGLib.IVMEORMFrequencyConstraint constraint)
		{
			string reading = "";
			return reading;
		}


		private string getExclusionConstraintReading (MODELENGLib.IVMEORMExclusionConstraint constraint)
		{
			string reading = "";
			return reading;
		}


		private string getEqualityConstraintReading (MODELENGLib.IVMEORMEqualityConstraint constraint)
		{
			string reading = "";
			return reading;
		}


		// writes role element to parentElement
		private void writeRole (MODELENGLib.IVMEORMRole ormRole, XmlNode parentElement, bool oldSchema)
		{
			// Matched on RoleID among the Roles container's children, so each role is exported
			// once.
			if (!(roleWritten(ormRole.ElementID, parentElement))) 
			{
				XmlElement roleElement = (XmlElement)xmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "Role", nmspace);
				parentElement.AppendChild(roleElement);
				roleElement.SetAttribute ( "RoleID", ormRole.ElementID.ToString());
				if (ormRole.name.Trim() != "")
					roleElement.SetAttribute ( "RoleName", ormRole.name);

				if (ormRole.IsMandatory)
					roleElement.SetAttribute ( "IsMandatory", "true");
				else
					roleElement.SetAttribute ( "IsMandatory", "false");

				if (ormRole.IsUnique)
					roleElement.SetAttribute ( "IsUnique", "true");
				else
					roleElement.SetAttribute ( "IsUnique", "false");

				// PredicatePosition and the mandatory and unique flags are always written. The
				// name and reading are written only when non-blank.
				roleElement.SetAttribute ( "PredicatePosition", ormRole.PredicatePosition.ToString());

				if (ormRole.Reading.Trim() != "")
					roleElement.SetAttribute ( "RoleReading", ormRole.Reading);

				// The role player's ID is written only when objects are exported, so the reference
				// points into the Objects container.
				if (writeObjects) 
					roleElement.SetAttribute ( "RolePlayerObjectID", ormRole.RolePlayer.ElementID.ToString());

			}
		}


		// check if object already written
		private bool objectWritten (int elementID, XmlNode parentElement) 
		{
			// The four written-checks follow one pattern: read the named ID attribute on every
			// child, compare after trimming, and return true if any child matches. The loop does
			// not stop at the first match. Each check expects every child to carry that attribute,
			// which holds because only the matching writer appends to that container.
			bool written = false;
			IEnumerator enumerator = parentElement.ChildNodes.GetEnumerator();
			enumerator.Reset();
			while (enumerator.MoveNext()) 
			{
				XmlNode childNode = (XmlNode) enumerator.Current;
				if ((childNode.Attributes.GetNamedItem("ObjectID").Value.Trim() == elementID.ToString().Trim())) 
				{
					written = true;
				}
			}
			return written;
		}


		// check if role already written
		private bool roleWritten (int elementID, XmlNode parentElement) 
		{
			bool written = false;
			IEnumerator enumerator = parentElement.ChildNodes.GetEnumerator();
			enumerator.Reset();
			while (enumerator.MoveNext()) 
			{
				XmlNode childNode = (XmlNode) enumerator.Current;
				if ((childNode.Attributes.GetNamedItem("RoleID").Value.Trim() == elementID.ToString().Trim())) 
				{
					written = true;
				}
			}
			return written;
		}

		// check if predicate already written
		private bool factWritten (int elementID, XmlNode parentElement) 
		{
			bool written = false;
			IEnumerator enumerator = parentElement.ChildNodes.GetEnumerator();
			enumerator.Reset();
			while (enumerator.MoveNext()) 
			{
				XmlNode childNode = (XmlNode) enumerator.Current;
				if ((childNode.Attributes.GetNamedItem("FactID").Value.Trim() == elementID.ToString().Trim())) 
				{
					written = true;
				}
			}
			return written;
		}


		// check if constraint already written
		private bool constraintWritten (int elementID, XmlNode parentElement) 
		{
			bool written = false;
			IEnumerator enumerator = parentElement.ChildNodes.GetEnumerator();
			enumerator.Reset();
			while (enumerator.MoveNext()) 
			{
				XmlNode childNode = (XmlNode) enumerator.Current;
				if ((childNode.Attributes.GetNamedItem("ConstraintID").Value.Trim() == elementID.ToString().Trim())) 
				{
					written = true;
				}
			}
			return written;
		}
	}
}
