/*
 * Checks the start screen: the main list's rows and the single INI notice shown without an INI,
 * the language list on a first start, and a round trip from each main row.
 */
using System.Linq;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartShowsTheMainListInTheTextsInUse()
	{
		App app = new App();
		app.Run(delegate
		{
			Assert.Same(app.Get<object>("listhaupt"), app.Front);
			// Row 1 reports whether the service runs, so it reads "nicht geladen" here.
			string[] rows = Enumerable.Range(0, 8).Select(i => app.Row("listhaupt", i)).ToArray();
			Assert.Equal(new[] { "Hauptmenue", "Vibro.exe nicht geladen", "Telefon", "SMS", "E-Mail", "Erweitert", "Ueber", "Beenden" }, rows);
		});
		Assert.Equal(new[] { "Error INI-Read! Set Standart." }, app.Messages);
	}

	[Fact]
	public void FirstStartShowsTheLanguageList()
	{
		App app = new App("FIRSTSTART=1\r\n");
		app.Run(() => Assert.Same(app.Get<object>("listsprache"), app.Front));
	}

	[Fact]
	public void EachMainRowOpensItsScreenAndItsLastRowGoesBack()
	{
		App app = new App();
		// The back value is the index of each list's last row, which differs from list to list.
		foreach (var screen in new[] { new { row = 2, list = "listphone", back = 4 }, new { row = 3, list = "listsms", back = 6 },
			new { row = 4, list = "listemail", back = 5 }, new { row = 5, list = "listadvance", back = 3 } })
		{
			app.Run(() => app.Tap("listhaupt", screen.row),
				() => Assert.Same(app.Get<object>(screen.list), app.Front),
				() => app.Tap(screen.list, screen.back),
				() => Assert.Same(app.Get<object>("listhaupt"), app.Front));
		}
		// The about screen returns through a button rather than a list row.
		app.Run(() => app.Tap("listhaupt", 6),
			() => Assert.Same(app.Get<object>("about"), app.Front),
			() => app.Press("aboutbuttonzurueck"),
			() => Assert.Same(app.Get<object>("listhaupt"), app.Front));
	}
}
