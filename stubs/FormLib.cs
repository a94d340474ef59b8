// Stand-in for the phone's FormLib library: only the text alignment that src/ calls.
using System.Drawing;
using System.Windows.Forms;

namespace FormLib
{
	public class FormLib
	{
		public int alCenter = 2;

		public FormLib(Form form, object b4p) { }

		/// <summary>
		/// Centres the text of a label or a text box when alignment is alCenter.
		/// </summary>
		public void TextAlignment(Control control, int alignment)
		{
			if (alignment != alCenter) { return; }
			if (control is Label) { ((Label)control).TextAlign = ContentAlignment.MiddleCenter; }
			else if (control is TextBox) { ((TextBox)control).TextAlign = HorizontalAlignment.Center; }
		}
	}
}
