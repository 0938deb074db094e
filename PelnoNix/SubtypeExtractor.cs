/*
 * Generates VBA source that walks every model known to a Visio modeling engine and writes one XML
 * line per ORM subtype predicate to a given file, then runs that source inside the active Visio
 * document. RunMacro adds the source as a temporary standard module, calls it by name, and
 * afterwards removes the module and any type-library reference it added itself. The file it writes
 * uses the ORMSubtypes/Model/SubtypePredicate layout that SubtypeMerger.MergeXMLFiles reads. The
 * active document is read at each RunMacro call, not at construction.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml.XPath;

namespace PelnoNix
{
	public class SubtypeExtractor
	{
		/// <summary>
		/// Used to reach the active document and its VBA project on each RunMacro call.
		/// </summary>
		private Visio.Application visioApplicationObject;

		public SubtypeExtractor(Visio.Application applicationObject)
		{
			visioApplicationObject = applicationObject;
		}

		/// <summary>
		/// Returns the text of a single Sub named getSubtypes; the trimmed filePath is written into
		/// a VBA string literal on the Open line, so the target file is fixed when the text is
		/// built.
		/// </summary>
		private string getMacroCode(string filePath)
		{
			string macroCode = string.Empty;

			macroCode += "Sub getSubtypes()" + "\r\n";
			macroCode += "\r\n";
			macroCode += "Dim vme As New MODELENGLib.VisioModelingEngine" + "\r\n";
			macroCode += "Dim models As IEnumIVMEModels" + "\r\n";
			macroCode += "Dim model As IVMEModel" + "\r\n";
			macroCode += "Dim elements As IEnumIVMEModelElements" + "\r\n";
			macroCode += "Dim element As IVMEModelElement" + "\r\n";
			macroCode += "Dim subtype As IVMEORMSubtypePredicate" + "\r\n";
			macroCode += "Dim xmlString As String" + "\r\n";
			macroCode += "Dim fileNum As Integer" + "\r\n";
			// The root element is opened before any model is visited and closed after the last
			// one, so the file stays a single document even when there are no models.
			macroCode += "xmlString = " + "\"" + "<ORMSubtypes>" + "\" & Chr(10) & Chr(13)" + "\r\n";
			macroCode += "\r\n";
			macroCode += "Set models = vme.models" + "\r\n";
			macroCode += "models.Reset" + "\r\n";
			macroCode += "Set model = models.Next" + "\r\n";
			macroCode += "\r\n";
			macroCode += "While Not (model Is Nothing)" + "\r\n";
			macroCode += "\txmlString = xmlString & Chr(9) & " + "\"" + "<Model FileName = " + "\"" + " & Chr(34) & Trim(model.Filename) & Chr(34) & " + "\"" + ">" + "\"" + " & Chr(10) & Chr(13)" + "\r\n";
			macroCode += "\tSet elements = model.elements" + "\r\n";
			macroCode += "\telements.Reset" + "\r\n";
			macroCode += "\tSet element = elements.Next" + "\r\n";
			macroCode += "\tWhile Not (element Is Nothing)" + "\r\n";
			// Only subtype predicates produce output; other elements are skipped but still
			// advanced past by the Next call below.
			macroCode += "\t\tIf element.Type = eVMEKindORMSubtypePredicate Then" + "\r\n";
			macroCode += "\t\t\tSet subtype = element" + "\r\n";
			macroCode += "\t\t\txmlString = xmlString & Chr(9) & Chr(9)" + "\r\n";
			// Role(2)'s player is recorded as SupertypeID and Role(1)'s as SubtypeID; Trim removes
			// the leading space that Str adds to positive numbers, so 42 becomes "42", not " 42".
			macroCode += "\t\t\txmlString = xmlString & " + "\"" + "<SubtypePredicate ID = " + "\"" + " & Chr(34) & Trim(Str(subtype.ElementID)) & Chr(34) & " + "\"" + " SupertypeID = " + "\"" + " & Chr(34) & Trim(Str(subtype.Role(2).RolePlayer.ElementID)) & Chr(34) & " + "\"" + " SubtypeID = " + "\"" + " & Chr(34) & Trim(Str(subtype.Role(1).RolePlayer.ElementID)) & Chr(34) & " + "\"" + " IsPrimary = " + "\"" + " & Chr(34) & IIf(subtype.IsPrimary, " + "\"" + "true" + "\"" + ", " + "\"" + "false" + "\"" + ") & Chr(34) & " + "\"" + " />" + "\"" + "" + "\r\n";
			macroCode += "\t\t\txmlString = xmlString & Chr(10) & Chr(13)" + "\r\n";
			macroCode += "\t\tEnd If" + "\r\n";
			macroCode += "" + "\r\n";
			// Kept outside the If so that the loop also advances past elements that are not
			// subtype predicates.
			macroCode += "\t\tSet element = elements.Next" + "\r\n";
			macroCode += "\tWend" + "\r\n";
			macroCode += "" + "\r\n";
			macroCode += "\txmlString = xmlString & Chr(9) & " + "\"" + "</Model>" + "\"" + " & Chr(10) & Chr(13)" + "\r\n";
			macroCode += "\tSet model = models.Next" + "\r\n";
			macroCode += "Wend" + "\r\n";
			macroCode += "" + "\r\n";
			macroCode += "xmlString = xmlString & " + "\"" + "</ORMSubtypes>" + "\" & Chr(10) & Chr(13)" + "\r\n";
			// FreeFile supplies an unused file number, and Open For Output replaces any existing
			// file at that path.
			macroCode += "fileNum = FreeFile()" + "\r\n";
			macroCode += "Open " + "\"" + filePath.Trim() + "\" For Output As #fileNum" + "\r\n";
			macroCode += "Print #fileNum, xmlString" + "\r\n";
			macroCode += "Close #fileNum" + "\r\n";
			macroCode += "" + "\r\n";
			macroCode += "End Sub" + "\r\n";

			return macroCode;
		}

		/// <summary>
		/// Returns true only when the macro ran without throwing; every failure path first shows a
		/// message box and returns false.
		/// </summary>
		public bool RunMacro(string filePath)
		{
			bool macroSucceeded = false;

			Visio.Document vDoc;
			vDoc = visioApplicationObject.ActiveDocument;
			VBIDE.VBProject vbProj = null;
			VBIDE.VBE vbApp = null;
			try
			{
				// Reading VBProject or Vbe throws when programmatic access to VBA projects is
				// disabled; in that case nothing has been changed yet, so the method just returns.
				vbProj = (VBIDE.VBProject)vDoc.VBProject;
				vbApp = (VBIDE.VBE)visioApplicationObject.Vbe;
			}
			catch
			{
				MessageBox.Show("Microsoft Visual Basic For Applications project creation must be enabled in order for XML export functionality to function properly.", "Export Object Subtype-Supertype Elements", System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Information);
				return macroSucceeded;
			}

			bool referenceAlreadyAdded = false;
			VBIDE.Reference vbReference = null;
			try
			{
				// A COMException here is taken to mean the reference already exists; the flag
				// stops the cleanup from removing a reference this method did not add.
				vbReference = vbProj.References.AddFromGuid("{F9DB7E93-4D90-4925-8BD6-E0409C61FCC4}", 10, 0);
			}
			catch(COMException)
			{
				referenceAlreadyAdded = true;
			}

			// A new module is added on each call, so it must be removed on both the failure and
			// the success paths to leave the drawing's project as it was.
			VBIDE.VBComponent vbComponent = vbProj.VBComponents.Add(VBIDE.vbext_ComponentType.vbext_ct_StdModule);
			vbComponent.CodeModule.AddFromString(getMacroCode(filePath));
			try
			{
				// ExecuteLine runs the generated Sub by name, which works only after the module
				// above has been added.
				vDoc.ExecuteLine("getSubtypes");
			}
			catch
			{
				MessageBox.Show("Microsoft Visual Basic For Applications project creation must be enabled in order for XML export functionality to function properly.", "Export Object Subtype-Supertype Elements", System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Information);
						
				// Undo changes to drawing
				vbProj.VBComponents.Remove(vbComponent);
				if(!referenceAlreadyAdded) vbProj.References.Remove(vbReference);
				vbComponent = null;
				vDoc = null;
				vbProj = null;
				vbApp = null;
				return macroSucceeded;
			}

			// Undo changes to drawing
			vbProj.VBComponents.Remove(vbComponent);
			// This mirrors the cleanup in the catch block so that a successful export also leaves
			// no module or added reference behind.
			if(!referenceAlreadyAdded) vbProj.References.Remove(vbReference);
			vbComponent = null;

			macroSucceeded = true;

			vDoc = null;
			vbProj = null;
			vbApp = null;

			return macroSucceeded;
		}
	}
}
