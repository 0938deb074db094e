/*
 * Adds parsed fact lines to an ORM model that is open in the Visio modeling engine, creating
 * object types and predicates as needed. The constructor keeps the enumerator of fact data and the
 * model's file path. WriteFacts finds the open model with that path and stores it in ormModel,
 * which createObject and factAlreadyExists both read. For each line that is not ignored, it builds
 * a role list and a reading with "..." placeholders. It creates a predicate only when no existing
 * one has the same arity, first-role reading and role players.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using MODELENGLib;

namespace PelnoNix
{
	public class FactWriter
	{
		System.Collections.IEnumerator factEnum;
		VisioModelingEngine vme;
		IVMEORMModel ormModel;
		string modelPath;

		public FactWriter(System.Collections.IEnumerator facts, string filePath)
		{
			vme = new VME().vme;
			factEnum = facts;
			modelPath = filePath;
		}

		private IVMEORMModel getORMModel()
		{
			IEnumIVMEModels theModelEnum = vme.Models;
			theModelEnum.Reset();
			for(IVMEModel curModel = theModelEnum.Next(); curModel != null; curModel = theModelEnum.Next())
			{
				// The trimmed model file name must equal modelPath exactly, case included, or the
				// model is not found.
				if(curModel.Filename.Trim() == modelPath)
				{
					theModelEnum = null;
					return (IVMEORMModel)curModel;
				}
			}
			theModelEnum = null;
			return null;
		}
		public void WriteFacts()
		{
			ormModel = getORMModel();
			// When no open model matches, an error box is shown and the enumerator is never read,
			// so nothing is written.
			if(ormModel == null)
			{
				MessageBox.Show("The specified ORM Source Model could not be accessed.", "Missing ORM Source Model", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				while(factEnum.MoveNext())
				{
					FactData theData = (FactData)factEnum.Current;
					if(!theData.IgnoredLine)
					{
						ArrayList elementList = theData.elements;
						ArrayList elementTypes = theData.elementTypes;
						ArrayList roleList = new ArrayList();
						string predicateString = "";
						// isFactType becomes false once a predicate element is seen, so a line
						// made only of objects creates nothing.
						bool isFactType = true;
						for(int i = 0; i < elementList.Count; i++)
						{
							if((FactData.ElementType)elementTypes[i] == FactData.ElementType.Object)
							{
								// Each object stands in the reading as "...", and role order
								// follows element order. Objects A and B around predicate "has"
								// give " ... has ...".
								predicateString = predicateString + " ...";
								roleList.Add(createObject(elementList[i].ToString().Trim()));
							}
							else if((FactData.ElementType)elementTypes[i] == FactData.ElementType.Predicate)
							{
								predicateString = predicateString + " " + elementList[i];
								isFactType = false;
							}
						}
						if(!isFactType && roleList.Count > 0)
						{
							string createdPred;
							if(predicateString.IndexOf("/") > 0)
							{
								// The cut index comes from the untrimmed string, which starts with
								// a space, so the "- 2" makes up for the trim and also drops the
								// space before "/". For " ... has / is of ...", "/" sits at index
								// 9 and the result is "... has".
								createdPred = predicateString.Trim().Substring(0, predicateString.IndexOf("/") - 2);
							}
							else
							{
								createdPred = predicateString.Trim();
							}
							// Only the text before "/" is checked, because that is the reading
							// stored on role 1 of an existing predicate.
							if(!factAlreadyExists(roleList, createdPred))
							{
								IVMEORMPredicate newPred;
								IVMEORMRole newRole;
								newPred = ormModel.CreatePredicate();
								newPred.Arity = roleList.Count;
								for(int i = 0; i < roleList.Count; i++)
								{
									// get_Role is 1-based, so list index i fills role i + 1.
									newRole = newPred.get_Role(i + 1);
									newRole.RolePlayer = (IVMEORMObjectType)roleList[i];
									// Only a binary reading that starts and ends with "..." gets a
									// reading on each role; text before "/" goes to the first role
									// and text after "/" goes to the second. Any other reading
									// is set on the first role only.
									if(roleList.Count == 2 && predicateString.Trim().IndexOf("...") == 0 && predicateString.Trim().LastIndexOf("...") == (predicateString.Trim().Length-3))
									{
										//binary fact type with object types on either side: like ... has ...
										if(i == 0)
										{
											if(predicateString.IndexOf("/") > 0)
												newRole.Reading = predicateString.Trim().Substring(0, predicateString.IndexOf("/") - 2) + " ...";
											else
												newRole.Reading = predicateString.Trim();
										}
										else if(i == 1)
										{
											// For " ... has / is of ...", the trimmed text after
											// "/" is "is of ...", so role 2 reads "... is of ...".
											// Without a "/", role 2 gets no reading.
											if(predicateString.IndexOf("/") > 0)
												newRole.Reading = "... " + predicateString.Trim().Substring(predicateString.IndexOf("/") + 1);
										}
									}
									else
									{
										//reading is set on the first role only
										if(i == 0)
										{
											newRole.Reading = predicateString.Trim();
										}
									}
								}
							}
						}
					}
				}
				// The enumerator, model and engine references are cleared only after a successful
				// run, not after the error path.
				factEnum = null;
				ormModel = null;
				vme = null;
			}
		}
		private IVMEORMObjectType createObject(string objectName)
		{
			// if the object already exists, get it; else create it
			bool foundObject = false;
			string refMode = "";
			string objectTypeName = "";
			VMEOTKind newKind = VMEOTKind.VMEOTK_ENTITY;
			// "Code()" gives value type "Code", and "Person(Id)" gives entity "Person" with
			// reference mode "Id". Any other name becomes a plain entity.
			if(objectName.Trim().EndsWith("()"))
			{
				newKind = VMEOTKind.VMEOTK_VALUE;
				objectTypeName = objectName.Trim().Substring(0, objectName.Trim().IndexOf("()"));
			}
			else if(objectName.Trim().EndsWith(")") && objectName.Trim().IndexOf("(") > -1)
			{
				// For "Person(Id)", the length is 10 and "(" is at index 6, so the substring
				// starts at 7 and takes 10 - 6 - 2 = 2 characters, giving "Id".
				refMode = objectName.Trim().Substring(objectName.Trim().IndexOf("(") + 1, objectName.Trim().Length - objectName.Trim().IndexOf("(") - 2);
				objectTypeName = objectName.Trim().Substring(0, objectName.Trim().IndexOf("("));
			}
			else
			{
				objectTypeName = objectName.Trim();
			}
			IEnumIVMEORMObjectTypes theObjects = ormModel.ObjectTypes;
			theObjects.Reset();
			IVMEORMObjectType newObj = theObjects.Next();
			while(newObj != null && !foundObject)
			{
				if(newObj.name.Trim() == objectTypeName)
				{
					// An empty refMode matches any type with that name. The kind is not compared,
					// so "Code()" can return an existing entity named "Code".
					if(refMode.Trim() == newObj.ReferenceMode.Trim() || refMode.Trim() == "")
						foundObject = true;
				}
				if(!foundObject)
					newObj = theObjects.Next();
			}
			if(!foundObject)
			{
				newObj = ormModel.CreateObjectType();
				newObj.name = objectTypeName;
				newObj.kind = newKind; 
				// Value types never get a reference mode, even when one was parsed.
				if(newKind != VMEOTKind.VMEOTK_VALUE && refMode.Trim() != "")
				{
					newObj.ReferenceMode = refMode;
				}
			}
			return newObj;
		}
		private bool factAlreadyExists(ArrayList objects, string predicateText)
		{
			bool foundReading = false;
			IEnumIVMEORMPredicates thePredicates = ormModel.Predicates;
			thePredicates.Reset();
			for(IVMEORMPredicate newPredicate = thePredicates.Next(); newPredicate != null && !foundReading; newPredicate = thePredicates.Next())
			{
				// Dots are removed from both readings before comparing, so "has." matches "has".
				// Role players are then compared by reference, in order.
				if(newPredicate.Arity == objects.Count && newPredicate.get_Role(1).Reading.Replace(".", "").Trim() == predicateText.Replace(".", "").Trim())
				{
					bool objectsMatch = true;
					for(int i = 0; i < objects.Count && objectsMatch != false; i++)
					{
						if(newPredicate.get_Role(i + 1).RolePlayer != (IVMEORMObjectType)objects[i])
							objectsMatch = false;
					}
					foundReading = objectsMatch;
				}
			}
			return foundReading;
		}
	}
}
