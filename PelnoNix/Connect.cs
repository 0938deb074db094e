/*
 * Runs as a Visio add-in. On startup it adds a temporary command bar with one button and watches
 * window activation and closing, showing the bar only while the active document's template matches
 * one of four model templates. The button opens PelnoNixForm modally, passing the Visio
 * application object. On disconnect it unhooks the events and releases that object.
 */
using System;
using Extensibility;
using System.Runtime.InteropServices;
using Visio;
using Microsoft.Office.Core;

namespace PelnoNix
{
	[ProgId("PelnoNix.Connect"),
	Guid("E8836AA7-577E-4E01-A1FD-1D4AC2C52CA4")]
	public partial class Connect : IDTExtensibility2
	{
		private Visio.Application applicationObject;
		private CommandBarButton toolboxButton;
		private CommandBar toolboxCommandBar;
		
		public Connect()
		{
		}

		public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref System.Array custom)
		{
			applicationObject = (Visio.Application)application;
		}

		public void OnDisconnection(ext_DisconnectMode disconnectMode, ref System.Array custom)
		{
			if (disconnectMode != ext_DisconnectMode.ext_dm_HostShutdown)
				OnBeginShutdown(ref custom);
			// The handlers are removed before the release loop, because unsubscribing still goes
			// through applicationObject.
			handleVisioEvents(false);

			// ReleaseComObject returns the remaining reference count, so looping until it reaches
			// 0 drops every reference this runtime holds to Visio.
			int i = Marshal.ReleaseComObject(applicationObject);
			while (i > 0)
				i = Marshal.ReleaseComObject(applicationObject);
			
			applicationObject = null;
		}

		public void OnAddInsUpdate(ref System.Array custom)
		{
		}

		public void OnStartupComplete(ref System.Array custom)
		{
			// The bar must exist before the events are hooked, because windowActivated and
			// beforeWindowClosed both use toolboxCommandBar.
			initializeCommandBar();
			handleVisioEvents(true);
		}

		public void OnBeginShutdown(ref System.Array custom)
		{
		}
		
		/// <summary>
		/// Adds the PelnoNix command bar with its one button; it stays hidden until a modeling
		/// window is active.
		/// </summary>
		private void initializeCommandBar()
		{
			CommandBars commandBars = (CommandBars)applicationObject.CommandBars;
			// The last two arguments mark it as not a menu bar and as temporary, so it is not kept
			// after the session.
			toolboxCommandBar = commandBars.Add("PelnoNix", MsoBarPosition.msoBarTop, false, true);
			toolboxButton = (CommandBarButton)toolboxCommandBar.Controls.Add(MsoControlType.msoControlButton, Type.Missing, Type.Missing, Type.Missing, true);
			toolboxButton.Caption = "PelnoNix";
			toolboxButton.Click += new _CommandBarButtonEvents_ClickEventHandler(toolboxButton_Click);
			disableCommandBar();
		}

		private void handleVisioEvents(bool handle)
		{
			if (handle)
			{
				applicationObject.WindowActivated += new EApplication_WindowActivatedEventHandler(windowActivated);
				applicationObject.BeforeWindowClosed += new EApplication_BeforeWindowClosedEventHandler(beforeWindowClosed);
			}
			else
			{
				applicationObject.WindowActivated -= new EApplication_WindowActivatedEventHandler(windowActivated);
				applicationObject.BeforeWindowClosed -= new EApplication_BeforeWindowClosedEventHandler(beforeWindowClosed);
			}
		}

		private void toolboxButton_Click(CommandBarButton cmdBarbutton, ref bool cancel)
		{
			PelnoNixForm toolboxForm = new PelnoNixForm(applicationObject);
			toolboxForm.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			toolboxForm.ShowDialog();
			toolboxForm.Dispose();
			toolboxForm = null;
		}

		private void windowActivated(Visio.Window visioWindow)
		{
			// Template holds the template path. This case-sensitive substring test shows the bar
			// for any of the four model templates and hides it for every other document.
			if ((visioWindow.Document.Template.IndexOf("ORM Source Model") != -1) ||
				(visioWindow.Document.Template.IndexOf("Database Model Diagram") != -1) ||
				(visioWindow.Document.Template.IndexOf("ER Source Model") != -1) ||
				(visioWindow.Document.Template.IndexOf("DBMODL") != -1))
				enableCommandBar();
			else
				disableCommandBar();
		}

		private void beforeWindowClosed(Visio.Window visioWindow)
		{
			// The closing window is still counted, so a count of 1 means the last drawing window
			// is going away.
			if ((visioWindow.Type == (short)VisWinTypes.visDrawing) && (visioWindow.Application.Windows.Count == 1))
				disableCommandBar();
		}

		private void enableCommandBar()
		{
			toolboxCommandBar.Enabled = true;
			toolboxCommandBar.Visible = true;
		}

		private void disableCommandBar()
		{
			toolboxCommandBar.Enabled = false;
			toolboxCommandBar.Visible = false;
		}
	}
}
