using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MODELENGLib;

/// <summary>
/// A Visio stand-in with the add-in's settings installed; each test opens its drawings in it, and
/// they are closed after the test.
/// </summary>
public class Drawings : IDisposable
{
	protected readonly Visio.Application app = new Visio.Application();
	protected readonly string installFolder = AppDomain.CurrentDomain.BaseDirectory + "/";

	public Drawings()
	{
		VisioHost.Host.Install(installFolder);
	}

	protected T Open<T>(string template, string fileName) where T : Model
	{
		app.Open(template, fileName);
		IEnumIVMEModels models = new VisioModelingEngineClass().Models;
		return (T)All(models.Reset, models.Next).Last(m => m.Filename == fileName);
	}

	/// <summary>Runs action, closing each modal dialog it opens, and gives back their captions.</summary>
	protected static List<string> Dismissing(Action action)
	{
		List<string> captions = new List<string>();
		using (Timer timer = new Timer { Interval = 100 })
		{
			timer.Tick += (s, e) =>
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
				{
					captions.Add(form.Text);
					form.Close();
				}
			};
			timer.Start();
			action();
		}
		return captions;
	}

	protected static T Find<T>(Form form, string name) where T : Control
	{
		return (T)form.Controls.Find(name, true).Single();
	}

	/// <summary>What an engine enumerator gives from its start.</summary>
	protected static List<T> All<T>(Action reset, Func<T> next) where T : class
	{
		List<T> list = new List<T>();
		reset();
		for (T item = next(); item != null; item = next())
			list.Add(item);
		return list;
	}

	public void Dispose()
	{
		while (app.Windows.Count > 0)
			app.Windows[1].Close();
	}
}
