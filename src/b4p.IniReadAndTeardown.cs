/*
 * Loads the settings file into fields, rebuilds the main screen in another language and closes the
 * program. __inidatei_iniread first sets every var__inidatei_ field to a default and then
 * overrides it from each KEY=VALUE line of VIBRO.INI in b4pdir, so values missing from the file
 * keep their defaults. __main_listsprache_click copies the chosen .LNG file over VIBRO.LNG and
 * reloads the language strings. It then calls __main_destroyoberflaeche and
 * __main_createoberflaeche in that order, so the registered controls are disposed and unregistered
 * before the interface is built again. Every method returns an empty string and sends any
 * exception to ShowError with its own name.
 */
using System;
using System.IO;
using System.Collections;
using bControls;

namespace Telnorel
{
  public partial class b4p
  {
    /// <summary>
    /// Tears down the main interface: it empties six list controls, then for each named panel,
    /// label, text box and image button it disposes the control and removes its htControls entry.
    /// The entries are handled one at a time in a fixed order. An exception at any control ends the
    /// teardown there, so the controls after it stay registered.
    /// </summary>
    private string __main_destroyoberflaeche()
    {
      try {
        // The lists are emptied but not disposed or removed, so the same list objects can be
        // filled again when the interface is rebuilt.
        __main_listhaupt.Clear();
        __main_listphone.Clear();
        __main_listsms.Clear();
        __main_listemail.Clear();
        __main_listadvance.Clear();
        __main_listsprache.Clear();
        ((Telnorel.EnhancedControls.CEnhancedPanel)htControls[(object)"__main_pattern"]).Dispose();
        // The removal looks the control up again by its string key and uses that control's
        // propName as the key to remove. This is why Dispose has to run before Remove: after
        // Remove the lookup would no longer find the control.
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedPanel)htControls[(object)
        "__main_pattern"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedLabel)htControls[(object)"__main_patternname"]).
        Dispose();
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedLabel)htControls[(object)
        "__main_patternname"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls[(object)"__main_patterntextbox"]).
        Dispose();
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedTextBox)htControls[(object)
        "__main_patterntextbox"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedImageButton)htControls[(object)
        "__main_patternbuttontest"]).Dispose();
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedImageButton)htControls[
        (object)"__main_patternbuttontest"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedLabel)htControls[(object)"__main_patternbeschreibung"]).
        Dispose();
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedLabel)htControls[(object)
        "__main_patternbeschreibung"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedImageButton)htControls[(object)
        "__main_patternbuttonzurueck"]).Dispose();
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedImageButton)htControls[
        (object)"__main_patternbuttonzurueck"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedPanel)htControls[(object)"__main_profile"]).Dispose();
        // The profile panel and its children follow the same dispose-then-remove pattern as the
        // pattern panel above.
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedPanel)htControls[(object)
        "__main_profile"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedLabel)htControls[(object)"__main_profilename"]).
        Dispose();
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedLabel)htControls[(object)
        "__main_profilename"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedImageButton)htControls[(object)"__main_profile1"]).
        Dispose();
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedImageButton)htControls[(
        object)"__main_profile1"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedImageButton)htControls[(object)"__main_profile2"]).
        Dispose();
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedImageButton)htControls[(
        object)"__main_profile2"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedImageButton)htControls[(object)"__main_profile3"]).
        Dispose();
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedImageButton)htControls[(
        object)"__main_profile3"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedLabel)htControls[(object)"__main_profilebeschreibung"]).
        Dispose();
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedLabel)htControls[(object)
        "__main_profilebeschreibung"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedImageButton)htControls[(object)
        "__main_profilebuttonzurueck"]).Dispose();
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedImageButton)htControls[
        (object)"__main_profilebuttonzurueck"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedPanel)htControls[(object)"__main_zahlen"]).Dispose();
        // The numbers panel and its text box, minus, plus and back buttons are released the same
        // way.
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedPanel)htControls[(object)
        "__main_zahlen"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedLabel)htControls[(object)"__main_zahlenname"]).
        Dispose();
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedLabel)htControls[(object)
        "__main_zahlenname"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls[(object)"__main_zahlentextbox"]).
        Dispose();
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedTextBox)htControls[(object)
        "__main_zahlentextbox"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedImageButton)htControls[(object)
        "__main_zahlenbuttonminus"]).Dispose();
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedImageButton)htControls[
        (object)"__main_zahlenbuttonminus"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedImageButton)htControls[(object)
        "__main_zahlenbuttonplus"]).Dispose();
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedImageButton)htControls[
        (object)"__main_zahlenbuttonplus"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedLabel)htControls[(object)"__main_zahlenbeschreibung"]).
        Dispose();
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedLabel)htControls[(object)
        "__main_zahlenbeschreibung"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedImageButton)htControls[(object)
        "__main_zahlenbuttonzurueck"]).Dispose();
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedImageButton)htControls[
        (object)"__main_zahlenbuttonzurueck"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedPanel)htControls[(object)"__main_about"]).Dispose();
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedPanel)htControls[(object)
        "__main_about"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedLabel)htControls[(object)"__main_aboutname"]).Dispose();
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedLabel)htControls[(object)
        "__main_aboutname"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedLabel)htControls[(object)"__main_aboutbeschreibung"
        ]).Dispose();
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedLabel)htControls[(object)
        "__main_aboutbeschreibung"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedImageButton)htControls[(object)
        "__main_aboutbuttonspende"]).Dispose();
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedImageButton)htControls[
        (object)"__main_aboutbuttonspende"]).propName);
        ((Telnorel.EnhancedControls.CEnhancedImageButton)htControls[(object)
        "__main_aboutbuttonzurueck"]).Dispose();
        // The about panel is the last group. The directory list after it is only emptied: its
        // ArrayList keeps its htControls entry for the next build.
        htControls.Remove((object)((Telnorel.EnhancedControls.CEnhancedImageButton)htControls[
        (object)"__main_aboutbuttonzurueck"]).propName);
        ((ArrayList)htControls[(object)"__main_dirliste"]).Clear();
        return "";
      } catch (Exception e) {
        // The error is reported and the method returns normally, so a caller such as
        // __main_listsprache_click continues with the rebuild even after a partial teardown.
        ShowError(e, "__main_destroyoberflaeche");
        return "";
      }
    }
    
    /// <summary>
    /// Reads VIBRO.INI line by line into the var__inidatei_ fields. Keys are matched without regard
    /// to case or spaces, and unknown keys are ignored. Because every line assigns directly, a key
    /// that appears twice takes its last value. If the file does not exist, only the defaults are
    /// set.
    /// </summary>
    private string __inidatei_iniread()
    {
      // All intermediate values are kept as strings and parsed back to numbers with the culture
      // cul wherever arithmetic is needed.
      string position = "";
      string index = "";
      string key = "";
      string firstLine = "";
      string fileName = "";
      string line = "";
      string value = "";
      string nextLine = "";
      bool matched;
      string selector;
      // Each pattern key has its own loop bounds, but all three are used the same way, as a last
      // index and a running counter.
      double phoneLastIndex, phoneCounter, smsLastIndex, smsCounter, emailLastIndex, emailCounter;
      try {
        // fileName is already a full path. Path.Combine returns its second argument when that
        // argument is rooted, so the Combine calls below resolve to fileName itself.
        fileName = b4pdir + "\\VIBRO.INI";
        // FIRSTSTART defaults to "2" when the key is absent. A FIRSTSTART line with an empty or
        // non-numeric value gives "1" instead, so the two cases can be told apart.
        var__inidatei_firststart = "2";
        var__inidatei_vibratornr = "1";
        var__inidatei_phoneaktiv = "1";
        var__inidatei_phoneprofilenormal = "1";
        var__inidatei_phoneprofilesilent = "0";
        var__inidatei_phoneprofilevibrate = "0";
        var__inidatei_smsaktiv = "1";
        var__inidatei_smsalternative = "0";
        var__inidatei_smsprofilenormal = "1";
        var__inidatei_smsprofilesilent = "0";
        var__inidatei_smsprofilevibrate = "0";
        var__inidatei_smsrepeatpattern = "1";
        var__inidatei_emailaktiv = "1";
        var__inidatei_emailprofilenormal = "1";
        var__inidatei_emailprofilesilent = "0";
        var__inidatei_emailprofilevibrate = "0";
        var__inidatei_emailrepeatpattern = "1";
        // Each pattern gets a default two-entry array, and its count field is set to match it. For
        // example, {"500","500"} gives phoneanzarray "2".
        var__inidatei_phonepattern = new string[]{"500","500"};
        var__inidatei_phoneanzarray = ((System.Array)var__inidatei_phonepattern).GetLength(0).ToString(cul);
        var__inidatei_smspattern = new string[]{"200","200"};
        var__inidatei_smsanzarray = ((System.Array)var__inidatei_smspattern).GetLength(0).ToString(cul);
        var__inidatei_emailpattern = new string[]{"200","200"};
        var__inidatei_emailanzarray = ((System.Array)var__inidatei_emailpattern).GetLength(0).ToString(cul);
        var__inidatei_debug = "0";
        // File.Exists gives a bool, which turns into "True" or "False"; lowercasing it lets it be
        // compared with "true".
        if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, fileName)).ToString(cul).ToLower(cul)=="true") {
          // The reader is registered in htStreams under "_inidatei_con1" and is looked up by that
          // key for every read and for the close. It reads ASCII, so any byte outside that range
          // does not come through as its original character.
          htStreams.Add("_inidatei_con1", new CStreamReader(System.IO.Path.Combine(
          b4pdir, fileName), System.Text.Encoding.ASCII));
          firstLine = ((System.IO.StreamReader)htStreams["_inidatei_con1"]).ReadLine();
          // "@eof@" is the end marker: a null from ReadLine, whether at the start or later,
          // becomes this text and ends the loop.
          line = (firstLine == null?"@eof@": firstLine);
          while (!(LCompareEqual(line, "@eof@"))) {
            // position holds the first "=" as text. A line without "=" gives "-1" and is
            // skipped entirely.
            position = line.IndexOf("=", 0).ToString(cul);
            // Lines without "=" are skipped, which also covers blank lines and section headers
            // such as "[x]".
            if (!(LCompareEqual(position, (-1).ToString(cul)))) {
              // The key is the text before the first "=", uppercased, with all spaces removed. For
              // example, "Phone Pattern = 500, 300" has "=" at offset 14, so the key is
              // "PHONEPATTERN".
              key = Other.SubString(line, 0, (int)(position == ""? 0: double.Parse(position, cul))).ToUpper(cul).Replace(" ", "");
              // The value is everything after the first "=", with all spaces removed. In the
              // example above it is "500,300". Any further "=" signs stay in the value.
              value = Other.SubString(line, (int)((position == ""? 0: double.Parse(position, cul))+1), (int)(line.Length-(position == ""? 0: double.Parse(position, cul)))).Replace(" ", "");
              matched = false;
              selector = key;
              // The loop runs at most twice. A non-empty key breaks after one pass, whether or not
              // it matched. An empty key, from a line starting with "=", is set to "0" on the
              // first pass, matches nothing on the second and then breaks.
              while (true) {
                // FIRSTSTART, DEBUG and VIBRATORNR keep any non-empty numeric value as written.
                // Otherwise they get "1", so "DEBUG=" turns debugging on.
                if (selector=="FIRSTSTART") {
                  if (!(LCompareEqual(value, ""))&&Other.IsNumber(value).ToLower(cul)=="true") {
                    var__inidatei_firststart = value;
                  } else {
                    var__inidatei_firststart = "1";
                  }
                  matched = true;
                } else if (selector=="DEBUG") {
                  if (!(LCompareEqual(value, ""))&&Other.IsNumber(value).ToLower(cul)=="true") {
                    var__inidatei_debug = value;
                  } else {
                    var__inidatei_debug = "1";
                  }
                  matched = true;
                } else if (selector=="VIBRATORNR") {
                  if (!(LCompareEqual(value, ""))&&Other.IsNumber(value).ToLower(cul)=="true") {
                    var__inidatei_vibratornr = value;
                  } else {
                    var__inidatei_vibratornr = "1";
                  }
                  matched = true;
                } else if (selector=="PHONEAKTIV") {
                  // On/off keys store "1" only when the value compares equal to "1". Any other
                  // value, including empty or "yes", stores "0".
                  if (LCompareEqual(value, "1")) {
                    var__inidatei_phoneaktiv = "1";
                  } else {
                    var__inidatei_phoneaktiv = "0";
                  }
                  matched = true;
                } else if (selector=="PHONEPROFILENORMAL") {
                  if (LCompareEqual(value, "1")) {
                    var__inidatei_phoneprofilenormal = "1";
                  } else {
                    var__inidatei_phoneprofilenormal = "0";
                  }
                  matched = true;
                } else if (selector=="PHONEPROFILESILENT") {
                  if (LCompareEqual(value, "1")) {
                    var__inidatei_phoneprofilesilent = "1";
                  } else {
                    var__inidatei_phoneprofilesilent = "0";
                  }
                  matched = true;
                } else if (selector=="PHONEPROFILEVIBRATE") {
                  if (LCompareEqual(value, "1")) {
                    var__inidatei_phoneprofilevibrate = "1";
                  } else {
                    var__inidatei_phoneprofilevibrate = "0";
                  }
                  matched = true;
                } else if (selector=="PHONEPATTERN") {
                  // The value is split on commas, and every element must pass Other.IsNumber. The
                  // first element that fails shows error 03, restores the two-entry default
                  // pattern and stops checking.
                  if (!(LCompareEqual(value, ""))) {
                    var__inidatei_phonepattern = value.Split(",".ToCharArray());
                    index = "0";
                    phoneLastIndex = ((System.Array)var__inidatei_phonepattern).GetLength(0)-1;
                    phoneCounter = double.Parse(index, cul);
                    while (phoneCounter<=phoneLastIndex) {
                      // The index round-trips through the string index so the element is read with
                      // the same text-to-number parsing used elsewhere. phoneCounter and index always
                      // hold the same count.
                      if (Other.IsNumber(((string[])var__inidatei_phonepattern)[(int)(index == ""? 0: double.Parse(index, cul))])
                       =="false") {
                        // The dialog's result is converted to a string and then discarded. The
                        // reset array replaces the split one, and the break leaves phoneCounter
                        // where it was, which no later code reads.
                        System.Windows.Forms.MessageBox.Show("INI-File error 03. See Help", var__inidatei_csappname,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Question,
                        System.Windows.Forms.MessageBoxDefaultButton.Button1).ToString(cul);
                        var__inidatei_phonepattern = new string[]{"500","500"};
                        break;
                      }
                      phoneCounter = phoneCounter+1;
                      index = phoneCounter.ToString(cul);
                    }
                  } else {
                    // An empty value such as "PHONEPATTERN=" shows error 04 instead of splitting,
                    // and falls back to the default pattern.
                    System.Windows.Forms.MessageBox.Show("INI-File error 04. See Help",
                    var__inidatei_csappname, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Question,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1).ToString(cul);
                    var__inidatei_phonepattern = new string[]{"500","500"};
                  }
                  // The count is recomputed after every PHONEPATTERN line so that it always
                  // matches the array that was kept. For example, "500,300,500" gives "3", and any
                  // reset gives "2".
                  var__inidatei_phoneanzarray = ((System.Array)var__inidatei_phonepattern).GetLength(0).ToString(cul);
                  matched = true;
                } else if (selector=="SMSAKTIV") {
                  if (LCompareEqual(value, "1")) {
                    var__inidatei_smsaktiv = "1";
                  } else {
                    var__inidatei_smsaktiv = "0";
                  }
                  matched = true;
                } else if (selector=="SMSALTERNATIVE") {
                  if (LCompareEqual(value, "1")) {
                    var__inidatei_smsalternative = "1";
                  } else {
                    var__inidatei_smsalternative = "0";
                  }
                  matched = true;
                } else if (selector=="SMSPROFILENORMAL") {
                  if (LCompareEqual(value, "1")) {
                    var__inidatei_smsprofilenormal = "1";
                  } else {
                    var__inidatei_smsprofilenormal = "0";
                  }
                  matched = true;
                } else if (selector=="SMSPROFILESILENT") {
                  if (LCompareEqual(value, "1")) {
                    var__inidatei_smsprofilesilent = "1";
                  } else {
                    var__inidatei_smsprofilesilent = "0";
                  }
                  matched = true;
                } else if (selector=="SMSPROFILEVIBRATE") {
                  if (LCompareEqual(value, "1")) {
                    var__inidatei_smsprofilevibrate = "1";
                  } else {
                    var__inidatei_smsprofilevibrate = "0";
                  }
                  matched = true;
                } else if (selector=="SMSREPEATPATTERN") {
                  // A repeat count is kept only if it is numeric and strictly between 0 and 99.
                  // For example, "5" is kept and "150" or "0" becomes "1". A non-numeric value
                  // leaves the previous count unchanged but still counts as matched.
                  if (Other.IsNumber(value)=="true") {
                    if ((value == ""? 0: double.Parse(value, cul))>0
                    &&(value == ""? 0: double.Parse(value, cul))<99) {
                      var__inidatei_smsrepeatpattern = value.Replace(" ", "");
                    } else {
                      var__inidatei_smsrepeatpattern = "1";
                    }
                  }
                  matched = true;
                } else if (selector=="SMSPATTERN") {
                  // The SMS pattern is checked the same way as the phone pattern, with errors 05
                  // and 06. It falls back to the array shown here, not to the default set at the
                  // top.
                  if (!(LCompareEqual(value, ""))) {
                    var__inidatei_smspattern = value.Split(",".ToCharArray());
                    index = "0";
                    smsLastIndex = ((System.Array)var__inidatei_smspattern).GetLength(0)-1;
                    smsCounter = double.Parse(index, cul);
                    while (smsCounter<=smsLastIndex) {
                      if (Other.IsNumber(((string[])var__inidatei_smspattern)[(int)(index == ""? 0: double.Parse(index, cul))])
                       =="false") {
                        System.Windows.Forms.MessageBox.Show("INI-File error 05. See Help", var__inidatei_csappname,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Question,
                        System.Windows.Forms.MessageBoxDefaultButton.Button1).ToString(cul);
                        var__inidatei_smspattern = new string[]{"500","500"};
                        break;
                      }
                      smsCounter = smsCounter+1;
                      index = smsCounter.ToString(cul);
                    }
                  } else {
                    System.Windows.Forms.MessageBox.Show("INI-File error 06. See Help",
                    var__inidatei_csappname, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Question,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1).ToString(cul);
                    var__inidatei_smspattern = new string[]{"500","500"};
                  }
                  // The SMS count is refreshed after each SMSPATTERN line, just as the phone count
                  // is.
                  var__inidatei_smsanzarray = ((System.Array)var__inidatei_smspattern).GetLength(0).ToString(cul);
                  matched = true;
                } else if (selector=="EMAILAKTIV") {
                  if (LCompareEqual(value, "1")) {
                    var__inidatei_emailaktiv = "1";
                  } else {
                    var__inidatei_emailaktiv = "0";
                  }
                  matched = true;
                } else if (selector=="EMAILPROFILENORMAL") {
                  if (LCompareEqual(value, "1")) {
                    var__inidatei_emailprofilenormal = "1";
                  } else {
                    var__inidatei_emailprofilenormal = "0";
                  }
                  matched = true;
                } else if (selector=="EMAILPROFILESILENT") {
                  if (LCompareEqual(value, "1")) {
                    var__inidatei_emailprofilesilent = "1";
                  } else {
                    var__inidatei_emailprofilesilent = "0";
                  }
                  matched = true;
                } else if (selector=="EMAILPROFILEVIBRATE") {
                  if (LCompareEqual(value, "1")) {
                    var__inidatei_emailprofilevibrate = "1";
                  } else {
                    var__inidatei_emailprofilevibrate = "0";
                  }
                  matched = true;
                } else if (selector=="EMAILREPEATPATTERN") {
                  if (Other.IsNumber(value)=="true") {
                    // Same range rule as SMSREPEATPATTERN: only numbers between 1 and 98 are kept
                    // unchanged.
                    if ((value == ""? 0: double.Parse(value, cul))>0
                    &&(value == ""? 0: double.Parse(value, cul))<99) {
                      var__inidatei_emailrepeatpattern = value.Replace(" ", "");
                    } else {
                      var__inidatei_emailrepeatpattern = "1";
                    }
                  }
                  matched = true;
                } else if (selector=="EMAILPATTERN") {
                  // The e-mail pattern uses errors 07 and 08 and is otherwise handled like the SMS
                  // pattern.
                  if (!(LCompareEqual(value, ""))) {
                    var__inidatei_emailpattern = value.Split(",".ToCharArray());
                    index = "0";
                    emailLastIndex = ((System.Array)var__inidatei_emailpattern).GetLength(0)-1;
                    emailCounter = double.Parse(index, cul);
                    while (emailCounter<=emailLastIndex) {
                      if (Other.IsNumber(((string[])var__inidatei_emailpattern)[(int)(index == ""? 0: double.Parse(index, cul))])
                       =="false") {
                        System.Windows.Forms.MessageBox.Show("INI-File error 07. See Help", var__inidatei_csappname,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Question,
                        System.Windows.Forms.MessageBoxDefaultButton.Button1).ToString(cul);
                        var__inidatei_emailpattern = new string[]{"500","500"};
                        break;
                      }
                      emailCounter = emailCounter+1;
                      index = emailCounter.ToString(cul);
                    }
                  } else {
                    System.Windows.Forms.MessageBox.Show("INI-File error 08. See Help",
                    var__inidatei_csappname, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Question,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1).ToString(cul);
                    var__inidatei_emailpattern = new string[]{"500","500"};
                  }
                  var__inidatei_emailanzarray = ((System.Array)var__inidatei_emailpattern).GetLength(0).ToString(cul);
                  matched = true;
                }
                // A known key sets matched. An unknown non-empty key also ends the loop, because
                // selector is not empty, so it is silently ignored.
                if (matched||!(selector=="")) {
                  break;
                }
                // This is reached only when the key is empty. It gives the loop a non-empty
                // selector so that the next pass ends it.
                selector = "0";
              }
            }
            // The next line is read whether or not the current one was used. A null turns into the
            // end marker, which ends the outer loop.
            if ((nextLine = ((System.IO.StreamReader)htStreams["_inidatei_con1"]).ReadLine())!=
            null) {
              line = nextLine;
            }
            else{
              line = "@eof@";
            }
          }
          // The reader is closed and its key removed, so a later call can register
          // "_inidatei_con1" again.
          if (htStreams.Contains("_inidatei_con1")) {
            ((IStream)htStreams["_inidatei_con1"]).Close();
            htStreams.Remove("_inidatei_con1");
            System.GC.Collect();
          }
        }
        return "";
      } catch (Exception e) {
        ShowError(e, "__inidatei_iniread");
        return "";
      }
    }
    /// <summary>
    /// Handles a click on the language list. It copies the chosen language file over VIBRO.LNG,
    /// reloads the strings, may ask the first-start question, and then rebuilds the interface so
    /// that it shows the new texts.
    /// </summary>
    private string __main_listsprache_click()
    {
      try {
        // LastClickedIndex is compared with the last valid position, Count - 1. If no item is in
        // range, the copy is skipped, but the reload and the rebuild still run with the current
        // VIBRO.LNG.
        if (__main_listsprache.LastClickedIndex<=__main_listsprache.Count-1) {
          __main_listitem.Value = (bControls._pictureListItem)__main_listsprache.GetItem(
          (int)__main_listsprache.LastClickedIndex);
          // The item's text chooses the source file. For example, "EN" copies b4pdir\VIBRO.EN.LNG
          // over b4pdir\VIBRO.LNG, replacing it because the overwrite flag is true.
          System.IO.File.Copy(System.IO.Path.Combine(b4pdir, b4pdir+"\\VIBRO."+__main_listitem.
          Text+".LNG"), System.IO.Path.Combine(b4pdir, b4pdir+"\\VIBRO.LNG"), true);
        }
        // The strings are reloaded before the prompt, so var__lang_firststart_text01 is already
        // shown in the newly chosen language.
        __lang_readfile();
        // The question appears only when FIRSTSTART was read as "1". Answering Yes sets it to "0"
        // and calls __inidatei_iniwrite. Answering No leaves it "1", so the question comes back on
        // the next language click.
        if (LCompareEqual(var__inidatei_firststart, "1")) {
          if (System.Windows.Forms.MessageBox.Show(var__lang_firststart_text01, "VibroCFG",
          System.Windows.Forms.MessageBoxButtons.YesNo,
          System.Windows.Forms.MessageBoxIcon.Exclamation,
          System.Windows.Forms.MessageBoxDefaultButton.Button1)==
          System.Windows.Forms.DialogResult.Yes) {
            var__inidatei_firststart = "0";
            __inidatei_iniwrite();
          }
        }
        // The teardown has to come first, because the create step runs against the same htControls
        // keys and lists that the teardown removes and empties.
        __main_destroyoberflaeche();
        __main_createoberflaeche();
        // The main list is brought in front of the rebuilt panels, so the user sees it after a
        // language change.
        __main_listhaupt.BringToFront();
        return "";
      } catch (Exception e) {
        ShowError(e, "__main_listsprache_click");
        return "";
      }
    }
    /// <summary>
    /// Ends the program. With a main form, closing that form ends it; without one, CloseProgram is
    /// called directly.
    /// </summary>
    private string __main_main_close()
    {
      try {
        if (mainForm != null) {
          // We are a Form.
          mainForm.Close();
        } else {
          // We are a Module.
          CloseProgram();
        }
        return "";
      } catch (Exception e) {
        // Any exception raised while closing is reported, and the method still returns an empty
        // string.
        ShowError(e, "__main_main_close");
        return "";
      }
    }
  }
}
