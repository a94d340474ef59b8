/*
 * Tests that the main list and saving start, stop and restart the VIBRO.EXE process. Processes are
 * found by reading /proc, so these tests need Linux. Dispose kills any process still running after
 * each test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

public class VibroTests : IDisposable
{
	/// <summary>
	/// The ids of the running VIBRO.EXE stand-ins, by the name the kernel keeps for them. A child
	/// that a stand-in forks for its sleep keeps that name until it runs sleep, so it is skipped.
	/// </summary>
	static int[] Services()
	{
		// IOException covers a process that exits between the directory listing and the read.
		int[] ids = Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(id => id.All(char.IsDigit))
			.Where(id => { try { return File.ReadAllText("/proc/" + id + "/comm").Trim() == "VIBRO.EXE"; } catch (IOException) { return false; } })
			.Select(int.Parse).ToArray();
		// The text after the last ')' begins with a space, so field [2] is the parent id.
		// Splitting at ')' keeps a command name that contains spaces from shifting the fields.
		return ids.Where(id => { try { return !ids.Contains(int.Parse(File.ReadAllText("/proc/" + id + "/stat").Split(')').Last().Split(' ')[2])); } catch (IOException) { return false; } }).ToArray();
	}

	public void Dispose()
	{
		foreach (int id in Services()) { Process.GetProcessById(id).Kill(); }
	}

	[Fact]
	public void MainRowOneStartsAndStopsTheService()
	{
		App app = new App();
		app.Answers.Enqueue("Yes");
		app.Answers.Enqueue("Yes");
		// The two answers confirm the start prompt and then the stop prompt.
		app.Run(() => Assert.Equal("Vibro.exe nicht geladen", app.Row("listhaupt", 1)),
			() => app.Tap("listhaupt", 1),
			delegate
			{
				Assert.Equal("Vibro.exe geladen", app.Row("listhaupt", 1));
				Assert.Single(Services());
			},
			() => app.Tap("listhaupt", 1),
			delegate
			{
				Assert.Equal("Vibro.exe nicht geladen", app.Row("listhaupt", 1));
				Assert.Empty(Services());
			});
		// Skip(1) drops the startup INI notice.
		Assert.Equal(new[] { "Vibro.exe starten?", "Vibro.exe stoppen?" }, app.Messages.Skip(1));
	}

	[Fact]
	public void SavingRestartsTheServiceOrOffersToStartIt()
	{
		App app = new App();
		// Launched before Run, so the main list reports the service as loaded.
		int first = Process.Start(Path.Combine(app.Dir, "VIBRO.EXE")).Id;
		app.Answers.Enqueue("Yes");
		app.Run(() => Assert.Equal("Vibro.exe geladen", app.Row("listhaupt", 1)), () => app.Tap("listphone", 1));
		// Saving restarts the service, so a process with a new id is running.
		Assert.NotEqual(first, Assert.Single(Services()));
		// Kills the service so that the next save finds it stopped and offers to start it, which
		// the second "Yes" accepts.
		Dispose();
		app.Answers.Enqueue("Yes");
		app.Answers.Enqueue("Yes");
		app.Run(() => app.Tap("listphone", 1));
		Assert.Single(Services());
		Assert.Equal("Vibro.exe ist nicht aktiv! Wollen sie Vibro.exe jetzt starten ?", app.Messages.Last());
	}
}
