/*
 * Reads the subtype XML file written by SubtypeExtractor and adds Supertype and Subtype reference
 * elements to matching object elements in a model XML document. Each record is matched to two
 * objects by its model's FileName and by ObjectID, and the passed document is changed in place and
 * returned. MergeXMLFiles stores the model document in a field before calling getObjectElement,
 * which searches that field. Depending on oldSchema, references either go under Supertypes and
 * Subtypes container elements or sit directly under the objects.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.IO;

namespace PelnoNix
{
	public class SubtypeMerger
	{
		private XmlDocument subtypeXmlDoc;
		private XmlDocument modelXmlDoc;

		public SubtypeMerger()
		{
		}


		/// <summary>
		/// If the subtype file is missing, an error box is shown and the model document is returned
		/// unchanged.
		/// </summary>
		public XmlDocument MergeXMLFiles(string subtypeFilePath, XmlDocument modelDoc, bool oldSchema, string nmspace, string nmspaceabbv)
		{
			modelXmlDoc = modelDoc;

			if(System.IO.File.Exists(subtypeFilePath))
			{
				subtypeXmlDoc = new XmlDocument();
				subtypeXmlDoc.Load(subtypeFilePath);

				XmlElement supertypeElement = null;
				XmlElement subtypeElement = null;
				XmlNodeList modelNodeList = subtypeXmlDoc.GetElementsByTagName("Model");
				foreach(XmlNode modelNode in modelNodeList)
				{
					string modelFilePath = modelNode.Attributes.GetNamedItem("FileName").Value;

					// Each child of a Model is read as a record; a child lacking SubtypeID,
					// SupertypeID or IsPrimary makes GetNamedItem return null and the Value access
					// throw.
					XmlNodeList recordNodeList = modelNode.ChildNodes;
					foreach(XmlNode recordNode in recordNodeList)
					{ 
						string subtypeId = recordNode.Attributes.GetNamedItem("SubtypeID").Value;
						string supertypeId = recordNode.Attributes.GetNamedItem("SupertypeID").Value;
						string isPrimary = recordNode.Attributes.GetNamedItem("IsPrimary").Value;

						// Retrieve the supertype object in the model doc
						supertypeElement = getObjectElement(modelFilePath, supertypeId, nmspace);

						// Retrieve the subtype object in the model doc
						subtypeElement = getObjectElement(modelFilePath, subtypeId, nmspace);

						// A record is skipped when either object is missing from the matching
						// source model, so no one-sided reference is ever added.
						if(supertypeElement != null && subtypeElement != null)
						{
							XmlElement supertypeRefElement;
							XmlElement subtypeRefElement;
							supertypeRefElement = (XmlElement)modelXmlDoc.CreateNode(XmlNodeType.Element , nmspaceabbv, "Supertype", nmspace);
							subtypeRefElement = (XmlElement)modelXmlDoc.CreateNode(XmlNodeType.Element , nmspaceabbv, "Subtype", nmspace);

							// IsPrimary goes on the Supertype reference, which ends up under the
							// subtype object, while the Subtype reference goes under the supertype
							// object.
							supertypeRefElement.SetAttribute("IsPrimary", null, isPrimary);
							supertypeRefElement.SetAttribute("SupertypeObjectID", null, supertypeId);
							subtypeRefElement.SetAttribute("SubtypeObjectID", null, subtypeId);

							// Works differently for the old schema version
							if(!oldSchema)
							{
								// Put the new elements underneath the "Supertypes" element of the subtype
								// and the "Subtypes" element of the supertype
								XmlNamespaceManager nmsMain = new XmlNamespaceManager(modelXmlDoc.NameTable);
								nmsMain.AddNamespace(nmspaceabbv, nmspace);
								XmlNode supertypesElement = subtypeElement.SelectSingleNode("Supertypes", nmsMain);
								XmlNode subtypesElement = supertypeElement.SelectSingleNode("Subtypes", nmsMain);
								// Create the supertypes element if it didn't exist
								if(supertypesElement == null)
								{
									supertypesElement = modelXmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "Supertypes", nmspace);
									subtypeElement.AppendChild(supertypesElement);
								}
								// Create the subtypes element if it didn't exist
								if(subtypesElement == null)
								{
									subtypesElement = modelXmlDoc.CreateNode(XmlNodeType.Element, nmspaceabbv, "Subtypes", nmspace);
									supertypeElement.AppendChild(subtypesElement);
								}

								// Containers created for an earlier record are found again by
								// SelectSingleNode, so later records for the same object are
								// appended to the same container.
								subtypesElement.AppendChild(subtypeRefElement);
								supertypesElement.AppendChild(supertypeRefElement);
							}
							else
							{
								// In the old schema the references are attached directly to the
								// object elements with no container.
								supertypeElement.AppendChild(subtypeRefElement);
								subtypeElement.AppendChild(supertypeRefElement);
							}
						}
					}
				}
			}
			else
			{
				MessageBox.Show("The intermediate file used to export subtype elements could not be found. Subtype elements cannot be exported.", "Export Object Subtype-Supertype Elements", System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Error);
			}

			return modelXmlDoc;


		}

		/// <summary>
		/// Looks through every ORMSourceModel in nmspace whose trimmed FileName equals
		/// modelFilePath, and compares the trimmed ObjectID of each child under that model's
		/// Objects element; the loop does not stop at a match, so the last matching object wins,
		/// and null means none matched.
		/// </summary>
		private XmlElement getObjectElement(string modelFilePath, string objectID, string nmspace)
		{
			XmlElement result = null;
			XmlNodeList nodeList = modelXmlDoc.GetElementsByTagName("ORMSourceModel", nmspace);
			foreach(XmlNode node in nodeList)
			{
				if(node.Attributes.GetNamedItem("FileName").Value.Trim() == modelFilePath.Trim())
				{
					XmlNodeList objectNodeList = null;
					bool objectsNodeExists = false;
					XmlNodeList sourceModelChildNodes = node.ChildNodes;
					foreach(XmlNode sourceModelChildNode in sourceModelChildNodes)
					{ 
						// The qualified Name is compared, so only the first child named exactly
						// Objects is searched.
						if(sourceModelChildNode.Name == "Objects")
						{
							objectNodeList = sourceModelChildNode.ChildNodes;
							objectsNodeExists = true;
							break;
						}
					}

					if(objectsNodeExists)
					{
						foreach(XmlNode objectNode in objectNodeList)
						{
							if(objectNode.Attributes.GetNamedItem("ObjectID").Value.Trim() == objectID.Trim()) result = (XmlElement)objectNode;
						}
					}
				}
			}

			return result;
		}
	}
}
