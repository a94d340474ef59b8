// Stand-in for the phone's bControls library (bList and its rows), written from the calls in src/.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace bControls
{
	/// <summary>
	/// A row of a bList: its text and how it is drawn.
	/// </summary>
	public class _listItem
	{
		public string Text = "";
		public int BackColor1 = -1;
		public int ForeColor = -16777216;
		public float FontSize = 10;
		public FontStyle FontStyle = FontStyle.Regular;
		public int TextPadding;
		public bool SmoothChangeColor;
		internal bList owner;
	}

	/// <summary>
	/// A row with an image, drawn at ImageLeft/ImageTop in ImageWidth x ImageHeight.
	/// </summary>
	public class _pictureListItem : _listItem
	{
		public Image Image;
		public int ImageLeft, ImageTop, ImageWidth, ImageHeight;
	}

	/// <summary>
	/// Works on the row in Value; a change to a row already in a list shows at once.
	/// </summary>
	public class bListItem
	{
		public _pictureListItem Value;

		public void CreateNew() { Value = new _pictureListItem(); }
		public string Text { get { return Value.Text; } set { Value.Text = value; Changed(); } }
		public void SetImageFromExisting(Image image) { Value.Image = image; Changed(); }
		public int ImageHeight { set { Value.ImageHeight = value; Changed(); } }
		public int ImageWidth { set { Value.ImageWidth = value; Changed(); } }
		public int ImageTop { set { Value.ImageTop = value; Changed(); } }
		public int ImageLeft { set { Value.ImageLeft = value; Changed(); } }
		public bool SmoothChangeColor { set { Value.SmoothChangeColor = value; } }
		public int BackColor1 { set { Value.BackColor1 = value; Changed(); } }
		public int ForeColor { set { Value.ForeColor = value; Changed(); } }
		public float FontSize { set { Value.FontSize = value; Changed(); } }
		public int TextPadding { set { Value.TextPadding = value; Changed(); } }

		public void SetFontStyle(bool bold, bool italic, bool underline, bool strikeout)
		{
			Value.FontStyle = (bold ? FontStyle.Bold : 0) | (italic ? FontStyle.Italic : 0) |
				(underline ? FontStyle.Underline : 0) | (strikeout ? FontStyle.Strikeout : 0);
			Changed();
		}

		void Changed() { if (Value.owner != null) { Value.owner.Invalidate(); } }
	}

	/// <summary>
	/// A list of rows, ItemHeight high each, that scrolls when its rows are taller than it.
	/// Click is raised once LastClickedIndex holds the row clicked, 0 being the first.
	/// </summary>
	public class bList : ScrollableControl
	{
		private ArrayList items = new ArrayList();
		private int itemHeight = 20;

		public bool SeparateItemsWithRectangle;
		public int LastClickedIndex { get; private set; }

		public bList(Control parent, int left, int top, int width, int height)
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
			AutoScroll = true;
			Bounds = new Rectangle(left, top, width, height);
			parent.Controls.Add(this);
		}

		public new int BackColor { get { return base.BackColor.ToArgb(); } set { base.BackColor = Color.FromArgb(value); } }
		public int ItemHeight { get { return itemHeight; } set { itemHeight = value; Resized(); } }
		public int Count { get { return items.Count; } }

		public void Add(_listItem item)
		{
			item.owner = this;
			items.Add(item);
			Resized();
		}

		public _listItem GetItem(int index) { return (_listItem)items[index]; }

		public void Clear()
		{
			items.Clear();
			Resized();
		}

		void Resized()
		{
			AutoScrollMinSize = new Size(0, items.Count * itemHeight);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int top = AutoScrollPosition.Y;
			int width = ClientSize.Width;
			foreach (_listItem item in items)
			{
				Rectangle row = new Rectangle(0, top, width, itemHeight);
				using (SolidBrush back = new SolidBrush(Color.FromArgb(item.BackColor1))) { e.Graphics.FillRectangle(back, row); }
				if (SeparateItemsWithRectangle) { e.Graphics.DrawRectangle(Pens.Gray, 0, top, width - 1, itemHeight - 1); }
				using (Font font = new Font(Font.FontFamily, item.FontSize > 0 ? item.FontSize : Font.Size, item.FontStyle))
				using (SolidBrush fore = new SolidBrush(Color.FromArgb(item.ForeColor)))
				{
					StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center };
					e.Graphics.DrawString(item.Text, font, fore, new RectangleF(item.TextPadding, top, width - item.TextPadding, itemHeight), format);
				}
				_pictureListItem picture = item as _pictureListItem;
				if (picture != null && picture.Image != null)
				{
					e.Graphics.DrawImage(picture.Image, picture.ImageLeft, top + picture.ImageTop, picture.ImageWidth, picture.ImageHeight);
				}
				top += itemHeight;
			}
		}

		protected override void OnClick(EventArgs e) { }

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			int index = (e.Y - AutoScrollPosition.Y) / itemHeight;
			if (e.Y >= 0 && index < items.Count)
			{
				LastClickedIndex = index;
				base.OnClick(e);
			}
		}
	}
}
