using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Telnorel
{
	/// <summary>
	/// The runtime's string, number, image, file and process helpers.
	/// </summary>
	public class Other
	{
		private b4p b4p;

		public Other(b4p b4p) { this.b4p = b4p; }

		/// <summary>
		/// count characters from start; a count past the end stops at the end of s.
		/// </summary>
		public string SubString(string s, int start, int count)
		{
			return s.Substring(start, Math.Min(count, s.Length - start));
		}

		public string IsNumber(string s)
		{
			double number;
			return double.TryParse(s, NumberStyles.Float, b4p.cul, out number) ? "true" : "false";
		}

		public Bitmap GetBitmapFromString(object image) { return (Bitmap)image; }

		public static Bitmap GetBitmapFromResource(string name)
		{
			return new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(name));
		}

		public void Shell(string file, string args) { Process.Start(file, args); }

		/// <summary>
		/// Adds the paths of folder that match pattern to the ArrayList htControls[listKey] and
		/// returns how many there are.
		/// </summary>
		public int FileSearch(string listKey, string folder, string pattern)
		{
			string[] files = Directory.GetFiles(folder, pattern);
			Array.Sort(files);
			((ArrayList)b4p.htControls[listKey]).AddRange(files);
			return files.Length;
		}

		public static string FixRuntimeControlName(string name, string module) { return "_" + module + "_" + name; }

		public static void ScaleControls(Control control) { control.Scale(new SizeF((float)b4p.scaleX, (float)b4p.scaleY)); }
	}
}
