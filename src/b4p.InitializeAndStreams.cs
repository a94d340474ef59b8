/*
 * Registers the named handlers of a partial class in a lookup table, builds the main form and its
 * image list, and handles the back button of a number-entry screen that writes the edited value
 * back into settings variables. When it writes the SMS or email repeat count, it clamps the value
 * to the range 1 to 30. The rest declares delegate shapes by argument count, shared scale
 * settings, thin file-stream wrappers that add the IStream interface, a comparer that orders
 * numeric strings, and a Hashtable that can scale controls as they are added. A single fixed
 * culture is used for all number parsing.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.IO;
using System.Globalization;

namespace Telnorel
{
    public partial class b4p
    {
        /// <summary>
        /// The false argument turns off user overrides, so "." is always the decimal separator when
        /// parsing, whatever the device's regional settings are; CCompareNumbers uses it too.
        /// </summary>
        public static CultureInfo cul = new CultureInfo("en-US", false);


        #region main_zahlenbuttonzurueck 
        public delegate string del0();
        /// <summary>
        /// var__main_izahlenauswahl picks the setting that the textbox was editing: "1" goes to
        /// var__inidatei_vibratornr, "2" to the SMS repeat pattern and "3" to the email repeat
        /// pattern. A value is stored, and var__main_baenderung set to "true", only when the text
        /// differs from var__main_szahlentextboxsave. The matching list is then brought to the
        /// front. Like every del0 handler it returns "".
        /// </summary>
        string __main_zahlenbuttonzurueck_click()
        {
            try
            {
                bool bExit = false;
                string statement_Select0_Value = var__main_izahlenauswahl;
                // The loop runs at most twice. Any non-empty selector breaks after the first pass,
                // so an unmatched value such as "0" does nothing. An empty selector is changed to
                // "0" and then breaks on the second pass.
                while (true)
                {
                    if (statement_Select0_Value == "1")
                    {
                        // Case "1" stores the typed text as it is, with no range check.
                        if (!LCompareEqual(var__main_szahlentextboxsave, ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_zahlentextbox"]).Text))
                        {
                            var__inidatei_vibratornr = ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_zahlentextbox"]).Text;
                            var__main_baenderung = "true";
                        }
                        __main_listadvance.BringToFront();
                        bExit = true;
                    }
                    else if (statement_Select0_Value == "2")
                    {
                        if (!LCompareEqual(var__main_szahlentextboxsave, ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_zahlentextbox"]).Text))
                        {
                            // double.Parse throws FormatException on text that is not a number.
                            // The catch below then reports it, and the selector reset at the end
                            // is skipped. Example values: "45" is stored as "30", "0.5" as "1",
                            // and "12" keeps the typed text.
                            if ((double.Parse(((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_zahlentextbox"]).Text, cul) >= 1))
                            {
                                if ((double.Parse(((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_zahlentextbox"]).Text, cul) <= 30))
                                {
                                    var__inidatei_smsrepeatpattern = ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_zahlentextbox"]).Text;
                                }
                                else
                                {
                                    var__inidatei_smsrepeatpattern = "30";
                                }
                            }
                            else
                            {
                                var__inidatei_smsrepeatpattern = "1";
                            }
                            var__main_baenderung = "true";
                        }
                        __main_listsms.BringToFront();
                        bExit = true;
                    }
                    else if (statement_Select0_Value == "3")
                    {
                        if (!LCompareEqual(var__main_szahlentextboxsave, ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_zahlentextbox"]).Text))
                        {
                            if ((double.Parse(((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_zahlentextbox"]).Text, cul) >= 1))
                            {
                                if ((double.Parse(((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_zahlentextbox"]).Text, cul) <= 30))
                                {
                                    var__inidatei_emailrepeatpattern = ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__main_zahlentextbox"]).Text;
                                }
                                else
                                {
                                    var__inidatei_emailrepeatpattern = "30";
                                }
                            }
                            else
                            {
                                var__inidatei_emailrepeatpattern = "1";
                            }
                            var__main_baenderung = "true";
                        }
                        __main_listemail.BringToFront();
                        bExit = true;
                    }
                    // The bitwise | evaluates both operands. This is harmless here, because both
                    // are plain bool values.
                    if ((bExit | statement_Select0_Value != ""))
                    {
                        break;
                    }
                    statement_Select0_Value = "0";
                }
                // Resetting to "0" means a later call does nothing until a selector is set again.
                var__main_izahlenauswahl = "0";
            }
            catch (Exception e)
            {
                // The handler name is passed along with the exception. The method still returns
                // "".
                ShowError(e, "__main_zahlenbuttonzurueck_click");
            }
            return "";
        }
        #endregion

        #region initialize constructor

        /// <summary>
        /// Each handler is added to htSubs under its own name, wrapped in the delegate type that
        /// matches its parameters: del0 for none, del1 for one string, del2 for two. Adding the
        /// same key twice would throw, so this must run only once per instance.
        /// </summary>
        private void initialize()
        {
            htSubs.Add("__main_zahlenbuttonzurueck_click", new del0(__main_zahlenbuttonzurueck_click));
            htSubs.Add("__inidatei_iniwrite", new del0(__inidatei_iniwrite));
            htSubs.Add("__main_profilebuttonzurueck_click", new del0(__main_profilebuttonzurueck_click));
            htSubs.Add("__main_profile2_click", new del0(__main_profile2_click));
            htSubs.Add("__main_sprache_update", new del0(__main_sprache_update));
            htSubs.Add("__main_listsms_click", new del0(__main_listsms_click));
            htSubs.Add("__main_zahlenbuttonplus_click", new del0(__main_zahlenbuttonplus_click));
            htSubs.Add("__inidatei_appname", new del0(__inidatei_appname));
            htSubs.Add("__main_profile1_click", new del0(__main_profile1_click));
            htSubs.Add("__main_processfind", new del0(__main_processfind));
            htSubs.Add("__main_aboutbuttonzurueck_click", new del0(__main_aboutbuttonzurueck_click));
            htSubs.Add("__main_profile_update", new del0(__main_profile_update));
            htSubs.Add("__main_createoberflaeche", new del0(__main_createoberflaeche));
            htSubs.Add("__main_aboutbuttonspende_click", new del0(__main_aboutbuttonspende_click));
            htSubs.Add("__inidatei_writelog", new del2(__inidatei_writelog));
            htSubs.Add("__main_listhaupt_click", new del0(__main_listhaupt_click));
            htSubs.Add("__main_frmmain_close", new del0(__main_frmmain_close));
            htSubs.Add("__main_patternbuttontest_click", new del0(__main_patternbuttontest_click));
            htSubs.Add("__lang_readfile", new del0(__lang_readfile));
            htSubs.Add("__main_main_close", new del0(__main_main_close));
            htSubs.Add("__main_listsprache_click", new del0(__main_listsprache_click));
            htSubs.Add("__inidatei_iniread", new del0(__inidatei_iniread));
            htSubs.Add("__main_destroyoberflaeche", new del0(__main_destroyoberflaeche));
            htSubs.Add("__main_zahlenbuttonminus_click", new del0(__main_zahlenbuttonminus_click));
            htSubs.Add("__main_patterntextbox_keypress", new del1(__main_patterntextbox_keypress));
            htSubs.Add("__main_pattern_update", new del0(__main_pattern_update));
            htSubs.Add("__main_patternbuttonzurueck_click", new del0(__main_patternbuttonzurueck_click));
            htSubs.Add("__main_profile3_click", new del0(__main_profile3_click));
            htSubs.Add("__main_listemail_click", new del0(__main_listemail_click));
            htSubs.Add("__main_zahlen_update", new del0(__main_zahlen_update));
            htSubs.Add("__main_app_start", new del0(__main_app_start));
            htSubs.Add("__main_listadvance_click", new del0(__main_listadvance_click));
            htSubs.Add("__main_listphone_click", new del0(__main_listphone_click));
            htSubs.Add("__lang_init", new del0(__lang_init));
            this.__main_frmmain = new Telnorel.EnhancedControls.CEnhancedForm(this);
            this.__main_frmmain.name = "__main_frmmain";
            this.__main_frmmain.Text = "VibroCFG";
            // The colour is given as a packed ARGB integer.
            this.__main_frmmain.BackColor = Color.FromArgb(-2302756);
            // Paints the form's graphics surface in the background colour. The using block
            // disposes the brush right after the fill.
            using (SolidBrush brush = new SolidBrush(this.__main_frmmain.BackColor))
                this.__main_frmmain.graphics.FillRectangle(brush, 0, 0, this.__main_frmmain.Width, this.__main_frmmain.Height);
            this.__main_frmmain.AddEvents();
            // The key matches the form's name field, so the form can be looked up by that string.
            this.htControls.Add("__main_frmmain", this.__main_frmmain);
            // The order of the Add calls sets each bitmap's index: 0 Hintergrund_Leer, 1 NoCheck,
            // 2 Check, 3 Hintergrund_NoCheck, 4 Hintergrund_Check. Inserting an image in the
            // middle shifts every later index.
            this.__main_imagelist = new System.Collections.ArrayList();
            this.__main_imagelist.Add(Other.GetBitmapFromResource("b4p.Hintergrund_Leer.png"));
            this.__main_imagelist.Add(Other.GetBitmapFromResource("b4p.NoCheck.png"));
            this.__main_imagelist.Add(Other.GetBitmapFromResource("b4p.Check.png"));
            this.__main_imagelist.Add(Other.GetBitmapFromResource("b4p.Hintergrund_NoCheck.png"));
            this.__main_imagelist.Add(Other.GetBitmapFromResource("b4p.Hintergrund_Check.png"));
            // The list is not a Control, so CHtControls.Add stores it without scaling.
            this.htControls.Add("__main_imagelist", this.__main_imagelist);
        }
        #endregion
        #region main_patterntextbox_keypress 
        /// <summary>
        /// Handler shape for a single string argument, as used by the pattern textbox keypress
        /// handler.
        /// </summary>
        public delegate string del1(string a);
        #endregion

        /// <summary>
        /// Handler shape for three string arguments. No handler in the table above is registered
        /// with it.
        /// </summary>
        public delegate string del3(string a, string b, string c);
        #region inidatei_writelog 
        /// <summary>
        /// Handler shape for two string arguments, as used by __inidatei_writelog.
        /// </summary>
        public delegate string del2(string a, string b);
        #endregion


    }
    public  partial class b4p
    {
        /// <summary>
        /// A scale factor of 1 leaves sizes unchanged. These fields are static, so every instance
        /// shares them.
        /// </summary>
        public static double scaleX = 1;
        public static double scaleY = 1;
        public static double fixX = 1;
        public static double fixY = 1;
        public static bool autoScale = false;


    }
	/// <summary>
	/// Passes the path, mode and access straight to FileStream and adds only the IStream interface.
	/// This lets a random-access file be held through the same interface as the reader and the
	/// writer.
	/// </summary>
	public class CStreamRandom : System.IO.FileStream, IStream
	{   
         public CStreamRandom(string path,System.IO.FileMode fileMode,System.IO.FileAccess fileAccess):base(path,   fileMode,  fileAccess)
		{   
        }
         }

    public class CStreamReader : System.IO.StreamReader, IStream
    {
        /// <summary>
        /// Opens the file for reading, decoding its text with the given encoding.
        /// </summary>
        public CStreamReader(string path, Encoding encoding)
            : base(path, encoding)
        {
        }
    }

    public class CStreamWriter : System.IO.StreamWriter, IStream
    {
        /// <summary>
        /// With append true, text goes onto the end of an existing file; with false, the file is
        /// overwritten. In both cases a missing file is created.
        /// </summary>
        public CStreamWriter(string path, bool append, Encoding encoding)
            : base(path, append, encoding)
        {
        }
    }
	public class CCompareNumbers:System.Collections.IComparer
	{
		public CCompareNumbers():base()
		{}
		/// <summary>
		/// Sorts by numeric value rather than by text, so "9" comes before "10". Example:
		/// 9.0.CompareTo(10.0) gives a negative number. A null argument throws on ToString(), and
		/// text that is not a number throws FormatException.
		/// </summary>
		public int Compare(object x, object y)
		{
			return double.Parse(x.ToString(),b4p.cul).CompareTo(double.Parse(y.ToString(),b4p.cul));
		}
    }
	/// <summary>
	/// Scaling happens only through Add. Values set through the indexer go straight into the table
	/// without being scaled.
	/// </summary>
	public class CHtControls:System.Collections.Hashtable
	{
		/// <summary>
		/// This flag is static, so one setting applies to every instance.
		/// </summary>
		public static  bool shouldScale = false;
		public override void Add(object key, object value)
		{
			// The base Add runs first, so a duplicate key throws ArgumentException before any
			// scaling is attempted.
			base.Add (key, value);
			if (!shouldScale)
				return ;
			//Μορφοποίηση Form 
			if(value is System.Windows.Forms.Control)
				Other.ScaleControls((System.Windows.Forms.Control)value);
		}
	}
}
