/*
 * Loads the on-screen texts from the language file into the var__lang_ fields, and handles the
 * pattern test button, the save-on-close prompt, clicks on the main list, log writing and the
 * donation link. The language fields read here are the message and row texts that the other
 * handlers show, so their prompts show whatever the last read left in them. Each file stream is
 * held in htStreams under a fixed key only while it is read or written. VIBRO.EXE is looked for
 * with __main_processfind, killed through __main_dzhw1 and started through this.Other.Shell, and
 * each step is checked once after a one-second wait. Every handler returns an empty string and
 * passes exceptions to ShowError with its own name.
 */
using Telnorel;
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Telnorel {
public partial class b4p {
   /// <summary>
   /// Reads VIBRO.LNG from b4pdir line by line and stores the text of each known KEY=text line in
   /// the matching var__lang_ field. Lines without an equals sign and unknown keys are skipped, and
   /// a key that appears twice keeps its last text. A missing file only shows a message box.
   /// </summary>
   private string __lang_readfile() {
      string __lang_readfile = "";
      try {
         string var___lang_filename, var___lang_position, var___lang_breakregel, var___lang_regel, var___lang_index, var___lang_text, 
         var___lang_varname;
         // Runs before the file is read, so any value it sets is overwritten by keys found in the
         // file and kept for keys the file lacks.
         __lang_init(); 
         var___lang_filename = b4pdir + "\\VIBRO.LNG"; 
         // The existence check compares the boolean's text form with "true"; when it fails, no
         // field is changed after __lang_init and only the message box in the else branch is
         // shown.
         if ((System.IO.File.Exists(System.IO.Path.Combine(b4pdir, var___lang_filename))).ToString(cul).ToLower(cul)=="true") 
         {
            // The reader is registered in htStreams under "_lang_con1" and looked up there for
            // every ReadLine, so the key must be free on entry; it is removed again after the last
            // line.
            htStreams.Add("_lang_con1", new CStreamReader(System.IO.Path.Combine(b4pdir, 
            var___lang_filename), System.Text.Encoding.UTF8));
            var___lang_breakregel = ((System.IO.StreamReader)htStreams["_lang_con1"]).ReadLine();  
            
            // A null from ReadLine, as for an empty file, becomes the sentinel "@eof@", which ends
            // the loop; a line that LCompareEqual finds equal to the sentinel also stops reading
            // there.
            var___lang_regel =  var___lang_breakregel == null ? "@eof@" : var___lang_breakregel; 
            while(!LCompareEqual(var___lang_regel,"@eof@"))  
            {
               // The position of the first equals sign is kept as text, so "not found" is tested
               // against the string form of -1 and every later use parses the position back to a
               // number.
               var___lang_position = (var___lang_regel.IndexOf("=",0)).ToString(cul);
               if (!LCompareEqual(var___lang_position,(-1d).ToString(cul))) 
               {
                  // The key is everything before the first equals sign, upper-cased and stripped
                  // of all spaces; for example " hauptmenu_text01 =Start" gives the key
                  // "HAUPTMENU_TEXT01".
                  var___lang_varname = this.Other.SubString(var___lang_regel,0,(int)(var___lang_position=="" ? 0d : double.Parse(var___lang_position, cul))).ToUpper(cul).Replace(" ",""); 
                  // The text starts one character after the equals sign and keeps its spaces and
                  // case; in "SMSMenu_Text01=Hallo" the sign is at index 14, so the text starts at
                  // index 15.
                  var___lang_text = this.Other.SubString(var___lang_regel,(int)((var___lang_position=="" ? 0d : double.Parse(var___lang_position, cul))+1d),(int)(var___lang_regel.Length - (var___lang_position=="" ? 0d : double.Parse(var___lang_position, cul)))); 
   				    
                  // isCase records whether one of the branches below matched the key.
                  bool isCase = false;
                  var___lang_index = var___lang_varname;
                  // The loop runs at most twice: it stops after the first pass when a key matched
                  // or the key is not empty. An empty key, from a line starting with "=", is
                  // replaced by "0", which matches no branch and stops the second pass.
                  while(true) {
                    // Each branch compares with the upper-cased name, because the key was
                    // upper-cased when it was cut from the line.
                    if (var___lang_index == "FirstStart_Text01".ToUpper(cul)) {
                      var__lang_firststart_text01 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "HauptMenu_Text01".ToUpper(cul)) {
                      var__lang_hauptmenu_text01 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "HauptMenu_Text02".ToUpper(cul)) {
                      var__lang_hauptmenu_text02 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "HauptMenu_Text03".ToUpper(cul)) {
                      var__lang_hauptmenu_text03 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "HauptMenu_Text04".ToUpper(cul)) {
                      var__lang_hauptmenu_text04 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "HauptMenu_Text05".ToUpper(cul)) {
                      var__lang_hauptmenu_text05 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "HauptMenu_Text06".ToUpper(cul)) {
                      var__lang_hauptmenu_text06 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "HauptMenu_Text07".ToUpper(cul)) {
                      var__lang_hauptmenu_text07 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "PhoneMenu_Text01".ToUpper(cul)) {
                      var__lang_phonemenu_text01 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "PhoneMenu_Text02".ToUpper(cul)) {
                      var__lang_phonemenu_text02 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "PhoneMenu_Text03".ToUpper(cul)) {
                      var__lang_phonemenu_text03 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "PhoneMenu_Text04".ToUpper(cul)) {
                      var__lang_phonemenu_text04 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "PhoneMenu_Text05".ToUpper(cul)) {
                      var__lang_phonemenu_text05 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "SMSMenu_Text01".ToUpper(cul)) {
                      var__lang_smsmenu_text01 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "SMSMenu_Text02".ToUpper(cul)) {
                      var__lang_smsmenu_text02 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "SMSMenu_Text03".ToUpper(cul)) {
                      var__lang_smsmenu_text03 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "SMSMenu_Text04".ToUpper(cul)) {
                      var__lang_smsmenu_text04 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "SMSMenu_Text05".ToUpper(cul)) {
                      var__lang_smsmenu_text05 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "SMSMenu_Text06".ToUpper(cul)) {
                      var__lang_smsmenu_text06 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "SMSMenu_Text07".ToUpper(cul)) {
                      var__lang_smsmenu_text07 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "EMailMenu_Text01".ToUpper(cul)) {
                      var__lang_emailmenu_text01 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "EMailMenu_Text02".ToUpper(cul)) {
                      var__lang_emailmenu_text02 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "EMailMenu_Text03".ToUpper(cul)) {
                      var__lang_emailmenu_text03 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "EMailMenu_Text04".ToUpper(cul)) {
                      var__lang_emailmenu_text04 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "EMailMenu_Text05".ToUpper(cul)) {
                      var__lang_emailmenu_text05 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "EMailMenu_Text06".ToUpper(cul)) {
                      var__lang_emailmenu_text06 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "AdvanceMenu_Text01".ToUpper(cul)) {
                      var__lang_advancemenu_text01 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "AdvanceMenu_Text02".ToUpper(cul)) {
                      var__lang_advancemenu_text02 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "AdvanceMenu_Text03".ToUpper(cul)) {
                      var__lang_advancemenu_text03 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "AdvanceMenu_Text04".ToUpper(cul)) {
                      var__lang_advancemenu_text04 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "PatternTestButon_Text01".ToUpper(cul)) {
                      var__lang_patterntestbuton_text01 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "AllgBackButton_Text01".ToUpper(cul)) {
                      var__lang_allgbackbutton_text01 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "AllgVibroRun_Text01".ToUpper(cul)) {
                      var__lang_allgvibrorun_text01 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "AllgVibroRun_Text02".ToUpper(cul)) {
                      var__lang_allgvibrorun_text02 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "AllgVibroRun_Text03".ToUpper(cul)) {
                      var__lang_allgvibrorun_text03 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "AllgVibroRun_Text04".ToUpper(cul)) {
                      var__lang_allgvibrorun_text04 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "AllgClose_Text01".ToUpper(cul)) {
                      var__lang_allgclose_text01 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "AllgClose_Text02".ToUpper(cul)) {
                      var__lang_allgclose_text02 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "AllgClose_Text03".ToUpper(cul)) {
                      var__lang_allgclose_text03 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "AllgClose_Text04".ToUpper(cul)) {
                      var__lang_allgclose_text04 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "AllgClose_Text05".ToUpper(cul)) {
                      var__lang_allgclose_text05 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "AllgPattern_Error01".ToUpper(cul)) {
                      var__lang_allgpattern_error01 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "AllgPattern_Error02".ToUpper(cul)) {
                      var__lang_allgpattern_error02 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "AllgPattern_Error03".ToUpper(cul)) {
                      var__lang_allgpattern_error03 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "AllgPattern_Error04".ToUpper(cul)) {
                      var__lang_allgpattern_error04 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "AllgPattern_Error05".ToUpper(cul)) {
                      var__lang_allgpattern_error05 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "PhonePattern_Text01".ToUpper(cul)) {
                      var__lang_phonepattern_text01 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "PhonePattern_Text02".ToUpper(cul)) {
                      var__lang_phonepattern_text02 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "PhoneProfile_Text01".ToUpper(cul)) {
                      var__lang_phoneprofile_text01 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "PhoneProfile_Text02".ToUpper(cul)) {
                      var__lang_phoneprofile_text02 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "PhoneProfile_Text03".ToUpper(cul)) {
                      var__lang_phoneprofile_text03 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "PhoneProfile_Text04".ToUpper(cul)) {
                      var__lang_phoneprofile_text04 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "PhoneProfile_Text05".ToUpper(cul)) {
                      var__lang_phoneprofile_text05 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "SMSPattern_Text01".ToUpper(cul)) {
                      var__lang_smspattern_text01 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "SMSPattern_Text02".ToUpper(cul)) {
                      var__lang_smspattern_text02 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "SMSPatternRepeat_Text01".ToUpper(cul)) {
                      var__lang_smspatternrepeat_text01 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "SMSPatternRepeat_Text02".ToUpper(cul)) {
                      var__lang_smspatternrepeat_text02 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "SMSProfile_Text01".ToUpper(cul)) {
                      var__lang_smsprofile_text01 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "SMSProfile_Text02".ToUpper(cul)) {
                      var__lang_smsprofile_text02 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "SMSProfile_Text03".ToUpper(cul)) {
                      var__lang_smsprofile_text03 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "SMSProfile_Text04".ToUpper(cul)) {
                      var__lang_smsprofile_text04 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "SMSProfile_Text05".ToUpper(cul)) {
                      var__lang_smsprofile_text05 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "EMailPattern_Text01".ToUpper(cul)) {
                      var__lang_emailpattern_text01 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "EMailPattern_Text02".ToUpper(cul)) {
                      var__lang_emailpattern_text02 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "EMailPatternRepeat_Text01".ToUpper(cul)) {
                      var__lang_emailpatternrepeat_text01 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "EMailPatternRepeat_Text02".ToUpper(cul)) {
                      var__lang_emailpatternrepeat_text02 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "EMailProfile_Text01".ToUpper(cul)) {
                      var__lang_emailprofile_text01 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "EMailProfile_Text02".ToUpper(cul)) {
                      var__lang_emailprofile_text02 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "EMailProfile_Text03".ToUpper(cul)) {
                      var__lang_emailprofile_text03 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "EMailProfile_Text04".ToUpper(cul)) {
                      var__lang_emailprofile_text04 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "EMailProfile_Text05".ToUpper(cul)) {
                      var__lang_emailprofile_text05 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "AdvanceVibrator_Text01".ToUpper(cul)) {
                      var__lang_advancevibrator_text01 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "AdvanceVibrator_Text02".ToUpper(cul)) {
                      var__lang_advancevibrator_text02 = var___lang_text;
                      isCase = true;
                    } else if (var___lang_index == "AdvanceSprache_Text01".ToUpper(cul)) {
                      var__lang_advancesprache_text01 = var___lang_text;
                      isCase = true;
                    }
                    if (isCase||(var___lang_index != "")) {
                      break;
                    }
                    var___lang_index = "0";
                  }
               }
                   
               // Reads the line for the next pass; null at the end of the file becomes the "@eof@"
               // sentinel, as for the first line.
               if ( (var___lang_breakregel = ((System.IO.StreamReader)htStreams["_lang_con1"]).ReadLine()) != null) {
                 var___lang_regel =  var___lang_breakregel; 
               }   
               else var___lang_regel = "@eof@";
            }
            // Closes the reader and frees the "_lang_con1" key so that a later call can register
            // it again.
            if (htStreams.Contains("_lang_con1")) 
            {
               ((IStream)htStreams["_lang_con1"]).Close();
               htStreams.Remove("_lang_con1");
               System.GC.Collect();
            }
         }
         else MessageBox.Show("Error INI-Read! Set Standart.", "VibroCFG", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
         __lang_readfile = ""; 
      } 
      catch(System.Exception ex) 
      {
         // Exceptions from opening, reading or parsing are shown through ShowError with this
         // method's name, and the result stays empty.
         ShowError(ex,"__lang_readfile");
         __lang_readfile = ""; 
      }
     
     
      return __lang_readfile;
   }
   /// <summary>
   /// Checks the comma-separated pattern in __main_patterntextbox and, if it is valid, plays it on
   /// the vibrator LED as alternating on and off phases whose lengths in milliseconds are the
   /// pattern values. Each failed check shows its own message and focuses the text box. All checks
   /// run, so one input can raise several messages, and the pattern is played only when none
   /// failed.
   /// </summary>
   private string __main_patternbuttontest_click() {
      string __main_patternbuttontest_click = "";
      try {
         // The error flag and the loop counter are kept as text ("true"/"false", digits) and
         // parsed back wherever a number is needed.
         string var___main_element = "", var___main_patternerror, var___main_intcount, var___main_schalter;
         double var___main_lastindex, var___main_loopcount;
         var___main_patternerror = "false"; 
         // An empty box skips all checks and shows var__lang_allgpattern_error05 instead.
         if (!LCompareEqual(((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_patterntextbox"]).Text,"")) 
         {
            // The split result is stored in the field var__main_spattern, which the play loop
            // below reads again; an empty entry between two commas is kept as its own element.
            var__main_spattern = ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_patterntextbox"]).Text.Split(",".ToCharArray());
            // At least two values are needed; "5" has one element, so it fails here and also fails
            // the even-count check below.
            if (((System.Array)var__main_spattern).GetLength(0) < 2d) 
            {
               MessageBox.Show(var__lang_allgpattern_error01, "VibroCFG", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
               var___main_patternerror = "true"; 
               
               ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_patterntextbox"]).Focus();
            }
            // An odd count is rejected so that the values pair up as on and off times;
            // "200,100,200" has three elements and fails.
            if ((((System.Array)var__main_spattern).GetLength(0) % 2d).ToString(cul) != "0") 
            {
               MessageBox.Show(var__lang_allgpattern_error02, "VibroCFG", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
               var___main_patternerror = "true"; 
               
               ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_patterntextbox"]).Focus();
            }
            // Walks every element from index 0 to the last and checks it with this.Other.IsNumber,
            // which answers in text form.
            var___main_intcount = "0"; 
            var___main_lastindex = ((System.Array)var__main_spattern).GetLength(0) - 1d;  var___main_loopcount=double.Parse(var___main_intcount, cul);
            while(var___main_loopcount<= var___main_lastindex) {
               var___main_element = ((string[])var__main_spattern)[(int)(var___main_intcount=="" ? 0d : double.Parse(var___main_intcount, cul))];
               if (LCompareEqual(this.Other.IsNumber(var___main_element == null ? "" : var___main_element),"false")) 
               {
                  // The message puts the 1-based position of the bad value between two language
                  // texts, so a bad third value shows position 3.
                  MessageBox.Show(var__lang_allgpattern_error03 + " " + ((var___main_intcount=="" ? 0d : double.Parse(var___main_intcount, cul))+1d).ToString(cul) + " " + var__lang_allgpattern_error04, "VibroCFG", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
                  var___main_patternerror = "true"; 
                  
                  ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_patterntextbox"]).Focus();
               }
               var___main_loopcount = var___main_loopcount + 1d;
               var___main_intcount = var___main_loopcount.ToString(cul);
            }
         }
         else 
         {
            MessageBox.Show(var__lang_allgpattern_error05, "VibroCFG", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
            var___main_patternerror = "true"; 
            
         }
         // The pattern is played only when every check passed.
         if (LCompareEqual(var___main_patternerror,"false")) 
         {
            var___main_intcount = "0"; 
            // var___main_schalter tracks whether the LED is on; starting at "false" makes the
            // first step switch it on.
            var___main_schalter = "false";
            // Each pass flips the LED and then sleeps for the current value, so even indexes are
            // on times and odd indexes off times. "200,100,200,100" gives on 200 ms, off 100 ms,
            // on 200 ms, off 100 ms, about 600 ms in all, and the calling thread is blocked until
            // the pattern ends.
            do
            {
               if (LCompareEqual(var___main_schalter,"true")) 
               {
                  // The LED index comes from var__inidatei_vibratornr parsed as a number; an empty
                  // value selects LED 0.
                  __main_dzled1.DeActivateLed((int)(var__inidatei_vibratornr=="" ? 0d : double.Parse(var__inidatei_vibratornr, cul)));
                  var___main_schalter = "false"; 
                  
               }
               else 
               {
                  __main_dzled1.ActivateLed((int)(var__inidatei_vibratornr=="" ? 0d : double.Parse(var__inidatei_vibratornr, cul)));
                  var___main_schalter = "true"; 
                  
               }
               var___main_element =  ((string[])var__main_spattern)[(int)(var___main_intcount=="" ? 0d : double.Parse(var___main_intcount, cul))]; 	
               // A null element sleeps 0 ms and an empty one is read as "0"; any other value is
               // parsed with cul.
               System.Threading.Thread.Sleep((int)(var___main_element==null ? 0d : double.Parse(var___main_element == "" ? "0" : var___main_element, cul)));
               var___main_intcount = ((var___main_intcount=="" ? 0d : double.Parse(var___main_intcount, cul))+1d).ToString(cul); 
               
            }while((var___main_intcount=="" ? 0d : double.Parse(var___main_intcount, cul)) < ((System.Array)var__main_spattern).GetLength(0)); 
            // A final switch-off runs after the loop, even though an even-length pattern already
            // ended with the LED off, so the LED is always left off.
            __main_dzled1.DeActivateLed((int)(var__inidatei_vibratornr=="" ? 0d : double.Parse(var__inidatei_vibratornr, cul)));
         }
         __main_patternbuttontest_click = ""; 
      } 
      catch(System.Exception ex) 
      {
         ShowError(ex,"__main_patternbuttontest_click");
         __main_patternbuttontest_click = ""; 
      }
     
     
      return __main_patternbuttontest_click;
   }
   /// <summary>
   /// When var__main_baenderung is "true", asks whether to save. Yes writes the settings with
   /// __inidatei_iniwrite, then restarts VIBRO.EXE if it is running or offers to start it if not.
   /// No, or no pending change, leaves everything as it is, and a failed stop or start only shows a
   /// message.
   /// </summary>
   private string __main_frmmain_close() {
      string __main_frmmain_close = "";
      try {
         if (LCompareEqual(var__main_baenderung,"true")) 
         {
            if (MessageBox.Show(var__lang_allgclose_text01, "VibroCFG", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) 
            {
               __inidatei_iniwrite();
               // Lets pending window messages run after the write and before the process is looked
               // for.
               System.Windows.Forms.Application.DoEvents();
               if (LCompareEqual(__main_processfind(),"true")) 
               {
                  // Kills the running VIBRO.EXE; one second later __main_processfind must report
                  // it gone, otherwise text02 is shown and no restart is tried.
                  __main_dzhw1.KillProcess("VIBRO.EXE");
                  System.Threading.Thread.Sleep(1000);
                  if (LCompareEqual(__main_processfind(),"true")) 
                  {
                     MessageBox.Show(var__lang_allgclose_text02, "VibroCFG", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
                  }
                  else 
                  {
                     // Starts VIBRO.EXE from b4pdir and checks one second later that it runs,
                     // showing text03 if it does not.
                     this.Other.Shell(b4pdir + "\\VIBRO.EXE","");
                     System.Threading.Thread.Sleep(1000);
                     if (LCompareEqual(__main_processfind(),"false")) 
                     {
                        MessageBox.Show(var__lang_allgclose_text03, "VibroCFG", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
                     }
                  }
               }
               else if (MessageBox.Show(var__lang_allgclose_text04, "VibroCFG", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) 
               {
                  // Reached only when VIBRO.EXE was not running and the user answered Yes; it
                  // starts the program and checks it the same way as the restart above.
                  this.Other.Shell(b4pdir + "\\VIBRO.EXE","");
                  System.Threading.Thread.Sleep(1000);
                  if (LCompareEqual(__main_processfind(),"false")) 
                  {
                     MessageBox.Show(var__lang_allgclose_text03, "VibroCFG", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
                  }
               }
            }
         }
         __main_frmmain_close = ""; 
      } 
      catch(System.Exception ex) 
      {
         ShowError(ex,"__main_frmmain_close");
         __main_frmmain_close = ""; 
      }
     
     
      return __main_frmmain_close;
   }
   /// <summary>
   /// Acts on a click on the main list by its LastClickedIndex: row 1 stops or starts VIBRO.EXE and
   /// relabels that row, rows 2 to 5 bring the phone, SMS, e-mail and advanced lists to the front,
   /// row 6 the about panel, and row 7 calls __main_main_close. Row 0 and any other index do
   /// nothing.
   /// </summary>
   private string __main_listhaupt_click() {
      string __main_listhaupt_click = "";
      try {
         // The index is turned into text with cul and matched against string labels, so only the
         // digits 1 to 7 select a case.
         switch(__main_listhaupt.LastClickedIndex.ToString(cul)) 
         {
            case  "1":
            // If VIBRO.EXE runs, offers to stop it; if not, offers to start it. The row text
            // changes only after __main_processfind confirms the new state one second later.
            if (LCompareEqual(__main_processfind(),"true")) 
            {
               if (MessageBox.Show(var__lang_allgvibrorun_text04, "VibroCFG", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) 
               {
                  __main_dzhw1.KillProcess("VIBRO.EXE");
                  System.Threading.Thread.Sleep(1000);
                  if (LCompareEqual(__main_processfind(),"true")) 
                  {
                     MessageBox.Show(var__lang_allgclose_text02, "VibroCFG", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
                  }
                  else 
                  {
                     // __main_listitem is pointed at the clicked row so its Text can be set; after
                     // a confirmed stop the row shows var__lang_allgvibrorun_text02.
                     __main_listitem.Value = (bControls._pictureListItem)(__main_listhaupt.GetItem((int)((double)__main_listhaupt.LastClickedIndex)));
                     __main_listitem.Text = var__lang_allgvibrorun_text02;
                  }
               }
            }
            else if (MessageBox.Show(var__lang_allgvibrorun_text03, "VibroCFG", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) 
            {
               this.Other.Shell(b4pdir + "\\VIBRO.EXE","");
               System.Threading.Thread.Sleep(1000);
               if (LCompareEqual(__main_processfind(),"false")) 
               {
                  // The start was not confirmed, so a message is shown and the row keeps its
                  // current text.
                  MessageBox.Show(var__lang_allgclose_text05, "VibroCFG", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
               }
               else 
               {
                  __main_listitem.Value = (bControls._pictureListItem)(__main_listhaupt.GetItem((int)((double)__main_listhaupt.LastClickedIndex)));
                  // The start was confirmed, so the row now shows var__lang_allgvibrorun_text01.
                  __main_listitem.Text = var__lang_allgvibrorun_text01;
               }
            }
            break;
            case  "2":
            __main_listphone.BringToFront();
            break;
            case  "3":
            __main_listsms.BringToFront();
            break;
            case  "4":
            __main_listemail.BringToFront();
            break;
            case  "5":
            __main_listadvance.BringToFront();
            break;
            case  "6":
            ((Telnorel.EnhancedControls.CEnhancedPanel)htControls["__main_about"]).BringToFront();
            break;
            case  "7":
            __main_main_close();
            break;
            default:
            break;
         }
         __main_listhaupt_click = ""; 
      }
      catch(System.Exception ex) 
      {
         ShowError(ex,"__main_listhaupt_click");
         __main_listhaupt_click = ""; 
      }
      return __main_listhaupt_click;
   }
   /// <summary>
   /// Writes one line, prefixed with the current time in timeFormat, to b4pdir\&lt;name&gt;.LOG;
   /// for example the name "VIBRO" writes to VIBRO.LOG. The writer is opened, used and closed
   /// within the call under the key "_inidatei_con1", so no stream stays open between calls.
   /// </summary>
   private string __inidatei_writelog(string var__inidatei_sname,string var__inidatei_stext) {
      string __inidatei_writelog = "";
      try {
         string var___inidatei_logfilename;
         // The timestamp is put in front of the given text before the file is opened.
         var__inidatei_stext = new System.DateTime((long)(double)System.DateTime.Now.Ticks).ToString(timeFormat, cul) + " " + var__inidatei_stext; 
         
         var___inidatei_logfilename = b4pdir + "\\" + var__inidatei_sname + ".LOG"; 
         
         // The writer stays registered in htStreams only while the line is written; the inner
         // finally removes and closes it even when WriteLine throws.
         htStreams.Add("_inidatei_con1", new CStreamWriter(System.IO.Path.Combine(b4pdir, var___inidatei_logfilename), true, System.Text.Encoding.UTF8));
         try 
         {
            ((System.IO.StreamWriter)htStreams["_inidatei_con1"]).WriteLine(var__inidatei_stext);
         }
         finally 
         {
            if (htStreams.Contains("_inidatei_con1")) 
            {
               IStream var___inidatei_con1 = (IStream)htStreams["_inidatei_con1"];
               // The key is removed before Close, so it is free again even if closing throws.
               htStreams.Remove("_inidatei_con1");
               var___inidatei_con1.Close();
               System.GC.Collect();
            }
         }
         __inidatei_writelog = ""; 
      } 
      catch(System.Exception ex) 
      {
         ShowError(ex,"__inidatei_writelog");
         __inidatei_writelog = ""; 
      }
     
     
      return __inidatei_writelog;
   }
   /// <summary>
   /// Starts iexplore.exe with the donation page address as its argument; a failure to start it
   /// goes to ShowError.
   /// </summary>
   private string __main_aboutbuttonspende_click() {
      try {
         this.Other.Shell("iexplore.exe","https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_BUTTON_ID");
         return "";
      } 
      catch(System.Exception ex) 
      {
         ShowError(ex, "__main_aboutbuttonspende_click");
         return "";
      }
   }
   
}
}
