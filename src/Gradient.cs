/*
 * Describes a two-colour linear gradient, renders it to a JPEG file, and writes its settings as
 * XML element lines. CreateGradient reads the fields directly. The Mode setter overwrites the
 * pixel size, so setting Mode after ImageHeight or ImageWidth discards those values. The
 * constructors assign the fields directly and skip that resize.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;
using System.ComponentModel;

namespace SkinCreator
{
	[TypeConverter(typeof(GradientConverter))]
	public class Gradient
	{
		#region Declarations
		/// <summary>
		/// These defaults match what the Mode setter assigns for Horizontal: 50 pixels wide by 5
		/// high.
		/// </summary>
		private GradientMode _mode = GradientMode.Horizontal;
		private Color _startColor = Color.MidnightBlue;
		private Color _endColor = Color.White;
		private int _height = 5;
		private int _width = 50;
		#endregion

		#region Constructors
		public Gradient()
		{
		}

		public Gradient(Color start, Color end, GradientMode mode)
		{
			_startColor = start;
			_endColor = end;
			_mode = mode;
		}

		public Gradient(Color start, Color end, GradientMode mode, int height, int width)
		{
			_startColor = start;
			_endColor = end;
			_mode = mode;
			_height = height;
			_width = width;
		}
		#endregion

		#region Accessors
		[Description("How gradient should be drawn.")]
		[DefaultValue(GradientMode.Horizontal), Bindable(false)]
		public GradientMode Mode
		{
			get { return _mode; }
			// Each assignment resets the size: Horizontal gives 50 wide by 5 high, and any other
			// mode gives 5 wide by 50 high, so the colour runs along the long side.
			set
			{
				_mode = value;
				if (_mode == GradientMode.Horizontal)
				{
					_height = 5;
					_width = 50;
				}
				else
				{
					_height = 50;
					_width = 5;
				}
			}
		}

		[Bindable(false), DefaultValue(typeof(Color), "MidnightBlue"), Description("Color gradient should start with")]
		public Color StartColor
		{
			get { return _startColor; }
			set { _startColor = value; }
		}

		[Description("Color gradient should end with"), DefaultValue(typeof(Color), "White"), Bindable(false)]
		public Color EndColor
		{
			get { return _endColor; }
			set { _endColor = value; }
		}

		[Description("Height of gradient image (in pixels)"), Bindable(false)]
		public int ImageHeight
		{
			get { return _height; }
			set { _height = value; }
		}

		[Bindable(false), Description("Width of gradient image (in pixels)")]
		public int ImageWidth
		{
			get { return _width; }
			set { _width = value; }
		}
		#endregion

		public void CreateGradient(string fileName)
		{
			int width = _width;
			int height = _height;
			Bitmap gradient = new Bitmap(width, height);
			Graphics draw = Graphics.FromImage(gradient);
			LinearGradientBrush brush;
			// For Horizontal the brush runs from the left edge to the right edge; otherwise it
			// runs from top to bottom, so colour changes along that axis only.
			if (Mode == GradientMode.Horizontal)
				brush = new LinearGradientBrush(new Point(0, 0), new Point(width, 0), _startColor, _endColor);
			else
				brush = new LinearGradientBrush(new Point(0, 0), new Point(0, height), _startColor, _endColor);
			Rectangle rect = new Rectangle(0, 0, width, height);
			draw.FillRectangle(brush, rect);

			// A name without a lowercase .jpg ending gets one appended, so "bar" becomes
			// "bar.jpg".
			if (!fileName.EndsWith(".jpg"))
				fileName += ".jpg";
			// Each pair of backslashes collapses to one, so C:\\skins\\bar.jpg becomes
			// C:\skins\bar.jpg.
			fileName = fileName.Replace(@"\\", @"\");
			gradient.Save(fileName, ImageFormat.Jpeg);
			brush.Dispose();
			draw.Dispose();
			gradient.Dispose();
		}

		#region ToXML
		/// <summary>
		/// Each element goes on its own line, prefixed with indent. Colours use ColorTranslator's
		/// HTML form, and Mode is written by name for StringToGradientMode to read back.
		/// </summary>
		public string ToXML(string indent)
		{
			string mode = Mode.ToString();
			StringBuilder sb = new StringBuilder();
			sb.Append(indent + "<StartColor>" + ColorTranslator.ToHtml(StartColor) + "</StartColor>\n");
			sb.Append(indent + "<EndColor>" + ColorTranslator.ToHtml(EndColor) + "</EndColor>\n");
			sb.Append(indent + "<ImageHeight>" + _height + "</ImageHeight>\n");
			sb.Append(indent + "<ImageWidth>" + _width + "</ImageWidth>\n");
			sb.Append(indent + "<Mode>" + mode + "</Mode>\n");
			return sb.ToString();
		}

		/// <summary>
		/// Matching ignores case; any text other than "horizontal" or "vertical" yields Horizontal.
		/// </summary>
		public GradientMode StringToGradientMode(string mode)
		{
			switch (mode.ToLower())
			{
				case "horizontal":
					return GradientMode.Horizontal;
				case "vertical":
					return GradientMode.Vertical;
				default:
					return GradientMode.Horizontal;
			}
		}
		#endregion
	}
}
