// Stand-ins for the host's add-in interface (Extensibility), the Office command bars
// (Microsoft.Office.Core) and the VBA editor's types (VBIDE): only the members the add-in calls.
// A command bar button's Execute() raises Click as a press would.
using System.Collections.Generic;

namespace Extensibility
{
	public enum ext_ConnectMode { ext_cm_Startup = 1 }
	public enum ext_DisconnectMode { ext_dm_HostShutdown = 0 }

	public interface IDTExtensibility2
	{
		void OnConnection(object Application, ext_ConnectMode ConnectMode, object AddInInst, ref System.Array custom);
		void OnDisconnection(ext_DisconnectMode RemoveMode, ref System.Array custom);
		void OnAddInsUpdate(ref System.Array custom);
		void OnStartupComplete(ref System.Array custom);
		void OnBeginShutdown(ref System.Array custom);
	}
}

namespace Microsoft.Office.Core
{
	public enum MsoBarPosition { msoBarTop = 1 }
	public enum MsoControlType { msoControlButton = 1 }

	public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

	public class CommandBars
	{
		private readonly List<CommandBar> bars = new List<CommandBar>();

		/// <summary>
		/// A name with no matching bar gives null in this stub, where Office raises an error
		/// instead.
		/// </summary>
		public CommandBar this[object Index] { get { return bars.Find(b => b.Name == (string)Index); } }

		public CommandBar Add(object Name, object Position, object MenuBar, object Temporary)
		{
			CommandBar bar = new CommandBar { Name = (string)Name };
			bars.Add(bar);
			return bar;
		}
	}

	public class CommandBar
	{
		public string Name { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Visible { get; set; }
		public CommandBarControls Controls { get; } = new CommandBarControls();
	}

	public class CommandBarControls
	{
		private readonly List<CommandBarControl> controls = new List<CommandBarControl>();

		public CommandBarControl this[object Index] { get { return controls[(int)Index - 1]; } }

		public CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary)
		{
			// Type and the other arguments are ignored, so every control added here is a
			// CommandBarButton, whereas Office creates the kind of control that Type names.
			CommandBarControl control = new CommandBarButton();
			controls.Add(control);
			return control;
		}
	}

	public class CommandBarControl
	{
		public string Caption { get; set; }
		public virtual void Execute() { }
	}

	public class CommandBarButton : CommandBarControl
	{
		public event _CommandBarButtonEvents_ClickEventHandler Click;

		public override void Execute()
		{
			bool cancel = false;
			if (Click != null)
				Click(this, ref cancel);
		}
	}
}

namespace VBIDE
{
	public enum vbext_ComponentType { vbext_ct_StdModule = 1 }

	public interface VBE { }
	public interface Reference { }
	public interface CodeModule { void AddFromString(string String); }
	public interface VBComponent { CodeModule CodeModule { get; } }

	public interface References
	{
		Reference AddFromGuid(string Guid, int Major, int Minor);
		void Remove(Reference Reference);
	}

	public interface VBComponents
	{
		VBComponent Add(vbext_ComponentType ComponentType);
		void Remove(VBComponent VBComponent);
	}

	public interface VBProject
	{
		References References { get; }
		VBComponents VBComponents { get; }
	}
}
