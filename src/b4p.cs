/*
 * The partial class drives a list-based settings program. The constructor works out the program
 * directory, runs the setup steps and then starts a message loop on whichever form is shown.
 * Controls are looked up by name in htControls and cast to their concrete types, while settings
 * and captions live in string fields that the click handlers read and rewrite. Menu lists switch
 * views by bringing one list or panel to the front. Each handler traps its exceptions through
 * ShowError, which pauses running timers while it asks whether to continue.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using bControls;
using dzHW;
using FormLib;
using LEDs;
using Telnorel;
using Telnorel.EnhancedControls;

namespace Telnorel
{
	public partial class b4p
	{

		/// <summary>
		/// ShowError closes this form when the user declines to continue; CloseProgram closes every
		/// other form in htControls but not this one.
		/// </summary>
		public CEnhancedForm mainForm;
		/// <summary>
		/// Application.Run starts only if this is non-null after startup; CloseProgram sets it to
		/// null.
		/// </summary>
		public CEnhancedForm shownForm;
		public CEnhancedObject CEnhancedObject;

		public Color transColor = Color.Violet;
		public SolidBrush foreBrush = new SolidBrush(Color.Violet);
		public Hashtable htSubs = new Hashtable();
		/// <summary>
		/// Controls are registered here under their names. Handlers cast entries directly, so a
		/// missing or wrongly typed entry raises an exception, which is then reported by ShowError.
		/// </summary>
		public CHtControls htControls = new CHtControls();
		/// <summary>
		/// Every value must implement IStream, because CloseProgram casts each entry to IStream to
		/// close it.
		/// </summary>
		public Hashtable htStreams = new Hashtable();
		public ASCIIEncoding ae = new ASCIIEncoding();
		public CaseInsensitiveComparer caseNotCompare;
		public Comparer caseCompare;
		public CCompareNumbers numbersCompare;

		/// <summary>
		/// Once true, ShowError returns true without showing a dialog, so errors raised during
		/// shutdown do not prompt again.
		/// </summary>
		public bool quitFlag = false;
		public string sender = "";

		private Random rnd = new Random();
		private Other Other;
		private string[] localVars;

		public string dateFormat;
		public string timeFormat;
		public string b4pdir;

		/// <summary>
		/// Holds "true" or "false" as text; the constructor sets it once while resolving the
		/// program directory.
		/// </summary>
		public static string cPPC;
		/// <summary>
		/// This is the thread that ran the constructor, which is also the thread that runs the
		/// message loop.
		/// </summary>
		public Thread tdRunning;
		public Exception lastError;

		private string[] var__main_args;
		private CEnhancedForm __main_frmmain;
		private ArrayList __main_imagelist;
		private bList __main_listhaupt;
		private bListItem __main_listitem;
		private bList __main_listsprache;
		private bList __main_listphone;
		private bList __main_listsms;
		private bList __main_listemail;
		private bList __main_listadvance;
		private LEDs.LEDs __main_dzled1;
		private FormLib.FormLib __main_formlib;
		private dzHW.dzHW __main_dzhw1;
		private Hardware __main_hardware;

		/// <summary>
		/// These fields are typed object, but _globals fills each one with an empty string array.
		/// </summary>
		private object var__inidatei_smspattern;
		private object var__inidatei_emailpattern;
		private object var__inidatei_phonepattern;
		private object var__main_psprocesslist;
		private object var__main_spattern;

		/// <summary>
		/// Settings are kept as strings rather than numbers or booleans; for example, the phone
		/// active flag is "1" or "0" and is toggled as text by the phone list handler.
		/// </summary>
		private string var__inidatei_smsaktiv = "";
		private string var__inidatei_smsalternative = "";
		private string var__inidatei_phoneprofilesilent = "";
		private string var__inidatei_csappversion = "";
		private string var__inidatei_emailrepeatpattern = "";
		private string var__inidatei_emailanzarray = "";
		private string var__inidatei_smsprofilesilent = "";
		private string var__inidatei_smsprofilevibrate = "";
		private string var__inidatei_emailprofilenormal = "";
		private string var__inidatei_phoneprofilenormal = "";
		private string var__inidatei_vibratornr = "";
		private string var__inidatei_smsanzarray = "";
		private string var__inidatei_emailprofilesilent = "";
		private string var__inidatei_debug = "";
		private string var__inidatei_phoneanzarray = "";
		private string var__inidatei_smsprofilenormal = "";
		private string var__inidatei_firststart = "";
		private string var__inidatei_emailaktiv = "";
		private string var__inidatei_csappname = "";
		private string var__inidatei_emailprofilevibrate = "";
		private string var__inidatei_phoneaktiv = "";
		private string var__inidatei_phoneprofilevibrate = "";
		private string var__inidatei_smsrepeatpattern = "";

		private string var__main_cfontcolor2 = "";
		private string var__main_iprofileauswahl = "";
		private string var__main_pbprocessfind = "";
		private string var__main_spatterntextboxsave = "";
		/// <summary>
		/// Set to "true" whenever a setting is changed through a list click.
		/// </summary>
		private string var__main_baenderung = "";
		private string var__main_cbackcolor = "";
		private string var__main_control_rechts = "";
		private string var__main_ipatternauswahl = "";
		private string var__main_control_links = "";
		private string var__main_izahlenauswahl = "";
		private string var__main_szahlentextboxsave = "";
		private string var__main_cfontcolor1 = "";

		/// <summary>
		/// Captions stay empty until __lang_init assigns them.
		/// </summary>
		private string var__lang_firststart_text01 = "";
		private string var__lang_hauptmenu_text01 = "";
		private string var__lang_hauptmenu_text02 = "";
		private string var__lang_hauptmenu_text03 = "";
		private string var__lang_hauptmenu_text04 = "";
		private string var__lang_hauptmenu_text05 = "";
		private string var__lang_hauptmenu_text06 = "";
		private string var__lang_hauptmenu_text07 = "";
		private string var__lang_phonemenu_text01 = "";
		private string var__lang_phonemenu_text02 = "";
		private string var__lang_phonemenu_text03 = "";
		private string var__lang_phonemenu_text04 = "";
		private string var__lang_phonemenu_text05 = "";
		private string var__lang_smsmenu_text01 = "";
		private string var__lang_smsmenu_text02 = "";
		private string var__lang_smsmenu_text03 = "";
		private string var__lang_smsmenu_text04 = "";
		private string var__lang_smsmenu_text05 = "";
		private string var__lang_smsmenu_text06 = "";
		private string var__lang_smsmenu_text07 = "";
		private string var__lang_emailmenu_text01 = "";
		private string var__lang_emailmenu_text02 = "";
		private string var__lang_emailmenu_text03 = "";
		private string var__lang_emailmenu_text04 = "";
		private string var__lang_emailmenu_text05 = "";
		private string var__lang_emailmenu_text06 = "";
		private string var__lang_advancemenu_text01 = "";
		private string var__lang_advancemenu_text02 = "";
		private string var__lang_advancemenu_text03 = "";
		private string var__lang_advancemenu_text04 = "";
		private string var__lang_patterntestbuton_text01 = "";
		private string var__lang_allgbackbutton_text01 = "";
		private string var__lang_allgvibrorun_text01 = "";
		private string var__lang_allgvibrorun_text02 = "";
		private string var__lang_allgvibrorun_text03 = "";
		private string var__lang_allgvibrorun_text04 = "";
		private string var__lang_allgclose_text01 = "";
		private string var__lang_allgclose_text02 = "";
		private string var__lang_allgclose_text03 = "";
		private string var__lang_allgclose_text04 = "";
		private string var__lang_allgclose_text05 = "";
		private string var__lang_allgpattern_error01 = "";
		private string var__lang_allgpattern_error02 = "";
		private string var__lang_allgpattern_error03 = "";
		private string var__lang_allgpattern_error04 = "";
		private string var__lang_allgpattern_error05 = "";
		private string var__lang_phonepattern_text01 = "";
		private string var__lang_phonepattern_text02 = "";
		private string var__lang_phoneprofile_text01 = "";
		private string var__lang_phoneprofile_text02 = "";
		private string var__lang_phoneprofile_text03 = "";
		private string var__lang_phoneprofile_text04 = "";
		private string var__lang_phoneprofile_text05 = "";
		private string var__lang_smspattern_text01 = "";
		private string var__lang_smspattern_text02 = "";
		private string var__lang_smspatternrepeat_text01 = "";
		private string var__lang_smspatternrepeat_text02 = "";
		private string var__lang_smsprofile_text01 = "";
		private string var__lang_smsprofile_text02 = "";
		private string var__lang_smsprofile_text03 = "";
		private string var__lang_smsprofile_text04 = "";
		private string var__lang_smsprofile_text05 = "";
		private string var__lang_emailpattern_text01 = "";
		private string var__lang_emailpattern_text02 = "";
		private string var__lang_emailpatternrepeat_text01 = "";
		private string var__lang_emailpatternrepeat_text02 = "";
		private string var__lang_emailprofile_text01 = "";
		private string var__lang_emailprofile_text02 = "";
		private string var__lang_emailprofile_text03 = "";
		private string var__lang_emailprofile_text04 = "";
		private string var__lang_emailprofile_text05 = "";
		private string var__lang_advancevibrator_text01 = "";
		private string var__lang_advancevibrator_text02 = "";
		private string var__lang_advancesprache_text01 = "";

		//***********************

		private static void Main(String[] args) { new b4p(args); }

		/// <summary>
		/// The startup order matters. CEnhancedObject and Other are created first because both
		/// receive this instance, then the directory and platform flag are resolved, and then
		/// initialize, _globals and __main_app_start run in that order. Any exception from these
		/// steps lands in the single catch, which shows a message and returns, so Application.Run
		/// is never reached.
		/// </summary>
		public b4p(string[] args)
		{
			try
			{
				CEnhancedObject = new CEnhancedObject(this);
				this.Other = new Other(this);
				dateFormat = "MM/dd/yyyy";
				timeFormat = "HH:mm";

				tdRunning = Thread.CurrentThread;
				b4pdir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
				cPPC = "true";
				// The literal "file:\\" is six characters (file, colon, one backslash), so
				// Remove(0, 6) drops exactly that prefix; the other branch drops the
				// five-character "file:".
				if (b4pdir.StartsWith("file:\\"))
				{
					b4pdir = b4pdir.Remove(0, 6);  //Remove file:\\
					// cPPC can become "false" only in this branch, and only when the platform is
					// not WinCE; the "file:" branch leaves it "true".
					if (Environment.OSVersion.Platform != PlatformID.WinCE) { cPPC = "false"; }
				}
				else if (b4pdir.StartsWith("file:")) { b4pdir = b4pdir.Remove(0, 5); }  //Remove file: (Mono)

				var__main_args = args;
				autoScale = true;
				initialize();
				_globals();
				__main_app_start();
				// If __main_app_start left shownForm null, no message loop starts and the
				// constructor simply returns.
				if (shownForm != null) { Application.Run(shownForm); }
			}
			catch (Exception e) { MessageBox.Show("Error loading program.\n" + e.Message, "Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1); }
		}

		/// <summary>
		/// Controls that implement IEnhancedControl register the event themselves. Every other
		/// object, including plain framework controls, is handed to CEnhancedObject together with
		/// its name.
		/// </summary>
		void AddRuntimeEvent(string name, string eventName, string subName)
		{
			if (htControls[name] is IEnhancedControl)
			{
				((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
				return;
			}
			else
			{
				CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
			}
		}

		/// <summary>
		/// Compares strings with an empty string and "0" treated as the same value, in either
		/// order. For example, ("", "0") and ("0", "") return true, while ("", "1") returns false.
		/// All other pairs use ordinal equality, so "1" and "01" differ.
		/// </summary>
		public bool CompareEqual(string lSide, string rSide) //if compareequal true vewrgleich zwischen eine und keine datenz
		{
			if ((lSide == "" && rSide == "0") || (lSide == "0" && rSide == "")) { return true; }
			if (lSide != rSide) { return false; }
			return true;
		}
		/// <summary>
		/// One-sided variant: only an empty left side matches a "0" right side, so ("0", "")
		/// returns false. The phone handler calls it with "1" on the right, where it acts as plain
		/// equality and an empty setting counts as inactive.
		/// </summary>
		public bool LCompareEqual(string lSide, string rSide) //true vewrgleich zwischen eine und keine datenz
		{
			if ((lSide == "" && rSide == "0")) { return true; }
			if (lSide != rSide) { return false; }
			return true;
		}
		/// <summary>
		/// Mirror of LCompareEqual: ("0", "") returns true, while ("", "0") returns false.
		/// </summary>
		public bool RCompareEqual(string lSide, string rSide) //true vewrgleich zwischen eine und keine datenz
		{
			if ((lSide == "0" && rSide == "")) { return true; }
			if (lSide != rSide) { return false; }
			return true;
		}

		/// <summary>
		/// Returns true when the program is quitting and false when the caller may carry on. The
		/// cursor is reset first so that a wait cursor left by the failing sub does not stay over
		/// the dialog.
		/// </summary>
		public bool ShowError(Exception ex, string subName)
		{
			Cursor.Current = Cursors.Default;
			if (quitFlag) { return true; }

			// Only timers that were enabled are collected, so answering Yes restores exactly the
			// earlier timer state. Pausing them stops ticks from running more code while the
			// dialog is open.
			ArrayList pausedTimers = new ArrayList();
			foreach (DictionaryEntry item in htControls)
			{
				object obj = item.Value;
				if (obj is System.Windows.Forms.Timer && ((System.Windows.Forms.Timer)obj).Enabled)
				{
					((System.Windows.Forms.Timer)obj).Enabled = false;
					pausedTimers.Add(obj);
				}
			}
			if (MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" +
				ex.Message + "\r\nContinue?", "Basic4ppc", MessageBoxButtons.YesNo,
				MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1) == DialogResult.No)
			{
				// quitFlag is set before mainForm is closed, so any error raised during the close
				// returns true at once instead of opening another dialog.
				quitFlag = true;
				if (mainForm != null) { mainForm.Close(); }
				return true;
			}
			else
			{
				foreach (System.Windows.Forms.Timer tmr in pausedTimers) { tmr.Enabled = true; }
				return false;
			}
		}

		/// <summary>
		/// quitFlag is set first so that ShowError stays silent for errors raised during teardown.
		/// </summary>
		public void CloseProgram()
		{
			quitFlag = true;
			shownForm = null;
			if (CEnhancedObject.htShemotAzamim != null) { CEnhancedObject.htShemotAzamim.Clear(); }
			// Streams are closed and their table emptied before controls are disposed.
			foreach (DictionaryEntry item in htStreams) { ((IStream)item.Value).Close(); }
			htStreams.Clear();
			foreach (DictionaryEntry item in htControls)
			{
				object obj = item.Value;
				// Forms other than mainForm are closed and timers are stopped. Any IDisposable
				// entry is then disposed, and failures are swallowed so that one control cannot
				// stop the rest.
				if (obj is CEnhancedForm && obj != mainForm) { ((CEnhancedForm)obj).Close(); }
				else if (obj is System.Windows.Forms.Timer) { ((System.Windows.Forms.Timer)obj).Enabled = false; }
				try { if (obj != null && obj is IDisposable) { ((IDisposable)obj).Dispose(); } }
				catch { }
			}
			// The table is cleared after the loop rather than inside it, which keeps the
			// enumeration valid; GC.Collect then asks for the released objects to be collected.
			htControls.Clear();
			GC.Collect();

			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Sets the default values; the constructor runs this after initialize and before
		/// __main_app_start. Like every sub here, it returns an empty string.
		/// </summary>
		private string _globals()
		{
			var__inidatei_csappname = "Vibro";
			var__inidatei_csappversion = "V 1.5";
			var__inidatei_smspattern = new string[0];
			var__inidatei_emailpattern = new string[0];
			var__inidatei_phonepattern = new string[0];
			var__main_psprocesslist = new string[0];
			var__main_spattern = new string[0];
			// Colours are stored as decimal integer strings, not as Color values.
			var__main_cbackcolor = "-16777216";
			var__main_cfontcolor1 = "-1";
			var__main_cfontcolor2 = "-16777216";
			return "";
		}

		/// <summary>
		/// Assigns every caption field. Any exception goes to ShowError with the sub name, and the
		/// method returns "" either way.
		/// </summary>
		private string __lang_init()
		{
			try
			{
				var__lang_firststart_text01 = "Vibro deaktiviert die WinMo eigene Vibrationsbenachrichtigung. Nach beenden von Vibro bleibt diese deaktiviert! Dies gilt für Anrufe, SMS und E-Mail";
				var__lang_hauptmenu_text01 = "Hauptmenue";
				var__lang_hauptmenu_text02 = "Telefon";
				var__lang_hauptmenu_text03 = "SMS";
				var__lang_hauptmenu_text04 = "E-Mail";
				var__lang_hauptmenu_text05 = "Erweitert";
				var__lang_hauptmenu_text06 = "Ueber";
				var__lang_hauptmenu_text07 = "Beenden";
				var__lang_phonemenu_text01 = "Telefon";
				var__lang_phonemenu_text02 = "Aktiv";
				var__lang_phonemenu_text03 = "Vibrationsmuster";
				var__lang_phonemenu_text04 = "Profile";
				var__lang_phonemenu_text05 = "Zurueck";
				var__lang_smsmenu_text01 = "SMS";
				var__lang_smsmenu_text02 = "Aktiv";
				var__lang_smsmenu_text03 = "Altern. Benachrichtigung";
				var__lang_smsmenu_text04 = "Vibrationsmuster";
				var__lang_smsmenu_text05 = "Muster wiederholung";
				var__lang_smsmenu_text06 = "Profile";
				var__lang_smsmenu_text07 = "Zurueck";
				var__lang_emailmenu_text01 = "E-Mail";
				var__lang_emailmenu_text02 = "Aktiv";
				var__lang_emailmenu_text03 = "Vibrationsmuster";
				var__lang_emailmenu_text04 = "Muster wiederholung";
				var__lang_emailmenu_text05 = "Profile";
				var__lang_emailmenu_text06 = "Zurueck";
				var__lang_advancemenu_text01 = "Erweitert";
				var__lang_advancemenu_text02 = "Vibratornummer";
				var__lang_advancemenu_text03 = "Sprache";
				var__lang_advancemenu_text04 = "Zurueck";
				var__lang_patterntestbuton_text01 = "Test";
				var__lang_allgbackbutton_text01 = "Zurueck";
				var__lang_allgvibrorun_text01 = "Vibro.exe geladen";
				var__lang_allgvibrorun_text02 = "Vibro.exe nicht geladen";
				var__lang_allgvibrorun_text03 = "Vibro.exe starten?";
				var__lang_allgvibrorun_text04 = "Vibro.exe stoppen?";
				var__lang_allgclose_text01 = "Es wurden Aenderungen gemacht! Speichern ?";
				var__lang_allgclose_text02 = "Fehler beim beenden von VIBRO.EXE.";
				var__lang_allgclose_text03 = "Fehler beim neustarten von VIBRO.EXE.";
				var__lang_allgclose_text04 = "Vibro.exe ist nicht aktiv! Wollen sie Vibro.exe jetzt starten ?";
				var__lang_allgclose_text05 = "Fehler beim starten von VIBRO.EXE.";
				var__lang_allgpattern_error01 = "Zu wenige Zahlen (Min 2).";
				var__lang_allgpattern_error02 = "Anzahl Zahlen ungerade.";
				var__lang_allgpattern_error03 = "An stelle";
				var__lang_allgpattern_error04 = "ist keine Zahl.";
				var__lang_allgpattern_error05 = "Zu wenige Zahlen (Min 2).";
				var__lang_phonepattern_text01 = "Telefon";
				var__lang_phonepattern_text02 = "Bitte hier das Vibrationsmuster eingeben.";
				var__lang_phoneprofile_text01 = "Telefon";
				var__lang_phoneprofile_text02 = "Bitte die aktiven Profile auswaehlen, in denen Vibro aktiv ist.";
				var__lang_phoneprofile_text03 = "Normal";
				var__lang_phoneprofile_text04 = "Lautlos";
				var__lang_phoneprofile_text05 = "Vibration";
				var__lang_smspattern_text01 = "SMS";
				var__lang_smspattern_text02 = "Bitte hier das Vibrationsmuster eingeben.";
				var__lang_smspatternrepeat_text01 = "SMS";
				var__lang_smspatternrepeat_text02 = "Wie oft soll das Muster wiederholt werden.";
				var__lang_smsprofile_text01 = "SMS";
				var__lang_smsprofile_text02 = "Bitte die aktiven Profile auswaehlen, in denen Vibro aktiv ist.";
				var__lang_smsprofile_text03 = "Normal";
				var__lang_smsprofile_text04 = "Lautlos";
				var__lang_smsprofile_text05 = "Vibration";
				var__lang_emailpattern_text01 = "E-Mail";
				var__lang_emailpattern_text02 = "Bitte hier das Vibrationsmuster eingeben.";
				var__lang_emailpatternrepeat_text01 = "E-Mail";
				var__lang_emailpatternrepeat_text02 = "Wie oft soll das Muster wiederholt werden.";
				var__lang_emailprofile_text01 = "E-Mail";
				var__lang_emailprofile_text02 = "Bitte die aktiven Profile auswaehlen, in denen Vibro aktiv ist.";
				var__lang_emailprofile_text03 = "Normal";
				var__lang_emailprofile_text04 = "Lautlos";
				var__lang_emailprofile_text05 = "Vibration";
				var__lang_advancevibrator_text01 = "Vibratornummer";
				var__lang_advancevibrator_text02 = "Auswahl des Vibrator.";
				var__lang_advancesprache_text01 = "Sprachaenderung erst nach Neustart aktiv.";
			}
			catch (Exception ex) { ShowError(ex, "__lang_init"); }
			return "";
		}

		/// <summary>
		/// Handles a click on the phone list. The clicked index is turned into text and matched
		/// against "1" to "4", so any other index, including 0, does nothing.
		/// </summary>
		private string __main_listphone_click()
		{
			try
			{
				switch (__main_listphone.LastClickedIndex.ToString(cul))
				{
					case "1":
						{
							int imageIndex;
							// Toggle: "1" becomes "0" and selects image 1, while anything else,
							// including an empty string, becomes "1" and selects image 2.
							if (LCompareEqual(var__inidatei_phoneaktiv, "1"))
							{
								var__inidatei_phoneaktiv = "0";
								imageIndex = 1;
							}
							else
							{
								var__inidatei_phoneaktiv = "1";
								imageIndex = 2;
							}
							// Marks that a setting has changed.
							var__main_baenderung = "true";
							// The clicked row's item is loaded into the shared __main_listitem so
							// its picture can be replaced. The item's image size is then set from
							// the new bitmap.
							__main_listitem.Value = (_pictureListItem)__main_listphone.GetItem((int)__main_listphone.LastClickedIndex);
							Bitmap image = (Bitmap)__main_imagelist[imageIndex];
							__main_listitem.SetImageFromExisting(image);
							__main_listitem.ImageHeight = image.Height;
							__main_listitem.ImageWidth = image.Width;
							break;
						}
					case "2":
						((CEnhancedLabel)htControls["__main_patternname"]).Text = var__lang_phonepattern_text01;
						((CEnhancedLabel)htControls["__main_patternbeschreibung"]).Text = var__lang_phonepattern_text02;
						// This selector is set before __main_pattern_update runs, so the update
						// sees the phone choice. The shared pattern panel is brought to the front
						// only after it has been filled.
						var__main_ipatternauswahl = "1";
						__main_pattern_update();
						((CEnhancedPanel)htControls["__main_pattern"]).BringToFront();
						break;
					case "3":
						((CEnhancedLabel)htControls["__main_profilename"]).Text = var__lang_phoneprofile_text01;
						((CEnhancedLabel)htControls["__main_profilebeschreibung"]).Text = var__lang_phoneprofile_text02;
						((CEnhancedImageButton)htControls["__main_profile1"]).Text = var__lang_phoneprofile_text03;
						((CEnhancedImageButton)htControls["__main_profile2"]).Text = var__lang_phoneprofile_text04;
						((CEnhancedImageButton)htControls["__main_profile3"]).Text = var__lang_phoneprofile_text05;
						// Same order as the pattern case: set the selector, refresh the profile
						// panel, then raise it.
						var__main_iprofileauswahl = "1";
						__main_profile_update();
						((CEnhancedPanel)htControls["__main_profile"]).BringToFront();
						break;
					case "4":
						// Goes back by raising the main list above the other lists and panels.
						__main_listhaupt.BringToFront();
						break;
				}
			}
			catch (Exception ex) { ShowError(ex, "__main_listphone_click"); }
			return "";
		}

		/// <summary>
		/// Dispatches clicks on the advanced list: 1 opens the numbers panel, 2 refreshes and shows
		/// the language list, and 3 goes back. Any other index does nothing.
		/// </summary>
		private string __main_listadvance_click()
		{
			try
			{
				switch (__main_listadvance.LastClickedIndex.ToString(cul))
				{
					case "1":
						((CEnhancedLabel)htControls["__main_zahlenname"]).Text = var__lang_advancevibrator_text01;
						((CEnhancedLabel)htControls["__main_zahlenbeschreibung"]).Text = var__lang_advancevibrator_text02;
						// The selector is set before __main_zahlen_update so the shared numbers
						// panel is filled for this entry before it is raised.
						var__main_izahlenauswahl = "1";
						__main_zahlen_update();
						((CEnhancedPanel)htControls["__main_zahlen"]).BringToFront();
						break;
					case "2":
						// The language list is refreshed before it is brought to the front, so it
						// shows current values when it appears.
						__main_sprache_update();
						__main_listsprache.BringToFront();
						break;
					case "3":
						__main_listhaupt.BringToFront();
						break;
				}
			}
			catch (Exception ex) { ShowError(ex, "__main_listadvance_click"); }
			return "";
		}
	}
}
