/*
 * Drives the App harness through the language list and the first-start prompt and checks the
 * screen, VIBRO.LNG, the ini text and the shown messages. Choosing English must relabel every list
 * and button and copy VIBRO.English.LNG over VIBRO.LNG, and choosing Deutsch must switch back.
 * With FIRSTSTART=1, answering No must keep the ini unchanged, while Yes writes FIRSTSTART=0.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

public class LanguageTests
{
	[Fact]
	public void ChoosingALanguageRebuildsEveryScreenInIt()
	{
		App app = new App();
		app.Run(() => app.Tap("listadvance", 2),
			delegate
			{
				Assert.Same(app.Get<object>("listsprache"), app.Front);
				Assert.Equal(new[] { "Deutsch", "English" }, new[] { app.Row("listsprache", 0), app.Row("listsprache", 1) });
				app.Tap("listsprache", 1);
			},
			delegate
			{
				Assert.Same(app.Get<object>("listhaupt"), app.Front);
				Assert.Equal("Main menu", app.Row("listhaupt", 0));
				Assert.Equal("Vibration pattern", app.Row("listphone", 2));
				Assert.Equal("Back", app.Get<Button>("patternbuttonzurueck").Text);
			});
		Assert.Equal(File.ReadAllText(Path.Combine(app.Dir, "VIBRO.English.LNG")), File.ReadAllText(Path.Combine(app.Dir, "VIBRO.LNG")));
		// This run starts from the English file left by the first run, so row 7 reads Exit before
		// Deutsch is chosen.
		app.Run(() => Assert.Equal("Exit", app.Row("listhaupt", 7)), () => app.Tap("listadvance", 2), () => app.Tap("listsprache", 0),
			() => Assert.Equal("Beenden", app.Row("listhaupt", 7)));
		Assert.Equal(new[] { "Error INI-Read! Set Standart." }, app.Messages);
	}

	[Fact]
	public void FirstStartWarnsAndOnlyYesSavesIt()
	{
		App app = new App("FIRSTSTART=1\r\n");
		app.Answers.Enqueue("No");
		app.Run(() => app.Tap("listsprache", 0), () => Assert.Same(app.Get<object>("listhaupt"), app.Front));
		Assert.Equal("FIRSTSTART=1\r\n", app.Ini);
		app.Answers.Enqueue("Yes");
		app.Run(() => app.Tap("listsprache", 0));
		Assert.Contains("FIRSTSTART=0\r\n", app.Ini);
		app.Run(() => Assert.Same(app.Get<object>("listhaupt"), app.Front));
		Assert.StartsWith("Vibro deaktiviert die WinMo eigene Vibrationsbenachrichtigung.", app.Messages[1]);
	}
}
