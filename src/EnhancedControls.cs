using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Telnorel.EnhancedControls
{
	public interface IEnhancedControl
	{
		void AddRunTimeEvent(string eventName, string subName);
	}

	/// <summary>
	/// Joins objects to the subs in b4p.htSubs by the names they are registered under.
	/// </summary>
	public class CEnhancedObject
	{
		private b4p b4p;
		public Hashtable htShemotAzamim = new Hashtable();

		public CEnhancedObject(b4p b4p) { this.b4p = b4p; }

		/// <summary>
		/// Runs the sub registered under subName, if there is one.
		/// </summary>
		public void RunSub(string subName, params object[] args)
		{
			Delegate sub = (Delegate)b4p.htSubs[subName];
			if (sub != null) { sub.DynamicInvoke(args); }
		}

		public void MetapelEruim(object sender, EventArgs e) { RunSub(htShemotAzamim[sender] + "_click"); }

		public object GetControlStringOrRef(string module, string name)
		{
			return b4p.htControls["_" + Other.FixRuntimeControlName(name, module).ToLower(b4p.cul)];
		}

		public void AddRunTimeEvent(object obj, string name, string eventName, string subName)
		{
			obj.GetType().GetEvent(eventName).AddEventHandler(obj, new EventHandler(delegate { RunSub(subName); }));
		}
	}

	/// <summary>
	/// The program's window: its client area is the screen less 52 pixels at the bottom, and
	/// graphics draws on a layer shown as its background.
	/// </summary>
	public class CEnhancedForm : Form
	{
		private b4p b4p;
		public string name;
		public Graphics graphics;

		public CEnhancedForm(b4p b4p)
		{
			this.b4p = b4p;
			StartPosition = FormStartPosition.Manual;
			ClientSize = new Size(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height - 52);
			BackgroundImage = new Bitmap(ClientSize.Width, ClientSize.Height);
			graphics = Graphics.FromImage(BackgroundImage);
		}

		public void AddEvents() { FormClosing += delegate { b4p.CEnhancedObject.RunSub(name + "_close"); }; }

		/// <summary>
		/// The first form shown is the one the program runs.
		/// </summary>
		public void show()
		{
			if (b4p.mainForm == null)
			{
				b4p.mainForm = this;
				b4p.shownForm = this;
			}
			Show();
		}
	}

	public class CEnhancedPanel : Panel
	{
		private b4p b4p;
		public string name;

		public CEnhancedPanel(b4p b4p) { this.b4p = b4p; }

		public string propName { get { return name; } }

		public void AddEvents() { Click += delegate { b4p.CEnhancedObject.RunSub(name + "_click"); }; }
	}

	public class CEnhancedLabel : Label
	{
		public string name;

		public CEnhancedLabel(b4p b4p) { }

		public string propName { get { return name; } }

		/// <summary>
		/// Lets the parent's colour show through.
		/// </summary>
		public bool Transparent { set { if (value) { BackColor = Color.Transparent; } } }
	}

	/// <summary>
	/// A key press runs name + "_keypress" with the key; a key whose sub set handled is dropped.
	/// </summary>
	public class CEnhancedTextBox : TextBox
	{
		private b4p b4p;
		public string name;
		public bool handled;

		public CEnhancedTextBox(b4p b4p) { this.b4p = b4p; }

		public string propName { get { return name; } }

		public bool multiline { set { Multiline = value; } }

		public void AddEvents()
		{
			KeyPress += delegate(object sender, KeyPressEventArgs e)
			{
				handled = false;
				b4p.CEnhancedObject.RunSub(name + "_keypress", e.KeyChar.ToString());
				e.Handled = handled;
			};
		}
	}

	/// <summary>
	/// A button drawn over MyBitmap, stretched when imageMode is "cstretchimage".
	/// </summary>
	public class CEnhancedImageButton : Button
	{
		private b4p b4p;
		public string name;

		public CEnhancedImageButton(b4p b4p) { this.b4p = b4p; }

		public string propName { get { return name; } }

		public Bitmap MyBitmap { set { BackgroundImage = value; } }

		public string imageMode { set { BackgroundImageLayout = value == "cstretchimage" ? ImageLayout.Stretch : ImageLayout.None; } }

		public void AddEvents() { Click += delegate { b4p.CEnhancedObject.RunSub(name + "_click"); }; }

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(BackColor);
			if (BackgroundImage != null)
			{
				if (BackgroundImageLayout == ImageLayout.Stretch) e.Graphics.DrawImage(BackgroundImage, ClientRectangle);
				else e.Graphics.DrawImage(BackgroundImage, 0, 0, BackgroundImage.Width, BackgroundImage.Height);
			}
			ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
			using (StringFormat format = new StringFormat())
			using (Brush brush = new SolidBrush(ForeColor))
			{
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				e.Graphics.DrawString(Text, Font, brush, new PointF(Width / 2f, Height / 2f), format);
			}
		}
	}
}
