/*
 * Builds the main form's screens at run time. It styles six list controls and fills five of them
 * with menu entries. It then creates four full-screen panels named Pattern, Profile, Zahlen and
 * About, each with its own labels, text boxes and image buttons. Each control is created, sized
 * from the primary screen and the fixX, fixY and scaleY factors, added to a parent found in
 * htControls, registered there under its lowercased name, and then looked up again in that table
 * to be restyled. Vertical placement inside a panel is tracked in the string hoehe_, which grows
 * by each control's height plus a 10-pixel gap. Any exception stops the build, is reported through
 * ShowError, and the method still returns an empty string.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using System.Drawing;
using System;
using System.Collections.Generic;

namespace Telnorel
{
    public partial class b4p
    {
        /// <summary>
        /// The method returns an empty string whether the build succeeds or fails, so the result
        /// says nothing about success and the only sign of a failure is the ShowError call. The
        /// method reads the colour strings var__main_cbackcolor, var__main_cfontcolor1 and
        /// var__main_cfontcolor2, the language strings, the ini flags and __main_imagelist, so all
        /// of these must be set before it is called.
        /// </summary>
        private string __main_createoberflaeche()
        {
            // Layout values are kept as numeric strings and read back through zahlwert. Each
            // starts empty, which zahlwert treats as 0, and is given its real value just before
            // the panel that uses it.
            string zahlenhoehe_ = "";
            string zahlenabstand_ = "";
            string hoehe_ = "";
            string profilehoehe_ = "";
            string abouthoehe_ = "";
            string linksabstand_ = "";
            string patternhoehe_ = "";
            string aboutbeschreibunghoehe_ = "";

            // The whole build runs in one try block. If it fails part way, for example on a
            // missing parent key in htControls, a colour string that is not a number or a missing
            // image index, every control created before that point stays in place and the rest are
            // skipped.
            try
            {
                // Converts a layout or colour string to a number using the culture cul. An empty
                // string gives 0 instead of throwing. Any other text that is not a number throws a
                // FormatException, which lands in the catch below. Example: "24" gives 24.0 and ""
                // gives 0.0.
                Func<string, double> zahlwert = s => s == "" ? 0d : double.Parse(s, cul);

                // All six lists take their background from var__main_cbackcolor, passed here as a
                // plain int. The panels below turn the same value into a Color through
                // Color.FromArgb.
                __main_listhaupt.BackColor = (int)zahlwert(var__main_cbackcolor);
                // ListHaupt's item height of 40 is the master row height. The other lists copy it,
                // and so do the profile, donate and back buttons. Every description label's height
                // is also computed from __main_listhaupt.ItemHeight, so this line must run before
                // any of them.
                __main_listhaupt.ItemHeight = (int)(40);
                // The literal is lowercased and then parsed, so the result is always true. Each
                // list draws a rectangle between its items.
                __main_listhaupt.SeparateItemsWithRectangle = bool.Parse("true".ToLower(cul));

                __main_listphone.BackColor = (int)zahlwert(var__main_cbackcolor);
                // The height is copied from ListHaupt rather than written as 40, so changing that
                // one value changes every list.
                __main_listphone.ItemHeight = (int)(__main_listhaupt.ItemHeight);
                __main_listphone.SeparateItemsWithRectangle = bool.Parse("true".ToLower(cul));

                __main_listsms.BackColor = (int)zahlwert(var__main_cbackcolor);
                __main_listsms.ItemHeight = (int)(__main_listhaupt.ItemHeight);
                __main_listsms.SeparateItemsWithRectangle = bool.Parse("true".ToLower(cul));

                __main_listemail.BackColor = (int)zahlwert(var__main_cbackcolor);
                __main_listemail.ItemHeight = (int)(__main_listhaupt.ItemHeight);
                __main_listemail.SeparateItemsWithRectangle = bool.Parse("true".ToLower(cul));

                __main_listadvance.BackColor = (int)zahlwert(var__main_cbackcolor);
                __main_listadvance.ItemHeight = (int)(__main_listhaupt.ItemHeight);
                __main_listadvance.SeparateItemsWithRectangle = bool.Parse("true".ToLower(cul));

                // ListSprache is styled like the other lists but receives no entries in this
                // method.
                __main_listsprache.BackColor = (int)zahlwert(var__main_cbackcolor);
                __main_listsprache.ItemHeight = (int)(__main_listhaupt.ItemHeight);
                __main_listsprache.SeparateItemsWithRectangle = bool.Parse("true".ToLower(cul));

                // The first entry of each list is added with "true" and "50", and the remaining
                // entries with "false" and a smaller last value. What these arguments mean is
                // decided inside __main_additem. The list is named by a string, so that string
                // must match the name __main_additem resolves.
                __main_additem("ListHaupt", var__lang_hauptmenu_text01, "0", "12", "true", "50");
                // The result of __main_processfind is compared with the string "true". Any other
                // return, including an empty string, selects the second text.
                if (__main_processfind() == "true")
                {
                    __main_additem("ListHaupt", var__lang_allgvibrorun_text01, "0", "12", "false", "30");
                }
                else
                {
                    __main_additem("ListHaupt", var__lang_allgvibrorun_text02, "0", "12", "false", "30");
                }
                // The remaining six main-menu entries are fixed. Their position in the list
                // follows the order of these calls, so reordering the calls reorders the menu.
                __main_additem("ListHaupt", var__lang_hauptmenu_text02, "0", "12", "false", "10");
                __main_additem("ListHaupt", var__lang_hauptmenu_text03, "0", "12", "false", "10");
                __main_additem("ListHaupt", var__lang_hauptmenu_text04, "0", "12", "false", "10");
                __main_additem("ListHaupt", var__lang_hauptmenu_text05, "0", "12", "false", "10");
                __main_additem("ListHaupt", var__lang_hauptmenu_text06, "0", "12", "false", "10");
                __main_additem("ListHaupt", var__lang_hauptmenu_text07, "0", "12", "false", "10");


                // ListPhone starts with its heading entry, using the same argument pattern as the
                // first entry of ListHaupt.
                __main_additem("ListPhone", var__lang_phonemenu_text01, "0", "12", "true", "50");

                // The third argument depends on the ini flag. It is "2" when
                // var__inidatei_phoneaktiv equals "1" according to LCompareEqual, and "1" for any
                // other value, including empty. Plain entries pass "0".
                if (LCompareEqual(var__inidatei_phoneaktiv, "1"))
                {
                    __main_additem("ListPhone", var__lang_phonemenu_text02, "2", "12", "false", "10");
                }
                else
                {
                    __main_additem("ListPhone", var__lang_phonemenu_text02, "1", "12", "false", "10");
                }

                __main_additem("ListPhone", var__lang_phonemenu_text03, "0", "12", "false", "10");
                __main_additem("ListPhone", var__lang_phonemenu_text04, "0", "12", "false", "10");
                __main_additem("ListPhone", var__lang_phonemenu_text05, "0", "12", "false", "10");


                // ListSMS follows the same pattern, except that two of its entries depend on ini
                // flags.
                __main_additem("ListSMS", var__lang_smsmenu_text01, "0", "12", "true", "50");

                if (LCompareEqual(var__inidatei_smsaktiv, "1"))
                {
                    __main_additem("ListSMS", var__lang_smsmenu_text02, "2", "12", "false", "10");
                }
                else
                {
                    __main_additem("ListSMS", var__lang_smsmenu_text02, "1", "12", "false", "10");
                }

                // This test is independent of the one above, so each of the four flag combinations
                // gives its own pair of arguments. Example: smsaktiv "1" with smsalternative "0"
                // gives "2" for the first entry and "1" for the second.
                if (LCompareEqual(var__inidatei_smsalternative, "1"))
                {
                    __main_additem("ListSMS", var__lang_smsmenu_text03, "2", "12", "false", "10");
                }
                else
                {
                    __main_additem("ListSMS", var__lang_smsmenu_text03, "1", "12", "false", "10");
                }

                __main_additem("ListSMS", var__lang_smsmenu_text04, "0", "12", "false", "10");
                __main_additem("ListSMS", var__lang_smsmenu_text05, "0", "12", "false", "10");
                __main_additem("ListSMS", var__lang_smsmenu_text06, "0", "12", "false", "10");
                __main_additem("ListSMS", var__lang_smsmenu_text07, "0", "12", "false", "10");


                // ListEMail has a heading, one entry that depends on a flag and four plain
                // entries.
                __main_additem("ListEMail", var__lang_emailmenu_text01, "0", "12", "true", "50");

                if (LCompareEqual(var__inidatei_emailaktiv, "1"))
                {
                    __main_additem("ListEMail", var__lang_emailmenu_text02, "2", "12", "false", "10");
                }
                else
                {
                    __main_additem("ListEMail", var__lang_emailmenu_text02, "1", "12", "false", "10");
                }

                __main_additem("ListEMail", var__lang_emailmenu_text03, "0", "12", "false", "10");
                __main_additem("ListEMail", var__lang_emailmenu_text04, "0", "12", "false", "10");
                __main_additem("ListEMail", var__lang_emailmenu_text05, "0", "12", "false", "10");
                __main_additem("ListEMail", var__lang_emailmenu_text06, "0", "12", "false", "10");


                // ListAdvance has no flag-dependent entries: only a heading and three plain
                // entries.
                __main_additem("ListAdvance", var__lang_advancemenu_text01, "0", "12", "true", "50");
                __main_additem("ListAdvance", var__lang_advancemenu_text02, "0", "12", "false", "10");
                __main_additem("ListAdvance", var__lang_advancemenu_text03, "0", "12", "false", "10");
                __main_additem("ListAdvance", var__lang_advancemenu_text04, "0", "12", "false", "10");



                // This is the height of the Pattern heading label. It also sets how far down the
                // first control below the heading starts.
                patternhoehe_ = "24";

                // This value is used for the left and right margins of the text box and test
                // button and also as their height. With 30, each is 30 pixels high and as wide as
                // the screen minus 60.
                linksabstand_ = "30";

                // Set to "0" before the Pattern panel is built, in the same way as the matching
                // values set before the Profile and Zahlen panels.
                var__main_ipatternauswahl = "0";
                // The parent is the form itself. Its entry must already be in htControls under "_"
                // plus this lowercased name; otherwise the Controls.Add call below cannot succeed
                // and the catch block takes over.
                string parentPattern = Telnorel.Other.FixRuntimeControlName("frmMain", "main").ToLower(cul);
                // The panel covers the screen area that remains after 52 scaled pixels are taken
                // off the height. For example, with a 240 by 320 screen and fixX, fixY and scaleY
                // all 1, the panel is 240 wide and 268 high. The Pattern controls below are laid
                // out within these bounds.
                CEnhancedPanel __panel = new CEnhancedPanel(this);
                __panel.name = "_" + Telnorel.Other.FixRuntimeControlName("Pattern", "main").ToLower(cul);
                __panel.Left = (int)0;
                __panel.Top = (int)0;
                // Dividing by fixX converts screen pixels into the form's units, and the int cast
                // drops any fraction. The same width is used by every full-width control in this
                // method.
                __panel.Width = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX);
                // The 52 is multiplied by scaleY before it is subtracted, so the strip removed
                // from the bottom grows with the display scale. The difference is then divided by
                // fixY. Every bottom-anchored position below repeats this same expression.
                __panel.Height = (int)(((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - (52) * scaleY)) / fixY);
                // White is only the starting colour. Once the panel is registered, it is looked up
                // again and given the background from var__main_cbackcolor.
                __panel.BackColor = System.Drawing.Color.White;
                ((System.Windows.Forms.Control)htControls["_" + parentPattern]).Controls.Add(__panel);
                // Removing the key first means a second run of this method replaces the old table
                // entry instead of meeting a key that already exists. This line does not take the
                // old control out of its parent's Controls.
                htControls.Remove(__panel.name);
                htControls.Add(__panel.name, __panel);
                // Panels, text boxes and image buttons get AddEvents after they are registered.
                // None of the labels in this method do.
                __panel.AddEvents();
                ((CEnhancedPanel)htControls["__main_pattern"]).BackColor = Color.FromArgb((int)zahlwert(var__main_cbackcolor));

                // hoehe_ is the running top position inside the current panel and restarts at 0
                // for each panel.
                hoehe_ = "0";

                // Every Pattern child names the Pattern panel as its parent, so the panel must be
                // created and registered before any of them.
                string parentPatternName = Telnorel.Other.FixRuntimeControlName("Pattern", "main").ToLower(cul);
                CEnhancedLabel __label = new CEnhancedLabel(this);
                // The table key is "_" plus the lowercased runtime name. The later lookups under
                // "__main_patternname" depend on that key, so renaming one side means renaming the
                // other.
                __label.name = "_" + Telnorel.Other.FixRuntimeControlName("PatternName", "main").ToLower(cul);
                __label.Left = (int)0;
                __label.Top = (int)zahlwert(hoehe_);
                __label.Width = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX);
                __label.Height = (int)zahlwert(patternhoehe_);
                // The label text is the control's own name. Nothing in this method replaces it.
                __label.Text = "PatternName";
                // Labels and buttons start with this fixed ARGB value and black text. Labels are
                // then made transparent and recoloured with var__main_cfontcolor1, while buttons
                // keep this background and only change their text colour.
                __label.BackColor = System.Drawing.Color.FromArgb((int)(-2830136));
                __label.ForeColor = System.Drawing.Color.Black;
                ((System.Windows.Forms.Control)htControls["_" + parentPatternName]).Controls.Add(__label);
                // The label is registered under the same key pattern as the panel, so the lookups
                // that follow find this instance.
                htControls.Remove(__label.name);
                htControls.Add(__label.name, __label);
                ((CEnhancedLabel)htControls["__main_patternname"]).Transparent = bool.Parse("true".ToLower(cul));
                ((CEnhancedLabel)htControls["__main_patternname"]).Refresh();
                ((CEnhancedLabel)htControls["__main_patternname"]).Font = new Font(((CEnhancedLabel)htControls["__main_patternname"]).Font.Name, (float)(14), ((CEnhancedLabel)htControls["__main_patternname"]).Font.Style);
                ((CEnhancedLabel)htControls["__main_patternname"]).ForeColor = Color.FromArgb((int)zahlwert(var__main_cfontcolor1));
                // Centring runs after the new font has been applied. GetControlStringOrRef finds
                // the control again by form name and control name rather than through htControls.
                __main_formlib.TextAlignment((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "PatternName"), (int)(__main_formlib.alCenter));

                // Next top = current top + heading height + 10-pixel gap, which here is 0 + 24 +
                // 10 = 34.
                hoehe_ = (zahlwert(hoehe_) + zahlwert(patternhoehe_) + 10).ToString(cul);

                string parentPatternTextbox = Telnorel.Other.FixRuntimeControlName("Pattern", "main").ToLower(cul);
                // The text box is inset by linksabstand_ on both sides: its left edge is at 30 and
                // its width is the screen width minus 60.
                CEnhancedTextBox __textbox = new CEnhancedTextBox(this);
                __textbox.name = "_" + Telnorel.Other.FixRuntimeControlName("PatternTextbox", "main").ToLower(cul);
                __textbox.Left = (int)zahlwert(linksabstand_);
                __textbox.Top = (int)zahlwert(hoehe_);
                __textbox.Width = (int)((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX) - zahlwert(linksabstand_) * 2);
                __textbox.Height = (int)zahlwert(linksabstand_);
                // The text box starts with the fixed text "100,100".
                __textbox.Text = "100,100";
                __textbox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                __textbox.ForeColor = System.Drawing.Color.Black;
                ((System.Windows.Forms.Control)htControls["_" + parentPatternTextbox]).Controls.Add(__textbox);
                htControls.Remove(__textbox.name);
                htControls.Add(__textbox.name, __textbox);
                // After AddEvents, the text box is looked up again and given a 12-point font that
                // keeps the existing family and style, then the second font colour, and then
                // multiline is turned off.
                __textbox.AddEvents();
                ((CEnhancedTextBox)htControls["__main_patterntextbox"]).Font = new Font(((CEnhancedTextBox)htControls["__main_patterntextbox"]).Font.Name, (float)(12), ((CEnhancedTextBox)htControls["__main_patterntextbox"]).Font.Style);
                ((CEnhancedTextBox)htControls["__main_patterntextbox"]).ForeColor = Color.FromArgb((int)zahlwert(var__main_cfontcolor2));
                ((CEnhancedTextBox)htControls["__main_patterntextbox"]).multiline = bool.Parse("false".ToLower(cul));

                // 34 + 30 + 10 = 74, which is the top of the test button.
                hoehe_ = (zahlwert(hoehe_) + zahlwert(linksabstand_) + 10).ToString(cul);

                string parentPatternButtonTest = Telnorel.Other.FixRuntimeControlName("Pattern", "main").ToLower(cul);
                // The test button has the same inset, width and height as the text box above, so
                // the two line up in one column.
                CEnhancedImageButton __button = new CEnhancedImageButton(this);
                __button.name = "_" + Telnorel.Other.FixRuntimeControlName("PatternButtonTest", "main").ToLower(cul);
                __button.Left = (int)zahlwert(linksabstand_);
                __button.Top = (int)zahlwert(hoehe_);
                __button.Width = (int)((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX) - zahlwert(linksabstand_) * 2);
                __button.Height = (int)zahlwert(linksabstand_);
                // The button text comes from the language strings, unlike the label placeholders.
                __button.Text = var__lang_patterntestbuton_text01;
                __button.BackColor = System.Drawing.Color.FromArgb((int)(-2830136));
                __button.ForeColor = System.Drawing.Color.Black;
                ((System.Windows.Forms.Control)htControls["_" + parentPatternButtonTest]).Controls.Add(__button);
                htControls.Remove(__button.name);
                htControls.Add(__button.name, __button);
                // After AddEvents, the button gets image 0 of __main_imagelist in stretch mode and
                // is redrawn. That index must exist in the list, or the build stops here.
                __button.AddEvents();
                ((CEnhancedImageButton)htControls["__main_patternbuttontest"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[0]);
                ((CEnhancedImageButton)htControls["__main_patternbuttontest"]).imageMode = "cstretchimage";
                ((CEnhancedImageButton)htControls["__main_patternbuttontest"]).Refresh();
                ((CEnhancedImageButton)htControls["__main_patternbuttontest"]).ForeColor = Color.FromArgb((int)zahlwert(var__main_cfontcolor2));

                // 74 + 30 + 10 = 114, which is the top of the description label.
                hoehe_ = (zahlwert(hoehe_) + zahlwert(linksabstand_) + 10).ToString(cul);

                string parentPatternBeschreibung = Telnorel.Other.FixRuntimeControlName("Pattern", "main").ToLower(cul);
                CEnhancedLabel __label2 = new CEnhancedLabel(this);
                __label2.name = "_" + Telnorel.Other.FixRuntimeControlName("PatternBeschreibung", "main").ToLower(cul);
                __label2.Left = (int)0;
                __label2.Top = (int)zahlwert(hoehe_);
                __label2.Width = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX);
                // The label fills the space between its top and the back button: panel height
                // minus ItemHeight minus its own top. With the 268-pixel example panel this is 268
                // - 40 - 114 = 114 pixels.
                __label2.Height = (int)((((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - (52) * scaleY)) / fixY) - __main_listhaupt.ItemHeight - zahlwert(hoehe_));
                __label2.Text = "PatternBeschreibung";
                __label2.BackColor = System.Drawing.Color.FromArgb((int)(-2830136));
                __label2.ForeColor = System.Drawing.Color.Black;
                ((System.Windows.Forms.Control)htControls["_" + parentPatternBeschreibung]).Controls.Add(__label2);
                htControls.Remove(__label2.name);
                htControls.Add(__label2.name, __label2);
                ((CEnhancedLabel)htControls["__main_patternbeschreibung"]).Transparent = bool.Parse("true".ToLower(cul));
                ((CEnhancedLabel)htControls["__main_patternbeschreibung"]).Refresh();
                ((CEnhancedLabel)htControls["__main_patternbeschreibung"]).Font = new Font(((CEnhancedLabel)htControls["__main_patternbeschreibung"]).Font.Name, (float)(10), ((CEnhancedLabel)htControls["__main_patternbeschreibung"]).Font.Style);
                ((CEnhancedLabel)htControls["__main_patternbeschreibung"]).ForeColor = Color.FromArgb((int)zahlwert(var__main_cfontcolor1));
                // The description is centred in the same way as the heading, after its 10-point
                // font has been set.
                __main_formlib.TextAlignment((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "PatternBeschreibung"), (int)(__main_formlib.alCenter));

                string parentPatternZurueck = Telnorel.Other.FixRuntimeControlName("Pattern", "main").ToLower(cul);
                CEnhancedImageButton __button2 = new CEnhancedImageButton(this);
                __button2.name = "_" + Telnorel.Other.FixRuntimeControlName("PatternButtonZurueck", "main").ToLower(cul);
                __button2.Left = (int)0;
                // The back button sits at the bottom of the panel. Its top is the panel height
                // minus ItemHeight, for example 268 - 40 = 228, and it is ItemHeight tall, so it
                // ends exactly at the panel's bottom edge.
                __button2.Top = (int)(((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - (52) * scaleY)) / fixY - __main_listhaupt.ItemHeight);
                __button2.Width = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX);
                __button2.Height = (int)(__main_listhaupt.ItemHeight);
                // All four back buttons use this same language string.
                __button2.Text = var__lang_allgbackbutton_text01;
                __button2.BackColor = System.Drawing.Color.FromArgb((int)(-2830136));
                __button2.ForeColor = System.Drawing.Color.Black;
                ((System.Windows.Forms.Control)htControls["_" + parentPatternZurueck]).Controls.Add(__button2);
                htControls.Remove(__button2.name);
                htControls.Add(__button2.name, __button2);
                __button2.AddEvents();
                ((CEnhancedImageButton)htControls["__main_patternbuttonzurueck"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[0]);
                ((CEnhancedImageButton)htControls["__main_patternbuttonzurueck"]).imageMode = "cstretchimage";
                ((CEnhancedImageButton)htControls["__main_patternbuttonzurueck"]).Refresh();
                ((CEnhancedImageButton)htControls["__main_patternbuttonzurueck"]).ForeColor = Color.FromArgb((int)zahlwert(var__main_cfontcolor2));


                // The Profile panel has the same frame as Pattern, but its body is three
                // full-width buttons instead of a text box and one button.
                profilehoehe_ = "24";

                var__main_iprofileauswahl = "0";
                string parentProfile = Telnorel.Other.FixRuntimeControlName("frmMain", "main").ToLower(cul);
                // This panel gets the same geometry and is added directly to the form, so all four
                // panels cover the same rectangle starting at 0,0. This method does not set which
                // panel is visible.
                CEnhancedPanel __panel2 = new CEnhancedPanel(this);
                __panel2.name = "_" + Telnorel.Other.FixRuntimeControlName("Profile", "main").ToLower(cul);
                __panel2.Left = (int)0;
                __panel2.Top = (int)0;
                __panel2.Width = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX);
                __panel2.Height = (int)(((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - (52) * scaleY)) / fixY);
                __panel2.BackColor = System.Drawing.Color.White;
                ((System.Windows.Forms.Control)htControls["_" + parentProfile]).Controls.Add(__panel2);
                htControls.Remove(__panel2.name);
                htControls.Add(__panel2.name, __panel2);
                __panel2.AddEvents();
                ((CEnhancedPanel)htControls["__main_profile"]).BackColor = Color.FromArgb((int)zahlwert(var__main_cbackcolor));

                // The running top restarts at 0 for this panel.
                hoehe_ = "0";

                string parentProfileName = Telnorel.Other.FixRuntimeControlName("Profile", "main").ToLower(cul);
                CEnhancedLabel __label3 = new CEnhancedLabel(this);
                __label3.name = "_" + Telnorel.Other.FixRuntimeControlName("ProfileName", "main").ToLower(cul);
                __label3.Left = (int)0;
                __label3.Top = (int)zahlwert(hoehe_);
                __label3.Width = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX);
                // The Profile heading is 24 high, taken from profilehoehe_.
                __label3.Height = (int)zahlwert(profilehoehe_);
                __label3.Text = "ProfileName";
                __label3.BackColor = System.Drawing.Color.FromArgb((int)(-2830136));
                __label3.ForeColor = System.Drawing.Color.Black;
                ((System.Windows.Forms.Control)htControls["_" + parentProfileName]).Controls.Add(__label3);
                htControls.Remove(__label3.name);
                htControls.Add(__label3.name, __label3);
                ((CEnhancedLabel)htControls["__main_profilename"]).Transparent = bool.Parse("true".ToLower(cul));
                ((CEnhancedLabel)htControls["__main_profilename"]).Refresh();
                ((CEnhancedLabel)htControls["__main_profilename"]).Font = new Font(((CEnhancedLabel)htControls["__main_profilename"]).Font.Name, (float)(14), ((CEnhancedLabel)htControls["__main_profilename"]).Font.Style);
                ((CEnhancedLabel)htControls["__main_profilename"]).ForeColor = Color.FromArgb((int)zahlwert(var__main_cfontcolor1));
                __main_formlib.TextAlignment((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "ProfileName"), (int)(__main_formlib.alCenter));

                // 0 + 24 + 10 = 34, which is the top of the first profile button.
                hoehe_ = (zahlwert(hoehe_) + zahlwert(profilehoehe_) + 10).ToString(cul);

                string parentProfile1 = Telnorel.Other.FixRuntimeControlName("Profile", "main").ToLower(cul);
                CEnhancedImageButton __button3 = new CEnhancedImageButton(this);
                // The three profile buttons are full width and ItemHeight tall, with the fixed
                // texts "Normal", "Lautlos" and "Vibration". Their names Profile1 to Profile3
                // become the keys "__main_profile1" to "__main_profile3".
                __button3.name = "_" + Telnorel.Other.FixRuntimeControlName("Profile1", "main").ToLower(cul);
                __button3.Left = (int)0;
                __button3.Top = (int)zahlwert(hoehe_);
                __button3.Width = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX);
                __button3.Height = (int)(__main_listhaupt.ItemHeight);
                __button3.Text = "Normal";
                __button3.BackColor = System.Drawing.Color.FromArgb((int)(-2830136));
                __button3.ForeColor = System.Drawing.Color.Black;
                ((System.Windows.Forms.Control)htControls["_" + parentProfile1]).Controls.Add(__button3);
                htControls.Remove(__button3.name);
                htControls.Add(__button3.name, __button3);
                // The profile buttons use image 3 of __main_imagelist. Every other button in this
                // method uses image 0.
                __button3.AddEvents();
                ((CEnhancedImageButton)htControls["__main_profile1"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[3]);
                ((CEnhancedImageButton)htControls["__main_profile1"]).imageMode = "cstretchimage";
                ((CEnhancedImageButton)htControls["__main_profile1"]).Refresh();
                ((CEnhancedImageButton)htControls["__main_profile1"]).ForeColor = Color.FromArgb((int)zahlwert(var__main_cfontcolor2));

                // The top advances by ItemHeight rather than by a height string: 34 + 40 + 10 =
                // 84, then 134 for the third button, then 184 for the description label.
                hoehe_ = (zahlwert(hoehe_) + __main_listhaupt.ItemHeight + 10).ToString(cul);

                string parentProfile2 = Telnorel.Other.FixRuntimeControlName("Profile", "main").ToLower(cul);
                CEnhancedImageButton __button4 = new CEnhancedImageButton(this);
                __button4.name = "_" + Telnorel.Other.FixRuntimeControlName("Profile2", "main").ToLower(cul);
                __button4.Left = (int)0;
                __button4.Top = (int)zahlwert(hoehe_);
                __button4.Width = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX);
                __button4.Height = (int)(__main_listhaupt.ItemHeight);
                __button4.Text = "Lautlos";
                __button4.BackColor = System.Drawing.Color.FromArgb((int)(-2830136));
                __button4.ForeColor = System.Drawing.Color.Black;
                ((System.Windows.Forms.Control)htControls["_" + parentProfile2]).Controls.Add(__button4);
                htControls.Remove(__button4.name);
                htControls.Add(__button4.name, __button4);
                // The second profile button is configured with the same steps as the first, with
                // only its key and text changed.
                __button4.AddEvents();
                ((CEnhancedImageButton)htControls["__main_profile2"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[3]);
                ((CEnhancedImageButton)htControls["__main_profile2"]).imageMode = "cstretchimage";
                ((CEnhancedImageButton)htControls["__main_profile2"]).Refresh();
                ((CEnhancedImageButton)htControls["__main_profile2"]).ForeColor = Color.FromArgb((int)zahlwert(var__main_cfontcolor2));

                hoehe_ = (zahlwert(hoehe_) + __main_listhaupt.ItemHeight + 10).ToString(cul);

                string parentProfile3 = Telnorel.Other.FixRuntimeControlName("Profile", "main").ToLower(cul);
                CEnhancedImageButton __button5 = new CEnhancedImageButton(this);
                __button5.name = "_" + Telnorel.Other.FixRuntimeControlName("Profile3", "main").ToLower(cul);
                __button5.Left = (int)0;
                __button5.Top = (int)zahlwert(hoehe_);
                __button5.Width = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX);
                __button5.Height = (int)(__main_listhaupt.ItemHeight);
                __button5.Text = "Vibration";
                __button5.BackColor = System.Drawing.Color.FromArgb((int)(-2830136));
                __button5.ForeColor = System.Drawing.Color.Black;
                ((System.Windows.Forms.Control)htControls["_" + parentProfile3]).Controls.Add(__button5);
                htControls.Remove(__button5.name);
                htControls.Add(__button5.name, __button5);
                // The third profile button follows the same steps again.
                __button5.AddEvents();
                ((CEnhancedImageButton)htControls["__main_profile3"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[3]);
                ((CEnhancedImageButton)htControls["__main_profile3"]).imageMode = "cstretchimage";
                ((CEnhancedImageButton)htControls["__main_profile3"]).Refresh();
                ((CEnhancedImageButton)htControls["__main_profile3"]).ForeColor = Color.FromArgb((int)zahlwert(var__main_cfontcolor2));

                hoehe_ = (zahlwert(hoehe_) + __main_listhaupt.ItemHeight + 10).ToString(cul);

                string parentProfileBeschreibung = Telnorel.Other.FixRuntimeControlName("Profile", "main").ToLower(cul);
                CEnhancedLabel __label4 = new CEnhancedLabel(this);
                __label4.name = "_" + Telnorel.Other.FixRuntimeControlName("ProfileBeschreibung", "main").ToLower(cul);
                __label4.Left = (int)0;
                __label4.Top = (int)zahlwert(hoehe_);
                __label4.Width = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX);
                // With the 268-pixel example panel, this label is 268 - 40 - 184 = 44 pixels high,
                // ending where the back button begins.
                __label4.Height = (int)((((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - (52) * scaleY)) / fixY) - __main_listhaupt.ItemHeight - zahlwert(hoehe_));
                __label4.Text = "ProfileBeschreibung";
                __label4.BackColor = System.Drawing.Color.FromArgb((int)(-2830136));
                __label4.ForeColor = System.Drawing.Color.Black;
                ((System.Windows.Forms.Control)htControls["_" + parentProfileBeschreibung]).Controls.Add(__label4);
                htControls.Remove(__label4.name);
                htControls.Add(__label4.name, __label4);
                ((CEnhancedLabel)htControls["__main_profilebeschreibung"]).Transparent = bool.Parse("true".ToLower(cul));
                ((CEnhancedLabel)htControls["__main_profilebeschreibung"]).Refresh();
                ((CEnhancedLabel)htControls["__main_profilebeschreibung"]).Font = new Font(((CEnhancedLabel)htControls["__main_profilebeschreibung"]).Font.Name, (float)(10), ((CEnhancedLabel)htControls["__main_profilebeschreibung"]).Font.Style);
                ((CEnhancedLabel)htControls["__main_profilebeschreibung"]).ForeColor = Color.FromArgb((int)zahlwert(var__main_cfontcolor1));
                __main_formlib.TextAlignment((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "ProfileBeschreibung"), (int)(__main_formlib.alCenter));

                string parentProfileZurueck = Telnorel.Other.FixRuntimeControlName("Profile", "main").ToLower(cul);
                CEnhancedImageButton __button6 = new CEnhancedImageButton(this);
                __button6.name = "_" + Telnorel.Other.FixRuntimeControlName("ProfileButtonZurueck", "main").ToLower(cul);
                __button6.Left = (int)0;
                // This back button is anchored to the bottom with the same formula as the one on
                // the Pattern panel.
                __button6.Top = (int)(((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - (52) * scaleY)) / fixY - __main_listhaupt.ItemHeight);
                __button6.Width = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX);
                __button6.Height = (int)(__main_listhaupt.ItemHeight);
                __button6.Text = var__lang_allgbackbutton_text01;
                __button6.BackColor = System.Drawing.Color.FromArgb((int)(-2830136));
                __button6.ForeColor = System.Drawing.Color.Black;
                ((System.Windows.Forms.Control)htControls["_" + parentProfileZurueck]).Controls.Add(__button6);
                htControls.Remove(__button6.name);
                htControls.Add(__button6.name, __button6);
                __button6.AddEvents();
                ((CEnhancedImageButton)htControls["__main_profilebuttonzurueck"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[0]);
                ((CEnhancedImageButton)htControls["__main_profilebuttonzurueck"]).imageMode = "cstretchimage";
                ((CEnhancedImageButton)htControls["__main_profilebuttonzurueck"]).Refresh();
                ((CEnhancedImageButton)htControls["__main_profilebuttonzurueck"]).ForeColor = Color.FromArgb((int)zahlwert(var__main_cfontcolor2));


                // zahlenhoehe_ is the height of the Zahlen heading, and zahlenabstand_ is the unit
                // for the row made of the minus button, the text box and the plus button.
                zahlenhoehe_ = "24";

                zahlenabstand_ = "30";

                var__main_izahlenauswahl = "0";
                string parentZahlen = Telnorel.Other.FixRuntimeControlName("frmMain", "main").ToLower(cul);
                CEnhancedPanel __panel3 = new CEnhancedPanel(this);
                __panel3.name = "_" + Telnorel.Other.FixRuntimeControlName("Zahlen", "main").ToLower(cul);
                __panel3.Left = (int)0;
                __panel3.Top = (int)0;
                __panel3.Width = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX);
                __panel3.Height = (int)(((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - (52) * scaleY)) / fixY);
                __panel3.BackColor = System.Drawing.Color.White;
                ((System.Windows.Forms.Control)htControls["_" + parentZahlen]).Controls.Add(__panel3);
                htControls.Remove(__panel3.name);
                htControls.Add(__panel3.name, __panel3);
                __panel3.AddEvents();
                ((CEnhancedPanel)htControls["__main_zahlen"]).BackColor = Color.FromArgb((int)zahlwert(var__main_cbackcolor));

                // The running top restarts at 0 for the Zahlen panel.
                hoehe_ = "0";

                string parentZahlenName = Telnorel.Other.FixRuntimeControlName("Zahlen", "main").ToLower(cul);
                CEnhancedLabel __label5 = new CEnhancedLabel(this);
                __label5.name = "_" + Telnorel.Other.FixRuntimeControlName("ZahlenName", "main").ToLower(cul);
                __label5.Left = (int)0;
                __label5.Top = (int)zahlwert(hoehe_);
                __label5.Width = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX);
                __label5.Height = (int)zahlwert(zahlenhoehe_);
                __label5.Text = "ZahlenName";
                __label5.BackColor = System.Drawing.Color.FromArgb((int)(-2830136));
                __label5.ForeColor = System.Drawing.Color.Black;
                ((System.Windows.Forms.Control)htControls["_" + parentZahlenName]).Controls.Add(__label5);
                htControls.Remove(__label5.name);
                htControls.Add(__label5.name, __label5);
                ((CEnhancedLabel)htControls["__main_zahlenname"]).Transparent = bool.Parse("true".ToLower(cul));
                ((CEnhancedLabel)htControls["__main_zahlenname"]).Refresh();
                ((CEnhancedLabel)htControls["__main_zahlenname"]).Font = new Font(((CEnhancedLabel)htControls["__main_zahlenname"]).Font.Name, (float)(14), ((CEnhancedLabel)htControls["__main_zahlenname"]).Font.Style);
                ((CEnhancedLabel)htControls["__main_zahlenname"]).ForeColor = Color.FromArgb((int)zahlwert(var__main_cfontcolor1));
                __main_formlib.TextAlignment((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "ZahlenName"), (int)(__main_formlib.alCenter));

                // 0 + 24 + 10 = 34. The text box and both buttons share this top.
                hoehe_ = (zahlwert(hoehe_) + zahlwert(zahlenhoehe_) + 10).ToString(cul);

                string parentZahlenTextbox = Telnorel.Other.FixRuntimeControlName("Zahlen", "main").ToLower(cul);
                CEnhancedTextBox __textbox2 = new CEnhancedTextBox(this);
                __textbox2.name = "_" + Telnorel.Other.FixRuntimeControlName("ZahlenTextbox", "main").ToLower(cul);
                // The row is split into three parts. The text box starts at 3 × 30 = 90 and is the
                // screen width minus 180 wide, which leaves 90 pixels on each side for the
                // buttons. On a 240-wide screen, the text box spans 90 to 150.
                __textbox2.Left = (int)(zahlwert(zahlenabstand_) * 3);
                __textbox2.Top = (int)zahlwert(hoehe_);
                __textbox2.Width = (int)((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX) - zahlwert(zahlenabstand_) * 6);
                __textbox2.Height = (int)zahlwert(zahlenabstand_);
                // The text box starts at "1" and, unlike the Pattern text box, is centred below.
                // Its multiline setting is left unchanged here.
                __textbox2.Text = "1";
                __textbox2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                __textbox2.ForeColor = System.Drawing.Color.Black;
                ((System.Windows.Forms.Control)htControls["_" + parentZahlenTextbox]).Controls.Add(__textbox2);
                htControls.Remove(__textbox2.name);
                htControls.Add(__textbox2.name, __textbox2);
                __textbox2.AddEvents();
                ((CEnhancedTextBox)htControls["__main_zahlentextbox"]).Font = new Font(((CEnhancedTextBox)htControls["__main_zahlentextbox"]).Font.Name, (float)(12), ((CEnhancedTextBox)htControls["__main_zahlentextbox"]).Font.Style);
                ((CEnhancedTextBox)htControls["__main_zahlentextbox"]).ForeColor = Color.FromArgb((int)zahlwert(var__main_cfontcolor2));
                __main_formlib.TextAlignment((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "ZahlenTextbox"), (int)(__main_formlib.alCenter));

                string parentZahlenMinus = Telnorel.Other.FixRuntimeControlName("Zahlen", "main").ToLower(cul);
                CEnhancedImageButton __button7 = new CEnhancedImageButton(this);
                __button7.name = "_" + Telnorel.Other.FixRuntimeControlName("ZahlenButtonMinus", "main").ToLower(cul);
                // The minus button fills the left 90 pixels of the row, with the same height as
                // the text box.
                __button7.Left = (int)0;
                __button7.Top = (int)zahlwert(hoehe_);
                __button7.Width = (int)(zahlwert(zahlenabstand_) * 3);
                __button7.Height = (int)zahlwert(zahlenabstand_);
                __button7.Text = "-";
                __button7.BackColor = System.Drawing.Color.FromArgb((int)(-2830136));
                __button7.ForeColor = System.Drawing.Color.Black;
                ((System.Windows.Forms.Control)htControls["_" + parentZahlenMinus]).Controls.Add(__button7);
                htControls.Remove(__button7.name);
                htControls.Add(__button7.name, __button7);
                // After the stretched image 0, the minus and plus buttons each get a 14-point
                // font.
                __button7.AddEvents();
                ((CEnhancedImageButton)htControls["__main_zahlenbuttonminus"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[0]);
                ((CEnhancedImageButton)htControls["__main_zahlenbuttonminus"]).imageMode = "cstretchimage";
                ((CEnhancedImageButton)htControls["__main_zahlenbuttonminus"]).Refresh();
                ((CEnhancedImageButton)htControls["__main_zahlenbuttonminus"]).Font = new Font(((CEnhancedImageButton)htControls["__main_zahlenbuttonminus"]).Font.Name, (float)(14), ((CEnhancedImageButton)htControls["__main_zahlenbuttonminus"]).Font.Style);
                ((CEnhancedImageButton)htControls["__main_zahlenbuttonminus"]).ForeColor = Color.FromArgb((int)zahlwert(var__main_cfontcolor2));

                string parentZahlenPlus = Telnorel.Other.FixRuntimeControlName("Zahlen", "main").ToLower(cul);
                CEnhancedImageButton __button8 = new CEnhancedImageButton(this);
                __button8.name = "_" + Telnorel.Other.FixRuntimeControlName("ZahlenButtonPlus", "main").ToLower(cul);
                // The plus button is flush with the right edge: left = width - 90, for example 240
                // - 90 = 150. This places the three row controls side by side with no gap and no
                // overlap.
                __button8.Left = (int)((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX) - zahlwert(zahlenabstand_) * 3);
                __button8.Top = (int)zahlwert(hoehe_);
                __button8.Width = (int)(zahlwert(zahlenabstand_) * 3);
                __button8.Height = (int)zahlwert(zahlenabstand_);
                __button8.Text = "+";
                __button8.BackColor = System.Drawing.Color.FromArgb((int)(-2830136));
                __button8.ForeColor = System.Drawing.Color.Black;
                ((System.Windows.Forms.Control)htControls["_" + parentZahlenPlus]).Controls.Add(__button8);
                htControls.Remove(__button8.name);
                htControls.Add(__button8.name, __button8);
                __button8.AddEvents();
                ((CEnhancedImageButton)htControls["__main_zahlenbuttonplus"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[0]);
                ((CEnhancedImageButton)htControls["__main_zahlenbuttonplus"]).imageMode = "cstretchimage";
                ((CEnhancedImageButton)htControls["__main_zahlenbuttonplus"]).Refresh();
                ((CEnhancedImageButton)htControls["__main_zahlenbuttonplus"]).Font = new Font(((CEnhancedImageButton)htControls["__main_zahlenbuttonplus"]).Font.Name, (float)(14), ((CEnhancedImageButton)htControls["__main_zahlenbuttonplus"]).Font.Style);
                ((CEnhancedImageButton)htControls["__main_zahlenbuttonplus"]).ForeColor = Color.FromArgb((int)zahlwert(var__main_cfontcolor2));

                // 34 + 30 + 10 = 74, which is the top of the Zahlen description label.
                hoehe_ = (zahlwert(hoehe_) + zahlwert(zahlenabstand_) + 10).ToString(cul);

                string parentZahlenBeschreibung = Telnorel.Other.FixRuntimeControlName("Zahlen", "main").ToLower(cul);
                CEnhancedLabel __label6 = new CEnhancedLabel(this);
                __label6.name = "_" + Telnorel.Other.FixRuntimeControlName("ZahlenBeschreibung", "main").ToLower(cul);
                __label6.Left = (int)0;
                __label6.Top = (int)zahlwert(hoehe_);
                __label6.Width = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX);
                // With the 268-pixel example panel, this label is 268 - 40 - 74 = 154 pixels high.
                __label6.Height = (int)((((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - (52) * scaleY)) / fixY) - __main_listhaupt.ItemHeight - zahlwert(hoehe_));
                __label6.Text = "ZahlenBeschreibung";
                __label6.BackColor = System.Drawing.Color.FromArgb((int)(-2830136));
                __label6.ForeColor = System.Drawing.Color.Black;
                ((System.Windows.Forms.Control)htControls["_" + parentZahlenBeschreibung]).Controls.Add(__label6);
                htControls.Remove(__label6.name);
                htControls.Add(__label6.name, __label6);
                ((CEnhancedLabel)htControls["__main_zahlenbeschreibung"]).Transparent = bool.Parse("true".ToLower(cul));
                ((CEnhancedLabel)htControls["__main_zahlenbeschreibung"]).Refresh();
                ((CEnhancedLabel)htControls["__main_zahlenbeschreibung"]).Font = new Font(((CEnhancedLabel)htControls["__main_zahlenbeschreibung"]).Font.Name, (float)(10), ((CEnhancedLabel)htControls["__main_zahlenbeschreibung"]).Font.Style);
                ((CEnhancedLabel)htControls["__main_zahlenbeschreibung"]).ForeColor = Color.FromArgb((int)zahlwert(var__main_cfontcolor1));
                __main_formlib.TextAlignment((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "ZahlenBeschreibung"), (int)(__main_formlib.alCenter));

                string parentZahlenZurueck = Telnorel.Other.FixRuntimeControlName("Zahlen", "main").ToLower(cul);
                CEnhancedImageButton __button9 = new CEnhancedImageButton(this);
                __button9.name = "_" + Telnorel.Other.FixRuntimeControlName("ZahlenButtonZurueck", "main").ToLower(cul);
                __button9.Left = (int)0;
                // This back button is anchored to the bottom in the same way as the two before it.
                __button9.Top = (int)(((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - (52) * scaleY)) / fixY - __main_listhaupt.ItemHeight);
                __button9.Width = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX);
                __button9.Height = (int)(__main_listhaupt.ItemHeight);
                __button9.Text = var__lang_allgbackbutton_text01;
                __button9.BackColor = System.Drawing.Color.FromArgb((int)(-2830136));
                __button9.ForeColor = System.Drawing.Color.Black;
                ((System.Windows.Forms.Control)htControls["_" + parentZahlenZurueck]).Controls.Add(__button9);
                htControls.Remove(__button9.name);
                htControls.Add(__button9.name, __button9);
                __button9.AddEvents();
                ((CEnhancedImageButton)htControls["__main_zahlenbuttonzurueck"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[0]);
                ((CEnhancedImageButton)htControls["__main_zahlenbuttonzurueck"]).imageMode = "cstretchimage";
                ((CEnhancedImageButton)htControls["__main_zahlenbuttonzurueck"]).Refresh();
                ((CEnhancedImageButton)htControls["__main_zahlenbuttonzurueck"]).ForeColor = Color.FromArgb((int)zahlwert(var__main_cfontcolor2));


                // The About panel uses fixed tops instead of the running hoehe_. The name label is
                // placed at 50 and the description at 120.
                abouthoehe_ = "50";

                aboutbeschreibunghoehe_ = "120";

                string parentAbout = Telnorel.Other.FixRuntimeControlName("frmMain", "main").ToLower(cul);
                // The About panel has the same full-screen frame and background steps as the other
                // three panels.
                CEnhancedPanel __panel4 = new CEnhancedPanel(this);
                __panel4.name = "_" + Telnorel.Other.FixRuntimeControlName("About", "main").ToLower(cul);
                __panel4.Left = (int)0;
                __panel4.Top = (int)0;
                __panel4.Width = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX);
                __panel4.Height = (int)(((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - (52) * scaleY)) / fixY);
                __panel4.BackColor = System.Drawing.Color.White;
                ((System.Windows.Forms.Control)htControls["_" + parentAbout]).Controls.Add(__panel4);
                htControls.Remove(__panel4.name);
                htControls.Add(__panel4.name, __panel4);
                __panel4.AddEvents();
                ((CEnhancedPanel)htControls["__main_about"]).BackColor = Color.FromArgb((int)zahlwert(var__main_cbackcolor));

                string parentAboutName = Telnorel.Other.FixRuntimeControlName("About", "main").ToLower(cul);
                CEnhancedLabel __label7 = new CEnhancedLabel(this);
                __label7.name = "_" + Telnorel.Other.FixRuntimeControlName("AboutName", "main").ToLower(cul);
                __label7.Left = (int)0;
                // The label starts at 50 and has a fixed height of 30, so it ends at 80.
                __label7.Top = (int)zahlwert(abouthoehe_);
                __label7.Width = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX);
                __label7.Height = (int)(30);
                // The text is whatever __inidatei_appname returns when this method runs.
                __label7.Text = __inidatei_appname();
                __label7.BackColor = System.Drawing.Color.FromArgb((int)(-2830136));
                __label7.ForeColor = System.Drawing.Color.Black;
                ((System.Windows.Forms.Control)htControls["_" + parentAboutName]).Controls.Add(__label7);
                htControls.Remove(__label7.name);
                htControls.Add(__label7.name, __label7);
                ((CEnhancedLabel)htControls["__main_aboutname"]).Transparent = bool.Parse("true".ToLower(cul));
                ((CEnhancedLabel)htControls["__main_aboutname"]).Refresh();
                ((CEnhancedLabel)htControls["__main_aboutname"]).Font = new Font(((CEnhancedLabel)htControls["__main_aboutname"]).Font.Name, (float)(14), ((CEnhancedLabel)htControls["__main_aboutname"]).Font.Style);
                ((CEnhancedLabel)htControls["__main_aboutname"]).ForeColor = Color.FromArgb((int)zahlwert(var__main_cfontcolor1));
                __main_formlib.TextAlignment((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "AboutName"), (int)(__main_formlib.alCenter));

                string parentAboutBeschreibung = Telnorel.Other.FixRuntimeControlName("About", "main").ToLower(cul);
                CEnhancedLabel __label8 = new CEnhancedLabel(this);
                __label8.name = "_" + Telnorel.Other.FixRuntimeControlName("AboutBeschreibung", "main").ToLower(cul);
                __label8.Left = (int)0;
                // The description starts at 120 and ends at 150.
                __label8.Top = (int)zahlwert(aboutbeschreibunghoehe_);
                __label8.Width = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX);
                __label8.Height = (int)(30);
                // The contact text is fixed and is centred like the name label above.
                __label8.Text = "author@mail.example";
                __label8.BackColor = System.Drawing.Color.FromArgb((int)(-2830136));
                __label8.ForeColor = System.Drawing.Color.Black;
                ((System.Windows.Forms.Control)htControls["_" + parentAboutBeschreibung]).Controls.Add(__label8);
                htControls.Remove(__label8.name);
                htControls.Add(__label8.name, __label8);
                ((CEnhancedLabel)htControls["__main_aboutbeschreibung"]).Transparent = bool.Parse("true".ToLower(cul));
                ((CEnhancedLabel)htControls["__main_aboutbeschreibung"]).Refresh();
                ((CEnhancedLabel)htControls["__main_aboutbeschreibung"]).Font = new Font(((CEnhancedLabel)htControls["__main_aboutbeschreibung"]).Font.Name, (float)(10), ((CEnhancedLabel)htControls["__main_aboutbeschreibung"]).Font.Style);
                ((CEnhancedLabel)htControls["__main_aboutbeschreibung"]).ForeColor = Color.FromArgb((int)zahlwert(var__main_cfontcolor1));
                __main_formlib.TextAlignment((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "AboutBeschreibung"), (int)(__main_formlib.alCenter));

                string parentAboutSpende = Telnorel.Other.FixRuntimeControlName("About", "main").ToLower(cul);
                CEnhancedImageButton __button10 = new CEnhancedImageButton(this);
                __button10.name = "_" + Telnorel.Other.FixRuntimeControlName("AboutButtonSpende", "main").ToLower(cul);
                __button10.Left = (int)0;
                // The donate button starts 40 below the description's top: 120 + 40 = 160. This
                // puts it just under the label that ends at 150. It is ItemHeight tall, so it ends
                // at 200.
                __button10.Top = (int)(zahlwert(aboutbeschreibunghoehe_) + 40);
                __button10.Width = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX);
                __button10.Height = (int)(__main_listhaupt.ItemHeight);
                __button10.Text = "Donate";
                __button10.BackColor = System.Drawing.Color.FromArgb((int)(-2830136));
                __button10.ForeColor = System.Drawing.Color.Black;
                ((System.Windows.Forms.Control)htControls["_" + parentAboutSpende]).Controls.Add(__button10);
                htControls.Remove(__button10.name);
                htControls.Add(__button10.name, __button10);
                __button10.AddEvents();
                ((CEnhancedImageButton)htControls["__main_aboutbuttonspende"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[0]);
                ((CEnhancedImageButton)htControls["__main_aboutbuttonspende"]).imageMode = "cstretchimage";
                ((CEnhancedImageButton)htControls["__main_aboutbuttonspende"]).Refresh();
                ((CEnhancedImageButton)htControls["__main_aboutbuttonspende"]).ForeColor = Color.FromArgb((int)zahlwert(var__main_cfontcolor2));

                string parentAboutZurueck = Telnorel.Other.FixRuntimeControlName("About", "main").ToLower(cul);
                CEnhancedImageButton __button11 = new CEnhancedImageButton(this);
                __button11.name = "_" + Telnorel.Other.FixRuntimeControlName("AboutButtonZurueck", "main").ToLower(cul);
                __button11.Left = (int)0;
                // This back button is anchored to the bottom like the others. With the example
                // panel it spans 228 to 268, below the donate button, which ends at 200.
                __button11.Top = (int)(((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - (52) * scaleY)) / fixY - __main_listhaupt.ItemHeight);
                __button11.Width = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX);
                __button11.Height = (int)(__main_listhaupt.ItemHeight);
                __button11.Text = var__lang_allgbackbutton_text01;
                __button11.BackColor = System.Drawing.Color.FromArgb((int)(-2830136));
                __button11.ForeColor = System.Drawing.Color.Black;
                ((System.Windows.Forms.Control)htControls["_" + parentAboutZurueck]).Controls.Add(__button11);
                htControls.Remove(__button11.name);
                htControls.Add(__button11.name, __button11);
                __button11.AddEvents();
                ((CEnhancedImageButton)htControls["__main_aboutbuttonzurueck"]).MyBitmap = this.Other.GetBitmapFromString(__main_imagelist[0]);
                ((CEnhancedImageButton)htControls["__main_aboutbuttonzurueck"]).imageMode = "cstretchimage";
                ((CEnhancedImageButton)htControls["__main_aboutbuttonzurueck"]).Refresh();
                ((CEnhancedImageButton)htControls["__main_aboutbuttonzurueck"]).ForeColor = Color.FromArgb((int)zahlwert(var__main_cfontcolor2));


                // The empty string carries no data. The catch path returns the same value after
                // ShowError reports the exception under this method's name.
                return "";
            }
            catch (Exception e) { ShowError(e, "__main_createoberflaeche"); return ""; }
        }
    }
}
