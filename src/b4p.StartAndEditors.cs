namespace Telnorel
{

	public partial class b4p
	{
		/// <summary>
		/// Builds the startup state. It reads the ini and language data, creates the helper objects
		/// and the six lists, and checks the runtime major version. It then builds the surface and
		/// shows either the language list or the main list. Each object is stored in htControls
		/// under its name and in CEnhancedObject.htShemotAzamim keyed by the object itself, so
		/// name-to-object and object-to-name entries stay paired. It always returns an empty
		/// string; an exception goes to ShowError with the method name and also yields "".
		/// </summary>
		private string __main_app_start()
		{
			string varMajorVersion = "";
			System.Collections.ArrayList varColl;
			string varListKey;

			// All steps share one try block, so an exception in any constructor skips every later
			// step, including showing the form.
			try { 
				

				// Ini values are loaded before anything else; var__inidatei_firststart, tested at
				// the end, comes from them.
				__inidatei_iniread();
				__lang_readfile();
				// If an object was registered under this name before, its reverse entry is removed
				// from htShemotAzamim first, so the old object does not keep the name after the
				// slot is reused. The same remove-create-register steps repeat for each object
				// below.
				if ((object)htControls["__main_dzled1"] != null){
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_dzled1"]);
				}
				__main_dzled1 = new LEDs.LEDs();
				htControls["__main_dzled1"] = __main_dzled1;
				CEnhancedObject.htShemotAzamim[__main_dzled1] = "__main_dzled1";
				if ((object)htControls["__main_hardware"] != null){
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_hardware"]);
				}
				__main_hardware = new System.Hardware();
				htControls["__main_hardware"] = __main_hardware;
				CEnhancedObject.htShemotAzamim[__main_hardware] = "__main_hardware";
				if ((object)htControls["__main_dzhw1"] != null){
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_dzhw1"]);
				}
				__main_dzhw1 = new dzHW.dzHW();
				htControls["__main_dzhw1"] = __main_dzhw1;
				CEnhancedObject.htShemotAzamim[__main_dzhw1] = "__main_dzhw1";
				// Only the first character of NetVersion is taken as the major version, so
				// "2.0.7045" gives "2" and "1.1.4322" gives "1".
				varMajorVersion = Other.SubString(__main_hardware.NetVersion, 0, 1);
				// A numeric first character below 2 shows the current version and exits. A
				// non-numeric one shows a read error and exits. In both cases the method returns
				// before any list is built, closing the main form when it exists and otherwise
				// calling CloseProgram.
				if (Other.IsNumber(varMajorVersion).ToLower(cul) == "true"){
					// The empty-string guard yields 0, which would also count as below 2.
					if ((varMajorVersion == "" ? 0 : double.Parse(varMajorVersion, cul)) < 2){
						System.Windows.Forms.MessageBox.Show("Wrong .Net-Framework Current: " + __main_hardware.NetVersion, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
						if ((object)mainForm != null){
							mainForm.Close();
						}
						else{
							CloseProgram();
						}
						return "";
					}
				}
				else{
					System.Windows.Forms.MessageBox.Show("Error reading .Net-Framework Version", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
					if ((object)mainForm != null){
						mainForm.Close();
					}
					else{
						CloseProgram();
					}
					return "";
				}
				if ((object)htControls["__main_formlib"] != null){
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_formlib"]);
				}
				// FormLib is given the main form, resolved through GetControlStringOrRef, together
				// with this instance.
				__main_formlib = new FormLib.FormLib((System.Windows.Forms.Form)CEnhancedObject.GetControlStringOrRef("main", "frmMain"), this);
				htControls["__main_formlib"] = __main_formlib;
				CEnhancedObject.htShemotAzamim[__main_formlib] = "__main_formlib";
				if ((object)htControls["__main_listhaupt"] != null){
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_listhaupt"]);
				}
				// Each list starts at 0,0 and spans the screen width, and the screen height less
				// 52*scaleY. Each size is divided by fixX or fixY, truncated to int and multiplied
				// back. With fixX, fixY and scaleY all 1 on a 240x320 screen, this gives 240 by
				// 268. All six lists share these bounds, so the one visible is whichever was last
				// brought to front.
				__main_listhaupt = new bControls.bList((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "frmMain"), (int)((double)(0 * fixX)), (int)((double)(0 * fixY)), (int)((double)((int)((double)((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX)) * fixX))), (int)((double)((int)((double)(((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - (52 * scaleY)) / fixY)) * fixY))));
				htControls["__main_listhaupt"] = __main_listhaupt;
				CEnhancedObject.htShemotAzamim[__main_listhaupt] = "__main_listhaupt";
				// Clicks from this and the other lists go to the common
				// CEnhancedObject.MetapelEruim handler rather than to a method per list.
				__main_listhaupt.Click += new System.EventHandler(CEnhancedObject.MetapelEruim);
				if ((object)htControls["__main_listphone"] != null){
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_listphone"]);
				}
				__main_listphone = new bControls.bList((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "frmMain"), (int)((double)(0 * fixX)), (int)((double)(0 * fixY)), (int)((double)((int)((double)((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX)) * fixX))), (int)((double)((int)((double)(((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - (52 * scaleY)) / fixY)) * fixY))));
				htControls["__main_listphone"] = __main_listphone;
				CEnhancedObject.htShemotAzamim[__main_listphone] = "__main_listphone";
				__main_listphone.Click += new System.EventHandler(CEnhancedObject.MetapelEruim);
				if ((object)htControls["__main_listsms"] != null){
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_listsms"]);
				}
				__main_listsms = new bControls.bList((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "frmMain"), (int)((double)(0 * fixX)), (int)((double)(0 * fixY)), (int)((double)((int)((double)((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX)) * fixX))), (int)((double)((int)((double)(((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - (52 * scaleY)) / fixY)) * fixY))));
				htControls["__main_listsms"] = __main_listsms;
				CEnhancedObject.htShemotAzamim[__main_listsms] = "__main_listsms";
				__main_listsms.Click += new System.EventHandler(CEnhancedObject.MetapelEruim);
				if ((object)htControls["__main_listemail"] != null){
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_listemail"]);
				}
				__main_listemail = new bControls.bList((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "frmMain"), (int)((double)(0 * fixX)), (int)((double)(0 * fixY)), (int)((double)((int)((double)((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX)) * fixX))), (int)((double)((int)((double)(((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - (52 * scaleY)) / fixY)) * fixY))));
				htControls["__main_listemail"] = __main_listemail;
				CEnhancedObject.htShemotAzamim[__main_listemail] = "__main_listemail";
				__main_listemail.Click += new System.EventHandler(CEnhancedObject.MetapelEruim);
				if ((object)htControls["__main_listadvance"] != null){
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_listadvance"]);
				}
				__main_listadvance = new bControls.bList((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "frmMain"), (int)((double)(0 * fixX)), (int)((double)(0 * fixY)), (int)((double)((int)((double)((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX)) * fixX))), (int)((double)((int)((double)(((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - (52 * scaleY)) / fixY)) * fixY))));
				htControls["__main_listadvance"] = __main_listadvance;
				CEnhancedObject.htShemotAzamim[__main_listadvance] = "__main_listadvance";
				__main_listadvance.Click += new System.EventHandler(CEnhancedObject.MetapelEruim);
				if ((object)htControls["__main_listsprache"] != null){
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_listsprache"]);
				}
				__main_listsprache = new bControls.bList((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "frmMain"), (int)((double)(0 * fixX)), (int)((double)(0 * fixY)), (int)((double)((int)((double)((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX)) * fixX))), (int)((double)((int)((double)(((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - (52 * scaleY)) / fixY)) * fixY))));
				htControls["__main_listsprache"] = __main_listsprache;
				CEnhancedObject.htShemotAzamim[__main_listsprache] = "__main_listsprache";
				__main_listsprache.Click += new System.EventHandler(CEnhancedObject.MetapelEruim);
				if ((object)htControls["__main_listitem"] != null){
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_listitem"]);
				}
				// A single bListItem is shared as a wrapper: click handlers load a list entry into
				// its Value and then change that entry's image through it.
				__main_listitem = new bControls.bListItem();
				htControls["__main_listitem"] = __main_listitem;
				CEnhancedObject.htShemotAzamim[__main_listitem] = "__main_listitem";

				// An empty ArrayList is stored under "_" plus the fixed-up, lower-cased DirListe
				// name for the main form. Removing the key first lets Add succeed when the key is
				// already present.
				varColl = new System.Collections.ArrayList();
				varListKey = "_" + Telnorel.Other.FixRuntimeControlName("DirListe", "main").ToLower(cul);
				htControls.Remove(varListKey);
				htControls.Add(varListKey, varColl);
				__main_createoberflaeche();
				// The change flag starts as "false" once the surface is built; the edit handlers
				// below set it to "true".
				var__main_baenderung = "false";
				__main_frmmain.show();
				// On a first start the language list is filled and put on top; otherwise the main
				// list is.
				if (LCompareEqual(var__inidatei_firststart,"1")){
					__main_sprache_update();
					__main_listsprache.BringToFront();
				}
				else{
					__main_listhaupt.BringToFront();
				}
				return "";
			} catch (System.Exception e){ ShowError(e, "__main_app_start"); return "";}
		}

		/// <summary>
		/// Loads the numeric editor textbox from the ini value picked by var__main_izahlenauswahl:
		/// "1" gives the vibrator number, "2" the SMS repeat pattern and "3" the e-mail repeat
		/// pattern. The loaded value is also copied into var__main_szahlentextboxsave. Callers set
		/// the selector before calling, as __main_listemail_click does with "3".
		/// </summary>
		private string __main_zahlen_update()
		{

			try { 
				
				bool varCheckDone = false;

				string varSwitchValue = var__main_izahlenauswahl;

				// The while/if chain acts as a switch. It breaks once a branch has run or the
				// value is non-empty, so an unmatched value such as "4" leaves the textbox
				// unchanged. An empty value becomes "0" and breaks on the next pass.
				while (true){
						if (varSwitchValue==("1")){
					((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_zahlentextbox"]).Text = var__inidatei_vibratornr;
					var__main_szahlentextboxsave = var__inidatei_vibratornr;
					varCheckDone = true;
				}
				else if (varSwitchValue==("2")){
					((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_zahlentextbox"]).Text = var__inidatei_smsrepeatpattern;
					var__main_szahlentextboxsave = var__inidatei_smsrepeatpattern;
					varCheckDone = true;
				}
				else if (varSwitchValue==("3")){
					((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_zahlentextbox"]).Text = var__inidatei_emailrepeatpattern;
					var__main_szahlentextboxsave = var__inidatei_emailrepeatpattern;
					varCheckDone = true;
				}
					if (varCheckDone || (varSwitchValue!="")){
						break;
					}
					varSwitchValue = "0";
					}
				return "";
			} catch (System.Exception e){ ShowError(e, "__main_zahlen_update"); return "";}
		}

		/// <summary>
		/// Handles a click on the e-mail settings list by switching on LastClickedIndex as text.
		/// Entry 1 toggles the e-mail active flag, entries 2 to 4 open the pattern, repeat and
		/// profile editors for e-mail, and entry 5 returns to the main list. Other indexes do
		/// nothing.
		/// </summary>
		private string __main_listemail_click()
		{
			bool varCheckDone;
			string varSwitchValue;

			try { 
				
				varCheckDone = false;

				varSwitchValue = __main_listemail.LastClickedIndex.ToString(cul);

				while (true){
						if (varSwitchValue==("1")){
					// The toggle flips var__inidatei_emailaktiv between "1" and "0", marks a
					// change and swaps the clicked entry's image: image 1 of __main_imagelist when
					// switched off, image 2 when switched on. The entry is fetched into the shared
					// __main_listitem first, because the image and its size are set through that
					// wrapper.
					if (LCompareEqual(var__inidatei_emailaktiv,"1")){
						var__inidatei_emailaktiv = "0";
						var__main_baenderung = "true";
						__main_listitem.Value = (bControls._pictureListItem)__main_listemail.GetItem((int)__main_listemail.LastClickedIndex);
						__main_listitem.SetImageFromExisting((System.Drawing.Image)__main_imagelist[1]);
						// Height and width are read from the same bitmap, so the entry is sized to
						// the image it now shows.
						__main_listitem.ImageHeight = (int)((System.Drawing.Bitmap)__main_imagelist[1]).Height;
						__main_listitem.ImageWidth = (int)((System.Drawing.Bitmap)__main_imagelist[1]).Width;
					}
					else{
						var__inidatei_emailaktiv = "1";
						var__main_baenderung = "true";
						__main_listitem.Value = (bControls._pictureListItem)__main_listemail.GetItem((int)__main_listemail.LastClickedIndex);
						__main_listitem.SetImageFromExisting((System.Drawing.Image)__main_imagelist[2]);
						__main_listitem.ImageHeight = (int)((System.Drawing.Bitmap)__main_imagelist[2]).Height;
						__main_listitem.ImageWidth = (int)((System.Drawing.Bitmap)__main_imagelist[2]).Width;
					}
					varCheckDone = true;
				}
				else if (varSwitchValue==("2")){
					((Telnorel.EnhancedControls.CEnhancedLabel)htControls["__main_patternname"]).Text = var__lang_emailpattern_text01;
					((Telnorel.EnhancedControls.CEnhancedLabel)htControls["__main_patternbeschreibung"]).Text = var__lang_emailpattern_text02;
					// The selector is set to "3" before the update call, because
					// __main_pattern_update reads it to choose the e-mail pattern. The panel comes
					// forward only after its textbox is filled.
					var__main_ipatternauswahl = "3";
					__main_pattern_update();
					((Telnorel.EnhancedControls.CEnhancedPanel)htControls["__main_pattern"]).BringToFront();
					varCheckDone = true;
				}
				else if (varSwitchValue==("3")){
					((Telnorel.EnhancedControls.CEnhancedLabel)htControls["__main_zahlenname"]).Text = var__lang_emailpatternrepeat_text01;
					((Telnorel.EnhancedControls.CEnhancedLabel)htControls["__main_zahlenbeschreibung"]).Text = var__lang_emailpatternrepeat_text02;
					// The repeat editor uses the same order: "3" makes __main_zahlen_update load
					// the e-mail repeat pattern.
					var__main_izahlenauswahl = "3";
					__main_zahlen_update();
					((Telnorel.EnhancedControls.CEnhancedPanel)htControls["__main_zahlen"]).BringToFront();
					varCheckDone = true;
				}
				else if (varSwitchValue==("4")){
					((Telnorel.EnhancedControls.CEnhancedLabel)htControls["__main_profilename"]).Text = var__lang_emailprofile_text01;
					((Telnorel.EnhancedControls.CEnhancedLabel)htControls["__main_profilebeschreibung"]).Text = var__lang_emailprofile_text02;
					((Telnorel.EnhancedControls.CEnhancedImageButton)htControls["__main_profile1"]).Text = var__lang_emailprofile_text03;
					((Telnorel.EnhancedControls.CEnhancedImageButton)htControls["__main_profile2"]).Text = var__lang_emailprofile_text04;
					((Telnorel.EnhancedControls.CEnhancedImageButton)htControls["__main_profile3"]).Text = var__lang_emailprofile_text05;
					// "3" tells __main_profile_update and profile button handlers such as
					// __main_profile3_click that the e-mail settings are being edited.
					var__main_iprofileauswahl = "3";
					__main_profile_update();
					((Telnorel.EnhancedControls.CEnhancedPanel)htControls["__main_profile"]).BringToFront();
					varCheckDone = true;
				}
				else if (varSwitchValue==("5")){
					__main_listhaupt.BringToFront();
					varCheckDone = true;
				}
					if (varCheckDone || (varSwitchValue!="")){
						break;
					}
					varSwitchValue = "0";
					}
				return "";
			} catch (System.Exception e){ ShowError(e, "__main_listemail_click"); return "";}
		}

		/// <summary>
		/// Toggles the vibrate profile flag of the channel that var__main_iprofileauswahl selects:
		/// "1" is phone, "2" is SMS and "3" is e-mail. The button image follows the new state,
		/// using image 3 of __main_imagelist for "0" and image 4 for "1", and each toggle sets the
		/// change flag. With any other selector nothing changes.
		/// </summary>
		private string __main_profile3_click()
		{

			try { 
				
				bool varCheckDone = false;

				string varSwitchValue = var__main_iprofileauswahl;

				while (true){
						if (varSwitchValue==("1")){
					// Any value that LCompareEqual does not match to "1" is treated as off and
					// becomes "1".
					if (LCompareEqual(var__inidatei_phoneprofilevibrate,"1")){
						var__inidatei_phoneprofilevibrate = "0";
						var__main_baenderung = "true";
						((Telnorel.EnhancedControls.CEnhancedImageButton)htControls["__main_profile3"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[3]);
					}
					else{
						var__inidatei_phoneprofilevibrate = "1";
						var__main_baenderung = "true";
						((Telnorel.EnhancedControls.CEnhancedImageButton)htControls["__main_profile3"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[4]);
					}
					varCheckDone = true;
				}
				else if (varSwitchValue==("2")){
					if (LCompareEqual(var__inidatei_smsprofilevibrate,"1")){
						var__inidatei_smsprofilevibrate = "0";
						var__main_baenderung = "true";
						((Telnorel.EnhancedControls.CEnhancedImageButton)htControls["__main_profile3"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[3]);
					}
					else{
						var__inidatei_smsprofilevibrate = "1";
						var__main_baenderung = "true";
						((Telnorel.EnhancedControls.CEnhancedImageButton)htControls["__main_profile3"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[4]);
					}
					varCheckDone = true;
				}
				else if (varSwitchValue==("3")){
					if (LCompareEqual(var__inidatei_emailprofilevibrate,"1")){
						var__inidatei_emailprofilevibrate = "0";
						var__main_baenderung = "true";
						((Telnorel.EnhancedControls.CEnhancedImageButton)htControls["__main_profile3"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[3]);
					}
					else{
						var__inidatei_emailprofilevibrate = "1";
						var__main_baenderung = "true";
						((Telnorel.EnhancedControls.CEnhancedImageButton)htControls["__main_profile3"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[4]);
					}
					varCheckDone = true;
				}
					if (varCheckDone || (varSwitchValue!="")){
						break;
					}
					varSwitchValue = "0";
					}
				return "";
			} catch (System.Exception e){ ShowError(e, "__main_profile3_click"); return "";}
		}

		/// <summary>
		/// Leaves the pattern editor. It validates the comma-separated text and saves only if no
		/// check fails. Saving stores the text in the ini pattern field picked by
		/// var__main_ipatternauswahl, updates that field's element count and returns to the
		/// matching list. On any failure the editor stays up with focus in the textbox.
		/// </summary>
		private string __main_patternbuttonzurueck_click()
		{
			string var__return = "";
			string varIndex = "";
			double varCounter;
			double varLastIndex;
			bool varCheckDone;
			string varSwitchValue;

			try { 
				
				// The change flag is set whenever the text differs from what __main_pattern_update
				// loaded, even if validation then fails.
				if (!LCompareEqual(var__main_spatterntextboxsave, ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_patterntextbox"]).Text)){
					var__main_baenderung = "true";
				}
				// var__return serves as an error flag: "false" means no check has failed, and each
				// failed check sets it to "true". Every check runs, so one input can produce
				// several messages.
				var__return = "false";
				if (((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_patterntextbox"]).Text!=""){
					var__main_spattern = ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_patterntextbox"]).Text.Split(",".ToCharArray());
					// A pattern needs at least two entries and an even count. "100,200,300" splits
					// into 3 entries, which passes the first check but fails the second because 3
					// % 2 is 1; "100" fails both.
					if ((var__main_spattern==null?0:((System.Array)var__main_spattern).GetLength(0)) < 2){
						((int)System.Windows.Forms.MessageBox.Show((string)(var__lang_allgpattern_error01), (string)("VibroCFG"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
						var__return = "true";
						((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_patterntextbox"]).Focus();
					}
					if (((var__main_spattern==null?0:((System.Array)var__main_spattern).GetLength(0)) % 2).ToString(cul) != "0"){
						((int)System.Windows.Forms.MessageBox.Show((string)(var__lang_allgpattern_error02), (string)("VibroCFG"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
						var__return = "true";
						((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_patterntextbox"]).Focus();
					}

					varIndex = "0";
					// varCounter drives the loop from 0 to length-1, while varIndex holds the same
					// position as text for indexing. A non-numeric entry is reported by its
					// position counted from 1, so for "100,x" the message names entry 2.
					for (varCounter=double.Parse(varIndex,cul), varLastIndex=((var__main_spattern==null?0:((System.Array)var__main_spattern).GetLength(0)) - (double)(1)); varCounter<=varLastIndex; varCounter++) {
						if (Other.IsNumber(((var__main_spattern==null?(string[])null:(string[])var__main_spattern)[(int)(varIndex==""?0:double.Parse(varIndex,cul))]))=="false"){
							((int)System.Windows.Forms.MessageBox.Show((string)((string)(var__lang_allgpattern_error03) + (string)((string)(" ") + (string)((string)(((double)((varIndex==""?0:double.Parse(varIndex,cul)) + (double)(1))).ToString(cul)) + (string)((string)(" ") + (string)(var__lang_allgpattern_error04))))), (string)("VibroCFG"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
							var__return = "true";
							((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_patterntextbox"]).Focus();
						}
						varIndex = ((varIndex==""?0:double.Parse(varIndex,cul)) + 1).ToString(cul);
					}
				}
				else{
					((int)System.Windows.Forms.MessageBox.Show((string)(var__lang_allgpattern_error05), (string)("VibroCFG"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
					var__return = "true";
				}
				if (LCompareEqual(var__return,"false")){
					varCheckDone = false;

					varSwitchValue = var__main_ipatternauswahl;

					while (true){
							if (varSwitchValue==("1")){
						// The text is split again rather than reusing var__main_spattern. The
						// count is kept as a string, for example "4" for "100,200,100,200".
						var__inidatei_phonepattern = ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_patterntextbox"]).Text.Split(",".ToCharArray());
						var__inidatei_phoneanzarray = ((var__inidatei_phonepattern==null?0:((System.Array)var__inidatei_phonepattern).GetLength(0))).ToString(cul);
						__main_listphone.BringToFront();
						varCheckDone = true;
					}
					else if (varSwitchValue==("2")){
						var__inidatei_smspattern = ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_patterntextbox"]).Text.Split(",".ToCharArray());
						var__inidatei_smsanzarray = ((var__inidatei_smspattern==null?0:((System.Array)var__inidatei_smspattern).GetLength(0))).ToString(cul);
						__main_listsms.BringToFront();
						varCheckDone = true;
					}
					else if (varSwitchValue==("3")){
						var__inidatei_emailpattern = ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_patterntextbox"]).Text.Split(",".ToCharArray());
						var__inidatei_emailanzarray = ((var__inidatei_emailpattern==null?0:((System.Array)var__inidatei_emailpattern).GetLength(0))).ToString(cul);
						__main_listemail.BringToFront();
						varCheckDone = true;
					}
						if (varCheckDone || (varSwitchValue!="")){
							break;
						}
						varSwitchValue = "0";
						}
					// The selector is reset only after a successful save. After a failure it keeps
					// its value, so the next try saves to the same channel.
					var__main_ipatternauswahl = "0";
				}
				return "";
			} catch (System.Exception e){ ShowError(e, "__main_patternbuttonzurueck_click"); return "";}
		}

		/// <summary>
		/// Fills the pattern textbox from the ini array picked by var__main_ipatternauswahl ("1"
		/// phone, "2" SMS, "3" e-mail) by joining its entries with commas. The joined text is kept
		/// in var__main_spatterntextboxsave, which __main_patternbuttonzurueck_click compares with
		/// the textbox to detect an edit.
		/// </summary>
		private string __main_pattern_update()
		{
			string varIndex = "";
			string varJoined = "";
			bool varCheckDone;
			double varCounter;
			double varLastIndex;
			string varSwitchValue;

			try { 
				
				varCheckDone = false;

				varSwitchValue = var__main_ipatternauswahl;

				while (true){
						if (varSwitchValue==("1")){
					varJoined = "";
					varIndex = "0";
					for (varCounter=double.Parse(varIndex,cul), varLastIndex=(((System.Array)var__inidatei_phonepattern).GetLength(0) - (double)(1)); varCounter<=varLastIndex; varCounter++) {
						// A null entry adds nothing. A comma follows every entry except the last,
						// so ["100","200","300"] becomes "100,200,300", a one-entry array gives
						// just that entry and an empty array gives "". If the array itself is
						// null, GetLength throws, the textbox keeps its previous text and
						// ShowError reports the exception.
						varJoined = varJoined + (((string[])var__inidatei_phonepattern)[(int)(varIndex==""?0:double.Parse(varIndex,cul))] ?? "");
						if ((double)(varIndex==""?0:double.Parse(varIndex,cul)) < (double)(((System.Array)var__inidatei_phonepattern).GetLength(0) - (double)(1))){
							varJoined = varJoined + ",";
						}
						varIndex = ((varIndex==""?0:double.Parse(varIndex,cul)) + 1).ToString(cul);
					}
					((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_patterntextbox"]).Text = varJoined;
					var__main_spatterntextboxsave = varJoined;
					varCheckDone = true;
				}
				else if (varSwitchValue==("2")){
					varJoined = "";
					varIndex = "0";
					for (varCounter=double.Parse(varIndex,cul), varLastIndex=(((System.Array)var__inidatei_smspattern).GetLength(0) - (double)(1)); varCounter<=varLastIndex; varCounter++) {
						varJoined = varJoined + (((string[])var__inidatei_smspattern)[(int)(varIndex==""?0:double.Parse(varIndex,cul))] ?? "");
						if ((double)(varIndex==""?0:double.Parse(varIndex,cul)) < (double)(((System.Array)var__inidatei_smspattern).GetLength(0) - (double)(1))){
							varJoined = varJoined + ",";
						}
						varIndex = ((varIndex==""?0:double.Parse(varIndex,cul)) + 1).ToString(cul);
					}
					((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_patterntextbox"]).Text = varJoined;
					var__main_spatterntextboxsave = varJoined;
					varCheckDone = true;
				}
				else if (varSwitchValue==("3")){
					varJoined = "";
					varIndex = "0";
					for (varCounter=double.Parse(varIndex,cul), varLastIndex=(((System.Array)var__inidatei_emailpattern).GetLength(0) - (double)(1)); varCounter<=varLastIndex; varCounter++) {
						varJoined = varJoined + (((string[])var__inidatei_emailpattern)[(int)(varIndex==""?0:double.Parse(varIndex,cul))] ?? "");
						if ((double)(varIndex==""?0:double.Parse(varIndex,cul)) < (double)(((System.Array)var__inidatei_emailpattern).GetLength(0) - (double)(1))){
							varJoined = varJoined + ",";
						}
						varIndex = ((varIndex==""?0:double.Parse(varIndex,cul)) + 1).ToString(cul);
					}
					((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_patterntextbox"]).Text = varJoined;
					var__main_spatterntextboxsave = varJoined;
					varCheckDone = true;
				}
					if (varCheckDone || (varSwitchValue!="")){
						break;
					}
					varSwitchValue = "0";
					}
				return "";
			} catch (System.Exception e){ ShowError(e, "__main_pattern_update"); return "";}
		}

		/// <summary>
		/// Filters keys typed into the pattern textbox by the code of the first character of
		/// var__main_key. Digits 48 to 57, the comma 44 and the control codes 2, 3, 8 (backspace)
		/// and 127 (delete) pass unchanged. Any other key sets the textbox's handled flag and
		/// returns focus to it.
		/// </summary>
		private string __main_patterntextbox_keypress(string var__main_key)
		{

			try { 
				
				bool varCheckDone = false;

				// An empty key string fails at the index and ends in ShowError.
				string varSwitchValue = ((int)(var__main_key[0])).ToString(cul);

				while (true){
						if (varSwitchValue==("48") || varSwitchValue==("49") || varSwitchValue==("50") || varSwitchValue==("51") || varSwitchValue==("52") || varSwitchValue==("53") || varSwitchValue==("54") || varSwitchValue==("55") || varSwitchValue==("56") || varSwitchValue==("57")){
					varCheckDone = true;
				}
				else if (varSwitchValue==("44")){
					varCheckDone = true;
				}
				else if (varSwitchValue==("2") || varSwitchValue==("3") || varSwitchValue==("8") || varSwitchValue==("127")){
					varCheckDone = true;
				}
				else if (varSwitchValue==""){
					varSwitchValue = "0";
					continue;
				}
				else{
					((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_patterntextbox"]).handled = true;
					((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_patterntextbox"]).Focus();
					varCheckDone = true;
				}
					if (varCheckDone || (varSwitchValue!="")){
						break;
					}
					varSwitchValue = "0";
					}
				return "";
			} catch (System.Exception e){ ShowError(e, "__main_patterntextbox_keypress"); return "";}
		}

		/// <summary>
		/// Lowers the numeric editor value by one, with a floor set by var__main_izahlenauswahl:
		/// mode "1" stops at 0 and modes "2" to "5" stop at 1. For example, "3" becomes "2", "1" in
		/// mode "2" stays "1", and "0" in mode "1" stays "0".
		/// </summary>
		private string __main_zahlenbuttonminus_click()
		{

			try { 
				
				bool varCheckDone = false;

				string varSwitchValue = var__main_izahlenauswahl;

				while (true){
						if (varSwitchValue==("1")){
					// A value at or below the floor is written back as the floor itself, so "-4"
					// becomes "0" in mode "1". Text that double.Parse cannot read throws, leaves
					// the textbox unchanged and goes to ShowError.
					if (double.Parse(((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_zahlentextbox"]).Text, cul)>0){
						((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_zahlentextbox"]).Text = (double.Parse(((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_zahlentextbox"]).Text, cul) - (double)(1)).ToString(cul);
					}
					else{
						((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_zahlentextbox"]).Text = "0";
					}
					varCheckDone = true;
				}
				else if ((varSwitchValue==("2")) || (varSwitchValue==("3")) || (varSwitchValue==("4")) || (varSwitchValue==("5"))){
					if (double.Parse(((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_zahlentextbox"]).Text, cul)>1){
						((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_zahlentextbox"]).Text = (double.Parse(((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_zahlentextbox"]).Text, cul) - (double)(1)).ToString(cul);
					}
					else{
						((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_zahlentextbox"]).Text = "1";
					}
					varCheckDone = true;
				}
					if (varCheckDone || (varSwitchValue!="")){
						break;
					}
					varSwitchValue = "0";
					}
				return "";
			} catch (System.Exception e){ ShowError(e, "__main_zahlenbuttonminus_click"); return "";}
		}
	}

}
