/*
 * Checks the pattern test and donation handlers through the App harness, capturing LED switches
 * from console output and redirecting the working folder. A one-value pattern must show the
 * too-few-numbers message and switch no LED. "200,100,200,100" must switch on, off, on, off plus
 * the final off, and take at least the 600 ms its values add up to. The donate button must pass
 * the donation address to iexplore, whose log the test polls for up to five seconds.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class PanelTests
{
	[Fact]
	public void PatternTestSwitchesTheVibratorWithThePatternsTimes()
	{
		App app = new App();
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Stopwatch watch = new Stopwatch();
		Console.SetOut(output);
		try
		{
			app.Run(() => app.Tap("listphone", 2),
				delegate
				{
					app.Get<TextBox>("patterntextbox").Text = "5";
					app.Press("patternbuttontest");
					Assert.Equal("", output.ToString());
					app.Get<TextBox>("patterntextbox").Text = "200,100,200,100";
					watch.Start();
					app.Press("patternbuttontest");
					watch.Stop();
				});
		}
		finally { Console.SetOut(console); }
		Assert.Equal("LED 1 on\nLED 1 off\nLED 1 on\nLED 1 off\nLED 1 off\n", output.ToString().Replace("\r", ""));
		Assert.InRange(watch.ElapsedMilliseconds, 600, 5000);
		Assert.Contains("Zu wenige Zahlen (Min 2).", app.Messages);
	}

	[Fact]
	public void DonateOpensTheBrowserWithTheDonationAddress()
	{
		App app = new App();
		string folder = Environment.CurrentDirectory;
		Environment.CurrentDirectory = app.Dir;
		try
		{
			app.Run(() => app.Tap("listhaupt", 6),
				delegate
				{
					Assert.Equal("Vibro V 1.5", app.Get<Label>("aboutname").Text);
					app.Press("aboutbuttonspende");
				});
		}
		finally { Environment.CurrentDirectory = folder; }
		string log = Path.Combine(app.Dir, "iexplore.log");
		for (int i = 0; i < 50 && !File.Exists(log); i++) { Thread.Sleep(100); }
		Assert.Equal("https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_BUTTON_ID\n", File.ReadAllText(log));
		Assert.Equal(new[] { "Error INI-Read! Set Standart." }, app.Messages);
	}
}
