// Stand-in for the parts of Visio that only the host has: the types that Visio/ names but does not
// hold, and the Application, Document and Window that the add-in uses. A document opened from a
// modeling template opens its model in the modeling engine stand-in. VBA cannot run here.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MODELENGLib;

namespace Visio
{
	public interface Selection { }
	public interface Shape { }
	public interface IVPage { }
	public interface Master { }
	public interface IVMaster { }
	public interface EMaster_Event { }
	public interface MasterShortcut { }
	public interface IVMasterShortcut { }
	public interface Cell { }
	public interface Style { }
	public interface Connects { }
	public interface Curve { }
	public interface Menu { }
	public interface MenuSet { }
	public interface MenuSets { }
	public interface MenuItem { }
	public interface MenuItems { }
	public interface Toolbar { }
	public interface ToolbarSet { }
	public interface ToolbarItem { }
	public interface StatusBar { }
	public interface StatusBarItem { }

	public enum VisWinTypes { visDrawing = 1 }

	public delegate void EApplication_WindowActivatedEventHandler(Window Window);
	public delegate void EApplication_BeforeWindowClosedEventHandler(Window Window);

	public class Application
	{
		private readonly Microsoft.Office.Core.CommandBars commandBars = new Microsoft.Office.Core.CommandBars();

		public event EApplication_WindowActivatedEventHandler WindowActivated;
		public event EApplication_BeforeWindowClosedEventHandler BeforeWindowClosed;

		public Windows Windows { get; } = new Windows();
		public Document ActiveDocument { get; private set; }
		public object CommandBars { get { return commandBars; } }
		public object Vbe { get { throw Document.NotTrusted(); } }

		/// <summary>Opens a drawing made from the named template in a new window, which becomes active.</summary>
		public Document Open(string template, string fileName)
		{
			Document document = new Document(template);
			if (template.Contains("ORM Source Model"))
				document.model = VisioModelingEngineClass.Open(VMEModelKind.vmeMKORM, fileName);
			else if (template.Contains("Database Model Diagram") || template.Contains("DBMODL"))
				document.model = VisioModelingEngineClass.Open(VMEModelKind.vmeMKER, fileName);
			else if (template.Contains("ER Source Model"))
				document.model = VisioModelingEngineClass.Open(VMEModelKind.vmeMKEntityRelationship, fileName);
			Window window = new Window(this, document);
			Windows.list.Add(window);
			window.Activate();
			return document;
		}

		internal void Activate(Window window)
		{
			ActiveDocument = window.Document;
			if (WindowActivated != null)
				WindowActivated(window);
		}

		internal void Close(Window window)
		{
			if (BeforeWindowClosed != null)
				BeforeWindowClosed(window);
			Windows.list.Remove(window);
			if (window.Document.model != null)
				VisioModelingEngineClass.Close(window.Document.model);
			ActiveDocument = null;
			if (Windows.Count > 0)
				Windows[Windows.Count].Activate();
		}
	}

	public class Windows
	{
		internal readonly List<Window> list = new List<Window>();
		public short Count { get { return (short)list.Count; } }
		public Window this[int index] { get { return list[index - 1]; } }
	}

	public class Window
	{
		internal Window(Application application, Document document)
		{
			Application = application;
			Document = document;
		}

		public Application Application { get; }
		public Document Document { get; }
		public short Type { get { return (short)VisWinTypes.visDrawing; } }
		public void Activate() { Application.Activate(this); }
		public void Close() { Application.Close(this); }
	}

	public class Document
	{
		internal Model model;

		internal Document(string template)
		{
			Template = template;
		}

		public string Template { get; }

		/// <summary>Refused, as Visio refuses it while access to the VBA project is not trusted.</summary>
		public object VBProject { get { throw NotTrusted(); } }
		public void ExecuteLine(string Line) { throw NotTrusted(); }

		internal static COMException NotTrusted()
		{
			return new COMException("Programmatic access to Visual Basic Project is not trusted");
		}
	}
}
