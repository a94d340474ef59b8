using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using bControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program as new b4p(...) from a folder of its own, as its build folder has it, and
/// drives it through its controls from a timer in its message loop; each message box is read
/// and answered, OK where it has one, else the next of Answers.
/// </summary>
class App
{
	const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

	public readonly string Dir = Path.Combine(Path.GetTempPath(), "b4p-" + Guid.NewGuid().ToString("N"));
	public readonly List<string> Messages = new List<string>();
	public readonly Queue<string> Answers = new Queue<string>();
	public Form Form;
	public Hashtable Controls;

	public App(string ini = null)
	{
		string bin = AppDomain.CurrentDomain.BaseDirectory;
		Directory.CreateDirectory(Dir);
		foreach (string file in Directory.GetFiles(bin))
		{
			string name = Path.GetFileName(file);
			if (name == "b4p.exe" || name == "iexplore.exe" || name.StartsWith("VIBRO.")) { File.Copy(file, Path.Combine(Dir, name)); }
		}
		if (ini != null) { File.WriteAllText(Path.Combine(Dir, "VIBRO.INI"), ini); }
	}

	public string Ini { get { return File.ReadAllText(Path.Combine(Dir, "VIBRO.INI")); } }

	public T Get<T>(string name) { return (T)Controls["__main_" + name]; }

	public Control Front { get { return Form.Controls[0]; } }

	public string Row(string list, int row) { return Get<bList>(list).GetItem(row).Text; }

	/// <summary>
	/// A tap on that row of the list.
	/// </summary>
	public void Tap(string list, int row)
	{
		bList control = Get<bList>(list);
		MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 10, row * control.ItemHeight + control.ItemHeight / 2, 0);
		typeof(bList).GetMethod("OnMouseClick", Hidden).Invoke(control, new object[] { e });
	}

	public void Press(string button) { Get<Button>(button).PerformClick(); }

	/// <summary>
	/// Runs the program through the steps, then closes its window as a user would.
	/// </summary>
	public void Run(params Action[] steps)
	{
		Exception failure = null;
		int next = 0;
		Controls = null;
		Thread thread = new Thread(delegate()
		{
			bool busy = false;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 40 };
			timer.Tick += delegate
			{
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
				if (box != null)
				{
					Messages.Add((string)box.GetType().GetField("msgbox_text", Hidden).GetValue(box));
					Button ok = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK");
					string answer = ok != null ? "OK" : Answers.Count > 0 ? Answers.Dequeue() : "No";
					box.Controls.OfType<Button>().First(b => b.Text == answer).PerformClick();
					return;
				}
				Form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "CEnhancedForm");
				if (busy || Form == null || next > steps.Length) { return; }
				if (Controls == null)
				{
					object program = Form.GetType().GetField("b4p", Hidden).GetValue(Form);
					Controls = (Hashtable)program.GetType().GetField("htControls").GetValue(program);
				}
				Action step = next < steps.Length ? steps[next] : Form.Close;
				next++;
				busy = true;
				Form.BeginInvoke((MethodInvoker)delegate
				{
					try { step(); }
					catch (Exception e) { failure = failure ?? e; next = steps.Length; }
					busy = false;
				});
			};
			timer.Start();
			Type b4p = Assembly.LoadFile(Path.Combine(Dir, "b4p.exe")).GetType("Telnorel.b4p");
			Activator.CreateInstance(b4p, new object[] { new string[0] });
			timer.Dispose();
		});
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		Assert.True(thread.Join(60000), "the program still runs after a minute");
		if (failure != null) { ExceptionDispatchInfo.Capture(failure).Throw(); }
		Assert.True(next >= steps.Length, "the program ended before its steps ran");
	}
}
