/*
 * Handles the main screen's profile toggles, the SMS settings list, a capped number entry and the
 * language list, and saves the settings fields to VIBRO.INI. A shared selector,
 * var__main_iprofileauswahl ("1", "2" or "3"), is set by a list handler such as
 * __main_listsms_click before the profile panel is raised. __main_profile_update and the profile
 * click handlers switch on it to choose which channel's flags to paint or flip, and the profile
 * back handler resets it to "0". Profile toggles flip string flags between "0" and "1", set
 * var__main_baenderung to "true" and show image slot 3 for "0" or slot 4 otherwise. Each method
 * returns a string, and any exception is passed to ShowError with the method's name, after which
 * the method returns an empty string.
 */
#region Imports
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using System.Drawing;
using bControls;
using System.Text;
using System.IO;
#endregion

namespace Telnorel
{
public partial class b4p
{
/// <summary>
/// Repaints the three profile buttons from the flags of the channel chosen by
/// var__main_iprofileauswahl: a flag equal to "0" shows image slot 3 and any other value shows slot
/// 4. For example, selector "2" with SMS flags normal "1", silent "0" and vibrate "1" gives slots
/// 4, 3 and 4. Any selector other than "1", "2" or "3" leaves all three buttons unchanged.
/// </summary>
private string __main_profile_update()
{
try {
	bool __SelectCase0Executed = false;
	var _selexpr0 = var__main_iprofileauswahl;
	// The loop stands in for a select statement. A non-empty selector passes through it once. An
	// empty selector is retried as "0", which matches no case and then exits, so the loop never
	// runs more than twice.
	while (true) {
		if (object.Equals(_selexpr0, (object)(("1")))) {
			if (LCompareEqual(var__inidatei_phoneprofilenormal, "0")) {
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile1"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[3]);
			}else {
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile1"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[4]);
			}
			if (LCompareEqual(var__inidatei_phoneprofilesilent, "0")) {
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile2"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[3]);
			}else {
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile2"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[4]);
			}
			if (LCompareEqual(var__inidatei_phoneprofilevibrate, "0")) {
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile3"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[3]);
			}else {
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile3"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[4]);
			}
			__SelectCase0Executed = true;
		}else if (object.Equals(_selexpr0, (object)(("2")))) {
			if (LCompareEqual(var__inidatei_smsprofilenormal, "0")) {
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile1"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[3]);
			}else {
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile1"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[4]);
			}
			if (LCompareEqual(var__inidatei_smsprofilesilent, "0")) {
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile2"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[3]);
			}else {
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile2"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[4]);
			}
			if (LCompareEqual(var__inidatei_smsprofilevibrate, "0")) {
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile3"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[3]);
			}else {
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile3"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[4]);
			}
			__SelectCase0Executed = true;
		}else if (object.Equals(_selexpr0, (object)(("3")))) {
			if (LCompareEqual(var__inidatei_emailprofilenormal, "0")) {
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile1"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[3]);
			}else {
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile1"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[4]);
			}
			if (LCompareEqual(var__inidatei_emailprofilesilent, "0")) {
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile2"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[3]);
			}else {
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile2"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[4]);
			}
			if (LCompareEqual(var__inidatei_emailprofilevibrate, "0")) {
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile3"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[3]);
			}else {
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile3"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[4]);
			}
			__SelectCase0Executed = true;
		}
		if (__SelectCase0Executed || !object.Equals(_selexpr0, (object)(""))) {
			break;
		}
		_selexpr0 = "0";
	}
return "";
} catch ( Exception e ) { ShowError(e, "__main_profile_update"); return "";}
}

/// <summary>
/// Returns from the about view by raising the main list above the other controls.
/// </summary>
private string __main_aboutbuttonzurueck_click()
{
try {
this.__main_listhaupt.BringToFront();
return "";
} catch ( Exception e ) { ShowError(e, "__main_aboutbuttonzurueck_click"); return "";}
}

/// <summary>
/// Reports whether the process list from __main_dzhw1 holds an entry equal to "Vibro.EXE", ignoring
/// letter case. It returns the string "true" or "false", or "" if anything throws.
/// </summary>
private string __main_processfind()
{string var__main_ret = "";
string var__main_count = "";
string var__main_ps = "";
double var__main_c2 = 0;
double var__main_c3 = 0;
try {
var__main_psprocesslist = this.__main_dzhw1.GetProcesses();
var__main_ret = "false";
var__main_count = "0";
// The upper bound is the last index. An empty list gives -1, so the loop body never runs and the
// result stays "false".
var__main_c2 = ((System.Array)var__main_psprocesslist).GetLength(0) - 1d;
// The loop starts at var__main_count's value of 0 and keeps scanning after a match. Matches only
// ever set the result to "true", so a later entry cannot reset it.
for (var__main_c3 = double.Parse(var__main_count, cul); var__main_c3 <= var__main_c2; var__main_c3 = var__main_c3 + 1)
{
var__main_count = var__main_c3.ToString(cul);
// The list is indexed as a string[], so any other array type throws here and is reported through
// ShowError.
var__main_ps = (string) ( ( (string[]) var__main_psprocesslist)[  (int)( var__main_c3)]);
// A null entry compares as an empty string. Both sides are uppercased with the same culture, so
// "vibro.exe" also matches.
if ((var__main_ps ?? "").ToUpper(cul) == "Vibro.EXE".ToUpper(cul))
{
var__main_ret = "true";
}
}
return var__main_ret;
} catch ( Exception e ) { ShowError(e, "__main_processfind"); return "";}
}

/// <summary>
/// Flips the "normal" flag of the selected channel. A value of "1" becomes "0" and shows image slot
/// 3; any other value becomes "1" and shows slot 4, matching how __main_profile_update paints the
/// button. Each flip sets var__main_baenderung to "true". With the selector at "0", as after the
/// profile back handler, a click changes nothing.
/// </summary>
private string __main_profile1_click()
{
try {
	bool __SelectCase0Executed = false;
	var _selexpr0 = var__main_iprofileauswahl;
	while (true) {
		if (object.Equals(_selexpr0, (object)(("1")))) {
			if (LCompareEqual(var__inidatei_phoneprofilenormal, "1")) {
				var__inidatei_phoneprofilenormal = "0";
				var__main_baenderung = "true";
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile1"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[3]);
			}else {
				var__inidatei_phoneprofilenormal = "1";
				var__main_baenderung = "true";
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile1"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[4]);
			}
			__SelectCase0Executed = true;
		}else if (object.Equals(_selexpr0, (object)(("2")))) {
			if (LCompareEqual(var__inidatei_smsprofilenormal, "1")) {
				var__inidatei_smsprofilenormal = "0";
				var__main_baenderung = "true";
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile1"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[3]);
			}else {
				var__inidatei_smsprofilenormal = "1";
				var__main_baenderung = "true";
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile1"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[4]);
			}
			__SelectCase0Executed = true;
		}else if (object.Equals(_selexpr0, (object)(("3")))) {
			if (LCompareEqual(var__inidatei_emailprofilenormal, "1")) {
				var__inidatei_emailprofilenormal = "0";
				var__main_baenderung = "true";
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile1"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[3]);
			}else {
				var__inidatei_emailprofilenormal = "1";
				var__main_baenderung = "true";
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile1"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[4]);
			}
			__SelectCase0Executed = true;
		}
		if (__SelectCase0Executed || !object.Equals(_selexpr0, (object)(""))) {
			break;
		}
		_selexpr0 = "0";
	}
return "";
} catch ( Exception e ) { ShowError(e, "__main_profile1_click"); return "";}
}

/// <summary>
/// Joins the name and version with a single space. For example, name "App" and version "1.2" give
/// "App 1.2".
/// </summary>
private string __inidatei_appname()
{
try {
	var retVal__inidatei_appname = var__inidatei_csappname+" " + var__inidatei_csappversion;
	return retVal__inidatei_appname;
} catch ( Exception e ) { ShowError(e, "__inidatei_appname"); return "";}
}

/// <summary>
/// Raises the number in the text box by one, with a cap chosen by var__main_izahlenauswahl: 1 for
/// "1", and 30 for "2" and "3". A value below the cap goes up by one, so "29" becomes "30". A value
/// at or above the cap is set to the cap, so "45" becomes "30". Text that cul cannot parse throws,
/// is reported by ShowError, and the box stays unchanged.
/// </summary>
private string __main_zahlenbuttonplus_click()
{try {
	bool __SelectCase0Executed = false;
	var _selexpr0 = var__main_izahlenauswahl;
	while (true) {
		if (object.Equals(_selexpr0, (object)(("1")))) {
			if (double.Parse(((Telnorel.EnhancedControls.CEnhancedTextBox)this.htControls["__main_zahlentextbox"]).Text, cul) < 1) {
				((Telnorel.EnhancedControls.CEnhancedTextBox)this.htControls["__main_zahlentextbox"]).Text = (double.Parse(((Telnorel.EnhancedControls.CEnhancedTextBox)this.htControls["__main_zahlentextbox"]).Text, cul) + 1).ToString(cul);
			}else {
				((Telnorel.EnhancedControls.CEnhancedTextBox)this.htControls["__main_zahlentextbox"]).Text = "1";
			}
			__SelectCase0Executed = true;
		}else if (object.Equals(_selexpr0, (object)(("2")))) {
			if (double.Parse(((Telnorel.EnhancedControls.CEnhancedTextBox)this.htControls["__main_zahlentextbox"]).Text, cul) < 30) {
				((Telnorel.EnhancedControls.CEnhancedTextBox)this.htControls["__main_zahlentextbox"]).Text = (double.Parse(((Telnorel.EnhancedControls.CEnhancedTextBox)this.htControls["__main_zahlentextbox"]).Text, cul) + 1).ToString(cul);
			}else {
				((Telnorel.EnhancedControls.CEnhancedTextBox)this.htControls["__main_zahlentextbox"]).Text = "30";
			}
			__SelectCase0Executed = true;
		}else if (object.Equals(_selexpr0, (object)(("3")))) {
			if (double.Parse(((Telnorel.EnhancedControls.CEnhancedTextBox)this.htControls["__main_zahlentextbox"]).Text, cul) < 30) {
				((Telnorel.EnhancedControls.CEnhancedTextBox)this.htControls["__main_zahlentextbox"]).Text = (double.Parse(((Telnorel.EnhancedControls.CEnhancedTextBox)this.htControls["__main_zahlentextbox"]).Text, cul) + 1).ToString(cul);
			}else {
				((Telnorel.EnhancedControls.CEnhancedTextBox)this.htControls["__main_zahlentextbox"]).Text = "30";
			}
			__SelectCase0Executed = true;
		}
		if (__SelectCase0Executed || !object.Equals(_selexpr0, (object)(""))) {
			break;
		}
		_selexpr0 = "0";
	}
return "";
} catch ( Exception e ) { ShowError(e, "__main_zahlenbuttonplus_click"); return "";}
}

/// <summary>
/// Acts on the SMS list row that was last clicked, using its index as text. Rows 1 and 2 toggle the
/// SMS active and alternative flags. Rows 3 to 5 fill in and raise the pattern, number or profile
/// panel for the SMS channel, and row 6 returns to the main list. Index 0 and any index above 6 do
/// nothing.
/// </summary>
private string __main_listsms_click()
{try {
	bool __SelectCase0Executed = false;
	var _selexpr0 = this.__main_listsms.LastClickedIndex.ToString(cul);
	while (true) {
		if (object.Equals(_selexpr0, (object)(("1")))) {
			// A flag of "1" turns off and gets image slot 1; any other value turns on and gets
			// slot 2. Each toggle sets var__main_baenderung to "true".
			if (LCompareEqual(var__inidatei_smsaktiv, "1")) {
				var__inidatei_smsaktiv = "0";
				var__main_baenderung = "true";
				// The clicked row is loaded into the shared __main_listitem before its image is
				// replaced. Its height and width are then set from that same bitmap's own size.
				this.__main_listitem.Value = (bControls._pictureListItem)(object)(this.__main_listsms.GetItem(  (int)( this.__main_listsms.LastClickedIndex)));
				this.__main_listitem.SetImageFromExisting((System.Drawing.Image)(__main_imagelist[1]));
				this.__main_listitem.ImageHeight = (int)(  ((System.Drawing.Bitmap) __main_imagelist[1]).Height);
				this.__main_listitem.ImageWidth = (int)(  ((System.Drawing.Bitmap) __main_imagelist[1]).Width);
			}else {
				var__inidatei_smsaktiv = "1";
				var__main_baenderung = "true";
				this.__main_listitem.Value = (bControls._pictureListItem)(object)(this.__main_listsms.GetItem(  (int)( this.__main_listsms.LastClickedIndex)));
				this.__main_listitem.SetImageFromExisting((System.Drawing.Image)(__main_imagelist[2]));
				this.__main_listitem.ImageHeight = (int)(  ((System.Drawing.Bitmap) __main_imagelist[2]).Height);
				this.__main_listitem.ImageWidth = (int)(  ((System.Drawing.Bitmap) __main_imagelist[2]).Width);
			}
			__SelectCase0Executed = true;
		}else if (object.Equals(_selexpr0, (object)(("2")))) {
			if (LCompareEqual(var__inidatei_smsalternative, "1")) {
				var__inidatei_smsalternative = "0";
				var__main_baenderung = "true";
				this.__main_listitem.Value = (bControls._pictureListItem)(object)(this.__main_listsms.GetItem(  (int)( this.__main_listsms.LastClickedIndex)));
				this.__main_listitem.SetImageFromExisting((System.Drawing.Image)(__main_imagelist[1]));
				this.__main_listitem.ImageHeight = (int)(  ((System.Drawing.Bitmap) __main_imagelist[1]).Height);
				this.__main_listitem.ImageWidth = (int)(  ((System.Drawing.Bitmap) __main_imagelist[1]).Width);
			}else {
				var__inidatei_smsalternative = "1";
				var__main_baenderung = "true";
				this.__main_listitem.Value = (bControls._pictureListItem)(object)(this.__main_listsms.GetItem(  (int)( this.__main_listsms.LastClickedIndex)));
				this.__main_listitem.SetImageFromExisting((System.Drawing.Image)(__main_imagelist[2]));
				this.__main_listitem.ImageHeight = (int)(  ((System.Drawing.Bitmap) __main_imagelist[2]).Height);
				this.__main_listitem.ImageWidth = (int)(  ((System.Drawing.Bitmap) __main_imagelist[2]).Width);
			}
			__SelectCase0Executed = true;
		}else if (object.Equals(_selexpr0, (object)(("3")))) {
			((Telnorel.EnhancedControls.CEnhancedLabel)this.htControls["__main_patternname"]).Text = var__lang_smspattern_text01;
			((Telnorel.EnhancedControls.CEnhancedLabel)this.htControls["__main_patternbeschreibung"]).Text = var__lang_smspattern_text02;
			var__main_ipatternauswahl = "2";
			__main_pattern_update();
			((Telnorel.EnhancedControls.CEnhancedPanel)this.htControls["__main_pattern"]).BringToFront();
			__SelectCase0Executed = true;
		}else if (object.Equals(_selexpr0, (object)(("4")))) {
			((Telnorel.EnhancedControls.CEnhancedLabel)this.htControls["__main_zahlenname"]).Text = var__lang_smspatternrepeat_text01;
			((Telnorel.EnhancedControls.CEnhancedLabel)this.htControls["__main_zahlenbeschreibung"]).Text = var__lang_smspatternrepeat_text02;
			// Selector "2" also gives the plus button in __main_zahlenbuttonplus_click a cap of
			// 30.
			var__main_izahlenauswahl = "2";
			__main_zahlen_update();
			((Telnorel.EnhancedControls.CEnhancedPanel)this.htControls["__main_zahlen"]).BringToFront();
			__SelectCase0Executed = true;
		}else if (object.Equals(_selexpr0, (object)(("5")))) {
			((Telnorel.EnhancedControls.CEnhancedLabel)this.htControls["__main_profilename"]).Text = var__lang_smsprofile_text01;
			((Telnorel.EnhancedControls.CEnhancedLabel)this.htControls["__main_profilebeschreibung"]).Text = var__lang_smsprofile_text02;
			((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile1"]).Text = var__lang_smsprofile_text03;
			((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile2"]).Text = var__lang_smsprofile_text04;
			((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile3"]).Text = var__lang_smsprofile_text05;
			// This must be set before __main_profile_update runs, because that method switches on
			// this field to pick the SMS flags. The profile click handlers later read the same
			// value.
			var__main_iprofileauswahl = "2";
			__main_profile_update();
			((Telnorel.EnhancedControls.CEnhancedPanel)this.htControls["__main_profile"]).BringToFront();
			__SelectCase0Executed = true;
		}else if (object.Equals(_selexpr0, (object)(("6")))) {
			this.__main_listhaupt.BringToFront();
			__SelectCase0Executed = true;
		}
		if (__SelectCase0Executed || !object.Equals(_selexpr0, (object)(""))) {
			break;
		}
		_selexpr0 = "0";
	}
return "";
} catch ( Exception e ) { ShowError(e, "__main_listsms_click"); return "";}
}

/// <summary>
/// Rebuilds the language list from files in b4pdir that match "VIBRO.*.LNG". The visible list and
/// the __main_dirliste ArrayList are cleared first, so repeated calls do not pile up entries.
/// FileSearch is given the ArrayList's name, and its results are read back from that list.
/// </summary>
private string __main_sprache_update()
{string var__main_counter = "";
string var__main_tdata = "";
double var__main_c8 = 0;
double var__main_c9 = 0;
try {
this.__main_listsprache.Clear();
((System.Collections.ArrayList)this.htControls["__main_dirliste"]).Clear();
this.Other.FileSearch("__main_dirliste", this.b4pdir, "VIBRO.*.LNG").ToString();
if (((System.Collections.ArrayList)this.htControls["__main_dirliste"]).Count > 0)
{
var__main_counter = "0";
// This is the last index of the found files. The Count check above keeps the loop from running on
// an empty result.
var__main_c8 = ((System.Collections.ArrayList)this.htControls["__main_dirliste"]).Count - 1d;
for (var__main_c9 = double.Parse(var__main_counter, cul); var__main_c9 <= var__main_c8; var__main_c9 = var__main_c9 + 1)
{
var__main_counter = var__main_c9.ToString(cul);
var__main_tdata = Path.GetFileName(((System.Collections.ArrayList)this.htControls["__main_dirliste"])[  (int)( var__main_c9)].ToString());
// Dropping the first 6 and last 4 characters leaves the part between the prefix and the extension.
// For example, "VIBRO.English.LNG" becomes "English".
var__main_tdata = var__main_tdata.Remove(0, 6);
var__main_tdata = var__main_tdata.Remove(var__main_tdata.Length - 4, 4);
// Each name is added with image "0" (no image), font size 12, not bold, and text padding 10, all
// passed as strings as __main_additem expects.
this.__main_additem("ListSprache", (string) ( var__main_tdata), "0", "12", "false", "10");
}
}
return "";
} catch ( Exception e ) { ShowError(e, "__main_sprache_update"); return "";}
}

/// <summary>
/// Flips the "silent" flag of the selected channel. A value of "1" becomes "0" and shows slot 3;
/// any other value becomes "1" and shows slot 4. Each flip sets var__main_baenderung to "true", and
/// a selector outside "1" to "3" does nothing.
/// </summary>
private string __main_profile2_click()
{
try {
	bool __SelectCase0Executed = false;
	var _selexpr0 = var__main_iprofileauswahl;
	while (true) {
		if (object.Equals(_selexpr0, (object)(("1")))) {
			if (LCompareEqual(var__inidatei_phoneprofilesilent, "1")) {
				var__inidatei_phoneprofilesilent = "0";
				var__main_baenderung = "true";
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile2"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[3]);
			}else {
				var__inidatei_phoneprofilesilent = "1";
				var__main_baenderung = "true";
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile2"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[4]);
			}
			__SelectCase0Executed = true;
		}else if (object.Equals(_selexpr0, (object)(("2")))) {
			if (LCompareEqual(var__inidatei_smsprofilesilent, "1")) {
				var__inidatei_smsprofilesilent = "0";
				var__main_baenderung = "true";
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile2"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[3]);
			}else {
				var__inidatei_smsprofilesilent = "1";
				var__main_baenderung = "true";
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile2"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[4]);
			}
			__SelectCase0Executed = true;
		}else if (object.Equals(_selexpr0, (object)(("3")))) {
			if (LCompareEqual(var__inidatei_emailprofilesilent, "1")) {
				var__inidatei_emailprofilesilent = "0";
				var__main_baenderung = "true";
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile2"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[3]);
			}else {
				var__inidatei_emailprofilesilent = "1";
				var__main_baenderung = "true";
				((Telnorel.EnhancedControls.CEnhancedImageButton)this.htControls["__main_profile2"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[4]);
			}
			__SelectCase0Executed = true;
		}
		if (__SelectCase0Executed || !object.Equals(_selexpr0, (object)(""))) {
			break;
		}
		_selexpr0 = "0";
	}
return "";
} catch ( Exception e ) { ShowError(e, "__main_profile2_click"); return "";}
}

/// <summary>
/// Returns to the list of the channel whose profiles were shown. It then resets the selector to
/// "0", so profile clicks and __main_profile_update do nothing until a list handler sets the
/// selector again.
/// </summary>
private string __main_profilebuttonzurueck_click()
{
try {
	bool __SelectCase0Executed = false;
	var _selexpr0 = var__main_iprofileauswahl;
	while (true) {
		if (object.Equals(_selexpr0, (object)(("1")))) {
			this.__main_listphone.BringToFront();
			__SelectCase0Executed = true;
		}else if (object.Equals(_selexpr0, (object)(("2")))) {
			this.__main_listsms.BringToFront();
			__SelectCase0Executed = true;
		}else if (object.Equals(_selexpr0, (object)(("3")))) {
			this.__main_listemail.BringToFront();
			__SelectCase0Executed = true;
		}
		if (__SelectCase0Executed || !object.Equals(_selexpr0, (object)(""))) {
			break;
		}
		_selexpr0 = "0";
	}
var__main_iprofileauswahl = "0";
return "";
} catch ( Exception e ) { ShowError(e, "__main_profilebuttonzurueck_click"); return "";}
}

/// <summary>
/// Builds a row in the shared __main_listitem and appends its Value to the bList named by
/// var__main_listname. That list is looked up in htControls under "_" plus the fixed-up name,
/// lowercased. Each numeric argument arrives as text, and an empty string counts as 0.
/// var__main_bblod must read "true" or "false" in any letter case; otherwise bool.Parse throws and
/// the row is not added.
/// </summary>
private string __main_additem(string var__main_listname, string var__main_itemtext, string var__main_iimage, string var__main_ischriftsize, string var__main_bblod, string var__main_itextpadding)
{
try {
	{
	this.__main_listitem.CreateNew();
	this.__main_listitem.Text = var__main_itemtext;
	// An image index of "0" means the row gets no image.
	if ( !LCompareEqual(var__main_iimage, "0")) {
		{
		this.__main_listitem.SetImageFromExisting((System.Drawing.Image)(__main_imagelist[  (int)( var__main_iimage == "" ? 0d : double.Parse(var__main_iimage, cul))]));
		// Centres the image vertically in the row. With ItemHeight 40 and a 16-pixel-high bitmap,
		// the top is 20 - 8 = 12; the int cast drops any fraction.
		this.__main_listitem.ImageTop = (int)(  ( (bControls.bList)(htControls[("_" + Telnorel.Other.FixRuntimeControlName(var__main_listname, "main")).ToLower(cul)])).ItemHeight / 2d -   ((System.Drawing.Bitmap)__main_imagelist[  (int)( var__main_iimage == "" ? 0d : double.Parse(var__main_iimage, cul))]).Height / 2d);
		// Places the image near the right edge: the list width divided by fixX, less one and a
		// half bitmap widths. For example, 240 / 1 - 16 * 1.5 = 216.
		this.__main_listitem.ImageLeft = (int)(  ( (bControls.bList)(htControls[("_" + Telnorel.Other.FixRuntimeControlName(var__main_listname, "main")).ToLower(cul)])).Width / fixX - (  ((System.Drawing.Bitmap)__main_imagelist[  (int)( var__main_iimage == "" ? 0d : double.Parse(var__main_iimage, cul))]).Width * 1.5));
		this.__main_listitem.ImageHeight = (int)(  ((System.Drawing.Bitmap) __main_imagelist[  (int)( var__main_iimage == "" ? 0d : double.Parse(var__main_iimage, cul))]).Height);
		this.__main_listitem.ImageWidth = (int)(  ((System.Drawing.Bitmap) __main_imagelist[  (int)( var__main_iimage == "" ? 0d : double.Parse(var__main_iimage, cul))]).Width);
		}
	}
	this.__main_listitem.SmoothChangeColor = bool.Parse("false".ToLower(cul));
	this.__main_listitem.BackColor1 = (int)(-1);
	// Each row uses the colour held in var__main_cfontcolor2, parsed as a number; an empty value
	// gives 0.
	this.__main_listitem.ForeColor = (int)(  var__main_cfontcolor2 == "" ? 0d : double.Parse(var__main_cfontcolor2, cul));
	this.__main_listitem.FontSize = (float)( var__main_ischriftsize == "" ? 0d : double.Parse(var__main_ischriftsize, cul));
	// Only the first style flag comes from the caller (var__main_bblod); the other three are
	// always false.
	this.__main_listitem.SetFontStyle(bool.Parse(var__main_bblod.ToLower(cul)), bool.Parse("false".ToLower(cul)), bool.Parse("false".ToLower(cul)), bool.Parse("false".ToLower(cul)));
	this.__main_listitem.TextPadding = (int)(  var__main_itextpadding == "" ? 0d : double.Parse(var__main_itextpadding, cul));
	( (bControls.bList)(htControls[("_" + Telnorel.Other.FixRuntimeControlName(var__main_listname, "main")).ToLower(cul)])).Add((bControls._listItem)(this.__main_listitem.Value));
	return "";
	}
} catch ( Exception e ) { ShowError(e, "__main_additem"); return "";}
}

/// <summary>
/// Writes each setting to VIBRO.INI in b4pdir as KEY=value lines ending in CRLF, replacing the old
/// file. The three pattern keys take their entry count from the matching anzarray field and join
/// that many array entries with commas. The whole text is built before the file is opened. A
/// failure while building, such as a count larger than its array, therefore leaves the file
/// untouched and is reported through ShowError.
/// </summary>
private string __inidatei_iniwrite()
{string var__inidatei_todatei = "";
string var__inidatei_iniwrite = "";
double var__inidatei_c14 = 0;
double var__inidatei_c16 = 0;
double var__inidatei_c20 = 0;
double var__inidatei_c22 = 0;
double var__inidatei_c26 = 0;
double var__inidatei_c28 = 0;
try {
var__inidatei_todatei = b4pdir + "\\VIBRO.INI";
var__inidatei_iniwrite = "FIRSTSTART=" + var__inidatei_firststart + "\r\n";
var__inidatei_iniwrite = var__inidatei_iniwrite + "DEBUG=" + var__inidatei_debug + "\r\n";
var__inidatei_iniwrite = var__inidatei_iniwrite + "VIBRATORNR=" + var__inidatei_vibratornr + "\r\n";
var__inidatei_iniwrite = var__inidatei_iniwrite + "PHONEAKTIV=" + var__inidatei_phoneaktiv + "\r\n";
var__inidatei_iniwrite = var__inidatei_iniwrite + "PHONEPROFILENORMAL=" + var__inidatei_phoneprofilenormal + "\r\n";
var__inidatei_iniwrite = var__inidatei_iniwrite + "PHONEPROFILESILENT=" + var__inidatei_phoneprofilesilent + "\r\n";
var__inidatei_iniwrite = var__inidatei_iniwrite + "PHONEPROFILEVIBRATE=" + var__inidatei_phoneprofilevibrate + "\r\n";
var__inidatei_iniwrite += "PHONEPATTERN=";
// An empty count counts as 0, which gives -1 here. The loop is then skipped and the line reads
// "PHONEPATTERN=" with no value. A count of "3" with entries a, b and c gives
// "PHONEPATTERN=a,b,c".
var__inidatei_c16 = (var__inidatei_phoneanzarray == "" ? 0d : double.Parse(var__inidatei_phoneanzarray, cul)) - 1;
for (var__inidatei_c14 = 0; var__inidatei_c14 <= var__inidatei_c16; var__inidatei_c14 = var__inidatei_c14 + 1)
{
var__inidatei_iniwrite += (string) ( ( (string[]) var__inidatei_phonepattern)[  (int)( var__inidatei_c14)]);
// A comma goes only between entries, never after the last one.
if (var__inidatei_c14 < var__inidatei_c16)
{
var__inidatei_iniwrite += ",";
}
}
var__inidatei_iniwrite += "\r\n";
var__inidatei_iniwrite = var__inidatei_iniwrite + "SMSAKTIV=" + var__inidatei_smsaktiv + "\r\n";
var__inidatei_iniwrite = var__inidatei_iniwrite + "SMSALTERNATIVE=" + var__inidatei_smsalternative + "\r\n";
var__inidatei_iniwrite = var__inidatei_iniwrite + "SMSPROFILENORMAL=" + var__inidatei_smsprofilenormal + "\r\n";
var__inidatei_iniwrite = var__inidatei_iniwrite + "SMSPROFILESILENT=" + var__inidatei_smsprofilesilent + "\r\n";
var__inidatei_iniwrite = var__inidatei_iniwrite + "SMSPROFILEVIBRATE=" + var__inidatei_smsprofilevibrate + "\r\n";
var__inidatei_iniwrite = var__inidatei_iniwrite + "SMSREPEATPATTERN=" + var__inidatei_smsrepeatpattern + "\r\n";
var__inidatei_iniwrite += "SMSPATTERN=";
var__inidatei_c22 = (var__inidatei_smsanzarray == "" ? 0d : double.Parse(var__inidatei_smsanzarray, cul)) - 1;
for (var__inidatei_c20 = 0; var__inidatei_c20 <= var__inidatei_c22; var__inidatei_c20 = var__inidatei_c20 + 1)
{
var__inidatei_iniwrite += (string) ( ( (string[]) var__inidatei_smspattern)[  (int)( var__inidatei_c20)]);
if (var__inidatei_c20 < var__inidatei_c22)
{
var__inidatei_iniwrite += ",";
}
}
var__inidatei_iniwrite += "\r\n";
var__inidatei_iniwrite = var__inidatei_iniwrite + "EMAILAKTIV=" + var__inidatei_emailaktiv + "\r\n";
var__inidatei_iniwrite = var__inidatei_iniwrite + "EMAILPROFILENORMAL=" + var__inidatei_emailprofilenormal + "\r\n";
var__inidatei_iniwrite = var__inidatei_iniwrite + "EMAILPROFILESILENT=" + var__inidatei_emailprofilesilent + "\r\n";
var__inidatei_iniwrite = var__inidatei_iniwrite + "EMAILPROFILEVIBRATE=" + var__inidatei_emailprofilevibrate + "\r\n";
var__inidatei_iniwrite = var__inidatei_iniwrite + "EMAILREPEATPATTERN=" + var__inidatei_emailrepeatpattern + "\r\n";
var__inidatei_iniwrite += "EMAILPATTERN=";
var__inidatei_c28 = (var__inidatei_emailanzarray == "" ? 0d : double.Parse(var__inidatei_emailanzarray, cul)) - 1;
for (var__inidatei_c26 = 0; var__inidatei_c26 <= var__inidatei_c28; var__inidatei_c26 = var__inidatei_c26 + 1)
{
var__inidatei_iniwrite += (string) ( ( (string[]) var__inidatei_emailpattern)[  (int)( var__inidatei_c26)]);
if (var__inidatei_c26 < var__inidatei_c28)
{
var__inidatei_iniwrite += ",";
}
}
var__inidatei_iniwrite += "\r\n";
// Removes every space in the text, values included, so a value such as "1 2" is saved as "12".
var__inidatei_iniwrite = var__inidatei_iniwrite.Replace(" ", "");
// The file is opened with append set to false, so an existing file is overwritten, and is written
// in ASCII. The stream is kept in htStreams under "_inidatei_con1" while the write runs.
htStreams.Add((object)"_inidatei_con1", (object)new CStreamWriter (Path.Combine(b4pdir, var__inidatei_todatei), false, Encoding.ASCII));
// WriteLine adds another line break after the final CRLF, so the file ends with an empty line.
try {((StreamWriter)htStreams["_inidatei_con1"]).WriteLine(var__inidatei_iniwrite);}
// Removes the key and closes the stream even when the write or the close fails, so a later save
// can add it again.
finally {if ( htStreams.Contains((object)"_inidatei_con1")) {IStream var__inidatei_con1 = (IStream)htStreams["_inidatei_con1"];htStreams.Remove((object)"_inidatei_con1");var__inidatei_con1.Close();GC.Collect();}}
return "";
} catch ( Exception e ) { ShowError(e, "__inidatei_iniwrite"); return "";}
}

}
}
