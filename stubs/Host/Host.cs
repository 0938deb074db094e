// Stand-in host: does Visio's part for the add-in. It installs the add-in's settings, loads the
// add-in from its ProgId, opens the documents named on the command line (each a template name and
// a file name), presses the PelnoNix button as a user would, and when the toolbox closes, closes
// the windows and disconnects the add-in.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Extensibility;
using Microsoft.Win32;

namespace VisioHost
{
	public static class Host
	{
		/// <summary>What setup writes: the install folder (ending in a separator) and the XML path key.</summary>
		public static void Install(string folder)
		{
			string path = folder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			Registry.LocalMachine.CreateSubKey(@"Software\EvtaLin Corporation\PelnoNix").SetValue("InstallationPath", path);
			Registry.LocalMachine.CreateSubKey(@"Software\Orthogonal Software Corporation\PelnoNix").Close();
		}

		/// <summary>Creates the class registered under progId, as COM would, from the add-in's assembly beside the host.</summary>
		public static IDTExtensibility2 CreateAddIn(string progId)
		{
			Assembly addIn = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PelnoNix.dll"));
			Type type = addIn.GetTypes().First(t => t.GetCustomAttributes(typeof(ProgIdAttribute), false).Cast<ProgIdAttribute>().Any(p => p.Value == progId));
			return (IDTExtensibility2)Activator.CreateInstance(type);
		}

		[STAThread]
		public static void Main(string[] args)
		{
			Install(AppDomain.CurrentDomain.BaseDirectory);
			Visio.Application application = new Visio.Application();
			IDTExtensibility2 addIn = CreateAddIn("PelnoNix.Connect");
			Array custom = new object[0];
			addIn.OnConnection(application, ext_ConnectMode.ext_cm_Startup, addIn, ref custom);
			addIn.OnStartupComplete(ref custom);

			for (int i = 0; i + 1 < args.Length; i += 2)
				application.Open(args[i], Path.GetFullPath(args[i + 1]));
			if (application.Windows.Count > 0)
				application.Windows[1].Activate();

			// As .NET's exception dialog does on Windows: an exception that leaves a form's event
			// handler (a link the Windows shell would open, say) is shown and the form goes on.
			System.Windows.Forms.Application.ThreadException += (sender, e) => System.Windows.Forms.MessageBox.Show(e.Exception.Message);
			Microsoft.Office.Core.CommandBar bar = ((Microsoft.Office.Core.CommandBars)application.CommandBars)["PelnoNix"];
			if (bar.Visible)
				bar.Controls[1].Execute();
			else
				Console.WriteLine("The PelnoNix command bar is hidden: no modeling drawing is active.");

			while (application.Windows.Count > 0)
				application.Windows[application.Windows.Count].Close();
			try
			{
				addIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
			}
			catch (Exception e)
			{
				Console.WriteLine("The add-in failed while disconnecting: " + e.Message);
			}
		}
	}
}
