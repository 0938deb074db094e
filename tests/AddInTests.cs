/*
 * Exercises the add-in inside the host simulated by the Drawings base class: its command bar, the
 * toolbox form, and the about and release-notes forms. The command bar test connects the add-in as
 * a host does at startup, then switches between plain and modeling drawings and closes windows to
 * see when the bar shows. Tools turns the toolbox's enabled state into one string, so each change
 * to the checked model list is checked with a single assertion.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Extensibility;
using Microsoft.Office.Core;
using PelnoNix;
using Xunit;

public class AddInTests : Drawings
{
	[Fact]
	public void CommandBarShowsWhileAModelingDrawingIsActiveAndItsButtonOpensTheToolbox()
	{
		IDTExtensibility2 addIn = VisioHost.Host.CreateAddIn("PelnoNix.Connect");
		Array custom = new object[0];
		// OnConnection comes before OnStartupComplete, as at host startup, and the bar is looked
		// up by name only after both.
		addIn.OnConnection(app, ext_ConnectMode.ext_cm_Startup, addIn, ref custom);
		addIn.OnStartupComplete(ref custom);
		CommandBar bar = ((CommandBars)app.CommandBars)["PelnoNix"];
		Assert.False(bar.Visible);

		foreach (string template in new[] { "ORM Source Model", "Database Model Diagram", "ER Source Model", "DBMODL_U.VST" })
		{
			app.Open("Basic Diagram", "plain.vsd");
			// Each round first activates a plain drawing and expects the bar hidden and disabled,
			// then checks that the modeling template shows and enables it.
			Assert.False(bar.Visible || bar.Enabled);
			app.Open(template, "model.vsd");
			Assert.True(bar.Visible && bar.Enabled);
		}
		// Controls is one-based, so index 1 is the first button, and Execute raises its Click;
		// exactly one dialog reported as PelnoNix must result.
		Assert.Equal(new[] { "PelnoNix" }, Dismissing(() => bar.Controls[1].Execute()));

		// Windows is one-based. The bar stays visible while one drawing is still open and hides
		// only when the last one closes.
		while (app.Windows.Count > 1)
			app.Windows[1].Close();
		Assert.True(bar.Visible);
		app.Windows[1].Close();
		Assert.False(bar.Visible);
	}

	/// <summary>The Tools menu items (M) and tool bar buttons (B) that are enabled, "-" for each that is not.</summary>
	private static string Tools(PelnoNixForm form)
	{
		// MenuItems[1] is the second top-level menu, because WinForms menus are zero-based. Its
		// three items plus the toolbar's three buttons give six characters, as in M-MB-B.
		return string.Concat(form.Menu.MenuItems[1].MenuItems.Cast<MenuItem>().Select(m => m.Enabled ? "M" : "-")
			.Concat(Find<ToolBar>(form, "orthogonalToolsToolBar").Buttons.Cast<ToolBarButton>().Select(b => b.Enabled ? "B" : "-")));
	}

	private PelnoNixForm Toolbox()
	{
		PelnoNixForm form = new PelnoNixForm(app);
		form.Show();
		return form;
	}

	[Fact]
	public void ToolboxListsTheOpenModelsCheckedAndEnablesToolsByTheirKinds()
	{
		app.Open("ORM Source Model", "orm.vsd");
		app.Open("Database Model Diagram", "db.vsd");
		PelnoNixForm form = Toolbox();
		CheckedListBox list = Find<CheckedListBox>(form, "modelFilesCheckedListBox");

		Assert.Equal(new[] { "orm.vsd", "db.vsd" }, list.CheckedItems.Cast<object>().Select(i => i.ToString()));
		Assert.Equal("MMMBBB", Tools(form));
		list.SetItemChecked(0, false);
		// With only db.vsd checked, just the first and third tool of each kind stay enabled.
		// Checking orm.vsd alone later enables all six.
		Assert.Equal("M-MB-B", Tools(form));
		list.SetItemChecked(1, false);
		Assert.Equal("------", Tools(form));
		list.SetItemChecked(0, true);
		Assert.Equal("MMMBBB", Tools(form));
		form.Close();

		// Windows[1] is orm.vsd, the first drawing opened, so a fresh toolbox sees only the
		// database model.
		app.Windows[1].Close();
		Assert.Equal("M-MB-B", Tools(Toolbox()));
		app.Windows[1].Close();
		Assert.Equal("------", Tools(Toolbox()));
	}

	[Fact]
	public void AboutShowsTheVersionAndReleaseNotesShowTheInstalledNotes()
	{
		AboutForm about = new AboutForm(installFolder);
		about.Show();
		Assert.Equal("PelnoNix version 1.0 (revision 0, build 0)", about.Controls.Cast<Control>().Single(c => c.Name == "productNameLabel").Text);

		ReleaseNotesForm notes = new ReleaseNotesForm(installFolder);
		notes.Show();
		Assert.StartsWith("PelnoNix 1.0 Release Notes", Find<RichTextBox>(notes, "releaseNotesTextBox").Text);
	}
}
