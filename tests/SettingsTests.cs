/*
 * Drives the settings screens through the App harness and checks what they show and what they
 * write to app.Ini. Each test queues message-box answers, then runs steps in order: row taps,
 * button presses and direct text edits. The "Yes" queued first answers the save prompt, which lets
 * the changes reach app.Ini. Icon checks use Assert.Same against entries of the shared
 * "imagelist", so they compare object identity.
 */
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using bControls;
using Xunit;

public class SettingsTests
{
	static object Image(App app, int index) { return app.Get<ArrayList>("imagelist")[index]; }

	/// <summary>
	/// The cast throws if the row holds anything other than a _pictureListItem.
	/// </summary>
	static object RowImage(App app, string list, int row) { return ((_pictureListItem)app.Get<bList>(list).GetItem(row)).Image; }

	/// <summary>
	/// Sets Text directly, so the KeyPress filter tested further down never sees these characters.
	/// </summary>
	static void Text(App app, string box, string text) { app.Get<TextBox>(box).Text = text; }

	[Fact]
	public void SwitchesFlipTheirSettingAndIcon()
	{
		App app = new App();
		app.Answers.Enqueue("Yes");
		// Row 1 of each list flips its active switch, and row 2 of listsms flips the alternative
		// switch.
		app.Run(() => app.Tap("listphone", 1), () => app.Tap("listsms", 1), () => app.Tap("listsms", 2), () => app.Tap("listemail", 1),
			delegate
			{
				// After the flips, an off switch shows image 1 and the alternative switch, now on,
				// shows image 2.
				Assert.Same(Image(app, 1), RowImage(app, "listphone", 1));
				Assert.Same(Image(app, 2), RowImage(app, "listsms", 2));
			});
		// The trailing "\r\n" makes each check match a whole written line, not just a prefix.
		Assert.Contains("PHONEAKTIV=0\r\n", app.Ini);
		Assert.Contains("SMSAKTIV=0\r\n", app.Ini);
		Assert.Contains("SMSALTERNATIVE=1\r\n", app.Ini);
		Assert.Contains("EMAILAKTIV=0\r\n", app.Ini);
	}

	[Fact]
	public void PatternPanelShowsAndStoresThePattern()
	{
		App app = new App();
		app.Answers.Enqueue("Yes");
		app.Run(() => app.Tap("listsms", 3),
			delegate
			{
				Assert.Same(app.Get<object>("pattern"), app.Front);
				// The SMS pattern starts at "200,200" when the INI could not be read.
				Assert.Equal("200,200", app.Get<TextBox>("patterntextbox").Text);
				Text(app, "patterntextbox", "300,100,300,100");
				// A valid pattern is stored on zurueck, and the panel hands the front back to the
				// list that opened it.
				app.Press("patternbuttonzurueck");
			},
			() => Assert.Same(app.Get<object>("listsms"), app.Front));
		Assert.Contains("SMSPATTERN=300,100,300,100\r\n", app.Ini);
	}

	[Fact]
	public void PatternFaultsAreEachShownAndNothingIsStored()
	{
		App app = new App();
		app.Answers.Enqueue("Yes");
		app.Run(() => app.Tap("listphone", 2),
			delegate
			{
				// Every faulty pattern keeps the pattern panel in front after zurueck.
				foreach (string pattern in new[] { "5", "1,2,3", "1,,3,4", "" })
				{
					Text(app, "patterntextbox", pattern);
					app.Press("patternbuttonzurueck");
					Assert.Same(app.Get<object>("pattern"), app.Front);
				}
			});
		// The six messages are the startup INI notice followed by five from the four inputs, so
		// one input reports two faults. GetRange ignores the save and service prompts that follow.
		Assert.Equal(new[] { "Error INI-Read! Set Standart.", "Zu wenige Zahlen (Min 2).", "Anzahl Zahlen ungerade.", "Anzahl Zahlen ungerade.",
			"An stelle 2 ist keine Zahl.", "Zu wenige Zahlen (Min 2)." }, app.Messages.GetRange(0, 6));
		// The phone pattern keeps its 500,500 default because no faulty input was stored.
		Assert.Contains("PHONEPATTERN=500,500\r\n", app.Ini);
	}

	[Fact]
	public void PatternBoxDropsAllButDigitsCommaAndControlKeys()
	{
		App app = new App();
		app.Run(delegate
		{
			// OnKeyPress is protected, so it is invoked by reflection to raise KeyPress without a
			// keyboard.
			MethodInfo press = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
			foreach (char key in "a5,\b ")
			{
				KeyPressEventArgs e = new KeyPressEventArgs(key);
				press.Invoke(app.Get<TextBox>("patterntextbox"), new object[] { e });
				// Handled marks a dropped key: only 'a' and space are dropped, while '5', ',' and
				// backspace pass.
				Assert.Equal(key == 'a' || key == ' ', e.Handled);
			}
		});
	}

	[Fact]
	public void NumberPanelCountsAndStoresTheRepeat()
	{
		App app = new App();
		app.Answers.Enqueue("Yes");
		app.Run(() => app.Tap("listemail", 3),
			delegate
			{
				// The email repeat starts at 1, and two presses of plus store 3.
				Assert.Equal("1", app.Get<TextBox>("zahlentextbox").Text);
				app.Press("zahlenbuttonplus");
				app.Press("zahlenbuttonplus");
				app.Press("zahlenbuttonzurueck");
			},
			() => Assert.Same(app.Get<object>("listemail"), app.Front));
		Assert.Contains("EMAILREPEATPATTERN=3\r\n", app.Ini);
	}

	[Fact]
	public void NumberButtonsKeepTheirBoundsAndZurueckClamps()
	{
		App app = new App();
		app.Answers.Enqueue("Yes");
		app.Run(() => app.Tap("listadvance", 1),
			delegate
			{
				// For the vibrator number, minus stops at 0 and plus stops at 1.
				TextBox number = app.Get<TextBox>("zahlentextbox");
				Assert.Equal("1", number.Text);
				app.Press("zahlenbuttonminus");
				Assert.Equal("0", number.Text);
				app.Press("zahlenbuttonminus");
				Assert.Equal("0", number.Text);
				app.Press("zahlenbuttonplus");
				app.Press("zahlenbuttonplus");
				Assert.Equal("1", number.Text);
				app.Press("zahlenbuttonzurueck");
			},
			() => app.Tap("listsms", 4),
			delegate
			{
				// The SMS repeat tops out at 30: plus leaves 30 unchanged, and a typed 45 is
				// clamped to 30 on zurueck.
				Text(app, "zahlentextbox", "30");
				app.Press("zahlenbuttonplus");
				Assert.Equal("30", app.Get<TextBox>("zahlentextbox").Text);
				Text(app, "zahlentextbox", "45");
				app.Press("zahlenbuttonzurueck");
			},
			() => app.Tap("listemail", 3),
			delegate
			{
				// The email repeat bottoms out at 1, and a typed 0 is clamped to 1.
				app.Press("zahlenbuttonminus");
				Assert.Equal("1", app.Get<TextBox>("zahlentextbox").Text);
				Text(app, "zahlentextbox", "0");
				app.Press("zahlenbuttonzurueck");
			});
		// Clamping shows no message. The only prompts are the startup notice, the save prompt and
		// the service prompt.
		Assert.Equal(new[] { "Error INI-Read! Set Standart.", "Es wurden Aenderungen gemacht! Speichern ?", "Vibro.exe ist nicht aktiv! Wollen sie Vibro.exe jetzt starten ?" }, app.Messages);
		Assert.Contains("VIBRATORNR=1\r\n", app.Ini);
		Assert.Contains("SMSREPEATPATTERN=30\r\n", app.Ini);
		Assert.Contains("EMAILREPEATPATTERN=1\r\n", app.Ini);
	}

	[Fact]
	public void ProfileButtonsFlipTheirSettingAndPicture()
	{
		App app = new App();
		app.Answers.Enqueue("Yes");
		app.Run(() => app.Tap("listphone", 3),
			delegate
			{
				// Image 4 marks an active profile and image 3 an inactive one. Normal starts
				// active and the other profiles start inactive.
				Assert.Same(Image(app, 4), app.Get<Button>("profile1").BackgroundImage);
				app.Press("profile1");
				app.Press("profile2");
				app.Press("profile3");
				Assert.Same(Image(app, 3), app.Get<Button>("profile1").BackgroundImage);
				Assert.Same(Image(app, 4), app.Get<Button>("profile2").BackgroundImage);
				app.Press("profilebuttonzurueck");
			},
			() => Assert.Same(app.Get<object>("listphone"), app.Front));
		// The three profile keys are written consecutively in this order.
		Assert.Contains("PHONEPROFILENORMAL=0\r\nPHONEPROFILESILENT=1\r\nPHONEPROFILEVIBRATE=1\r\n", app.Ini);
	}

	[Fact]
	public void ExitAsksToSaveAndTheNextStartReadsTheSettingsBack()
	{
		App app = new App();
		app.Answers.Enqueue("Yes");
		// Row 7 of the main list exits, which raises the save prompt.
		app.Run(() => app.Tap("listphone", 1), () => app.Tap("listhaupt", 7));
		string saved = app.Ini;
		Assert.Contains("PHONEAKTIV=0\r\n", saved);
		// The second run reads back the saved off switch. With the queue now empty, the second
		// save prompt gets no "Yes", so app.Ini stays as the first run left it.
		app.Run(() => Assert.Same(Image(app, 1), RowImage(app, "listphone", 1)), () => app.Tap("listphone", 1), () => app.Tap("listhaupt", 7));
		Assert.Equal(saved, app.Ini);
		Assert.Equal(new[] { "Es wurden Aenderungen gemacht! Speichern ?", "Vibro.exe ist nicht aktiv! Wollen sie Vibro.exe jetzt starten ?",
			"Error INI-Read! Set Standart.", "Es wurden Aenderungen gemacht! Speichern ?" }, app.Messages.GetRange(1, 4));
	}

	[Fact]
	public void IniReadingSkipsUnknownLinesAndReplacesBadValues()
	{
		// Each bad value is replaced by its default: repeats become 1 and patterns become 500,500.
		// The two phone taps flip the switch and back, which leaves a change to save.
		App app = new App("JUNK=5\r\nno equals sign\r\nPHONEAKTIV=yes\r\nSMSPATTERN=100,x\r\nEMAILPATTERN=\r\nSMSREPEATPATTERN=99\r\nEMAILREPEATPATTERN=0\r\n");
		app.Answers.Enqueue("Yes");
		app.Run(() => app.Tap("listphone", 1), () => app.Tap("listphone", 1));
		// Only two of the faulty lines report numbered errors; the others are replaced silently.
		Assert.Equal(new[] { "INI-File error 05. See Help", "INI-File error 08. See Help" }, app.Messages.GetRange(0, 2));
		Assert.DoesNotContain("JUNK", app.Ini);
		Assert.Contains("PHONEAKTIV=0\r\n", app.Ini);
		Assert.Contains("SMSREPEATPATTERN=1\r\nSMSPATTERN=500,500\r\n", app.Ini);
		Assert.Contains("EMAILREPEATPATTERN=1\r\nEMAILPATTERN=500,500\r\n", app.Ini);
	}
}
