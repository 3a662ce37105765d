/*
 * Holds the settings for a skin's logo (its kind, offsets, text, image file and styling) and
 * renders them three ways: ASCX markup for the generated skin, an HTML preview, and an XML block
 * for saved settings. ToASCX and ToHTML build the style in the same way. When positioning is not
 * UseAlignments, the top, left and position values go into the style string and the alignment
 * attributes are left empty. Otherwise the style's horizontal and vertical alignment strings are
 * emitted instead. ToCSS copies the image file into a folder under its bare name, which is the
 * same bare name that ToASCX writes after SkinPath.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.IO;
using System.Web;

namespace SkinCreator
{
	/// <summary>
	/// Summary description for the Logo class
	/// </summary>
	[TypeConverter(typeof(SkinCreator.LogoConverter))]
	public class Logo
	{
		/// <summary>
		/// Shared styling used by all three renderers; its alignment values are read only in
		/// UseAlignments mode.
		/// </summary>
		private SectionStyle _style = new SectionStyle();
		private SkinCreator.LogoType _logoType = LogoType.Text;
		private string _path = "";
		private int _top = 0;
		private int _left = 0;
		private string _text = "My Site";
		private SkinCreator.LogoPosition _logoPosition = LogoPosition.UseAlignments;
		
		[
		Bindable(false), 
		Description("Styling  of Logo")
		]
		public SectionStyle Style
		{
			get
			{
				return _style;
			}
			set
			{
				_style = value;
			}
		}

		[
		Bindable(false), 
		DefaultValue(0), 
		Description("Topmost postion of the logo (in pixels)")
		]
		public int Top
		{
			get
			{
				return  _top;
			}
			set
			{
				 _top = value;
			}
		}

		[
		Bindable(false), 
		DefaultValue(0), 
		Description("Leftmost postion of the logo (in pixels)")
		]
		public int Left
		{
			get
			{
				return  _left;
			}
			set
			{
				 _left = value;
			}
		}
	    
		[
		Bindable(false), 
		DefaultValue(LogoType.Text), 
		Description("Type of Logo")
		]
		public SkinCreator.LogoType LogoType
		{
			get
			{
				return  _logoType;
			}
			set
			{
				 _logoType = value;
			}
		}

		[
		Bindable(false), 
		Description("Indicates what type of positioning should be used."),
		DefaultValue(LogoPosition.UseAlignments)
		]
		public SkinCreator.LogoPosition LogoPosition
		{
			get
			{
				return  _logoPosition;
			}
			set
			{
				 _logoPosition = value;
			}
		}
	    
		[
		Bindable(false), 
		Editor(typeof(System.Windows.Forms.Design.FileNameEditor), typeof(System.Drawing.Design.UITypeEditor)), 
		Description("If LogoType is Image, what file should we use?")
		]
		public string Path
		{
			get
			{
				return  _path;
			}
			set
			{
				 _path = value;
			}
		}
		
		[
		Bindable(false), 
		DefaultValue("My Site"), 
		Description("If LogoType is Text, the text that is displayed")
		]
		public string Text
		{
			get
			{
				return  _text;
			}
			set
			{
				 _text = value;
			}
		}

		public string ToASCX()
		{
			StringBuilder builder = new StringBuilder();
			string topAdd;
			string logoStyle;
			string divAlign;
			string uiAlign;
			FileInfo info;

      // Built every time but used only outside UseAlignments, e.g. Top 10, Left 20, Absolute gives
      // "top:10; left:20; position:absolute;".
      topAdd = String.Concat("top:", _top.ToString(), "; left:", 
          _left.ToString(), "; position:", LogoPositionToString(_logoPosition), ";");
     
      // Explicit offsets and alignment attributes are mutually exclusive, so alignment is blanked
      // whenever a CSS position is applied.
      if(_logoPosition != LogoPosition.UseAlignments)
      {
        logoStyle = _style.ToHTML("", "", topAdd);
        divAlign = "";
        uiAlign = "";
      }
      else
      {
			  logoStyle = _style.ToHTML("" , "");
			  divAlign = _style.AlignToString(_style.HorizonalAlign);
			  uiAlign = _style.VAlignToString(_style.VerticalAlign);
      }


      // LogoType.None matches no case, so it yields an empty string.
      switch(_logoType)
      {
				case LogoType.Image:
					// An empty path, or a file that does not exist at build time, emits nothing;
					// only the file name is kept and the directory is dropped, so the image must
					// sit beside the skin.
					if (_path == "")
						break;
					info = new FileInfo(_path);
					if (info.Exists == true) 
					{
						builder.Append(String.Concat("<img src='<%= SkinPath %>", info.Name ,"' ", logoStyle, " ", divAlign, " ", uiAlign, " >"));
					}
					break;

				case LogoType.Text:
					builder.Append(String.Concat("<div ", logoStyle, " ", divAlign, " ", uiAlign, ">", this._text, "</div>"));
					break;

				case LogoType.DNN:
					builder.Append(String.Concat("<div ", logoStyle, " ", divAlign, " ", uiAlign, "><dnn:LOGO runat=\"server\" id=\"dnnLOGO\" /></div>"));
					break;
			}

			return builder.ToString();
		}
		
		/// <summary>
		/// Acts only for image logos whose file exists, overwriting any earlier copy. The folder
		/// and file name are joined without a separator, so the path argument must already end with
		/// one.
		/// </summary>
		public void ToCSS(string path)
		{
			FileInfo info;

			switch(_logoType)
			{
				case LogoType.Image:
					if (_path == "")
						break;
					info = new FileInfo(_path);
					if (info.Exists == true) 
					{
						info.CopyTo(path + info.Name, true);
					}

					break;
			}
		}

		public string ToHTML()
		{
			StringBuilder builder = new StringBuilder();
			string topAdd;
			string logoStyle;
			string divAlign;
			string uiAlign;

      topAdd = String.Concat("top:", _top.ToString(), "; left:", 
          _left.ToString(), "; position:", LogoPositionToString(_logoPosition), ";");
      
      if(_logoPosition != LogoPosition.UseAlignments)
      {
        logoStyle = _style.ToHTML("", "", topAdd);
        divAlign = "";
        uiAlign = "";
      }
      else
      {
			  logoStyle = _style.ToHTML("" , "");
			  divAlign = _style.AlignToString(_style.HorizonalAlign);
			  uiAlign = _style.VAlignToString(_style.VerticalAlign);
      }

			switch(_logoType)
			{
				// Unlike ToASCX, the preview uses the full path unchanged and does not check that
				// the file exists.
				case LogoType.Image:
					builder.Append(String.Concat("<img src='", _path ,"' ", logoStyle, " ", divAlign, " ", uiAlign, " >"));
					break;

				case LogoType.Text:
					builder.Append(String.Concat("<div ", logoStyle, " ", divAlign, " ", uiAlign, ">", this._text, "</div>"));
					break;

				case LogoType.DNN:
					// The preview shows the text [Logo] in place of the server control tag that
					// ToASCX emits.
					builder.Append(String.Concat("<div ", logoStyle, " ", divAlign, " ", uiAlign, ">[Logo]</div>"));
					break;
			}

			return builder.ToString();
		}

		public string ToXML()
		{
			StringBuilder builder = new StringBuilder();
			
			// Tab indentation nests this block two levels inside the enclosing settings document.
			// Text and Path are escaped, so markup characters in them read back as they were.
			builder.Append("\t\t<Logo>\n");
			builder.Append("\t\t\t<Type>" + LogoTypeToString(_logoType) + "</Type>\n");
			builder.Append("\t\t\t<Path>" + System.Security.SecurityElement.Escape(_path) + "</Path>\n");
			builder.Append("\t\t\t<Top>" + _top + "</Top>\n");
			builder.Append("\t\t\t<Left>" + _left + "</Left>\n");
			builder.Append("\t\t\t<Text>" + System.Security.SecurityElement.Escape(_text) + "</Text>\n");
			builder.Append("\t\t\t<LogoPosition>" + LogoPositionToString(_logoPosition) + "</LogoPosition>\n");
			builder.Append("\t\t\t" + this._style.ToXML("LogoStyle"));
			builder.Append("\t\t</Logo>\n");

			return builder.ToString();
		}

		/// <summary>
		/// Matching ignores case, and any unrecognised value falls back to UseAlignments.
		/// </summary>
		public LogoPosition StringToLogoPosition(string pos)
		{
			string posLower = pos.ToLower();

			switch(posLower)
			{
				case "usealignments":
					return LogoPosition.UseAlignments;
				case "absolute":
					return LogoPosition.Absolute;
				case "relative":
					return LogoPosition.Relative;
			}
			
			return LogoPosition.UseAlignments;
		}
		
    /// <summary>
    /// The lowercase names double as CSS position values inside the offset style string;
    /// "usealignments" never reaches CSS because offsets are skipped in that mode.
    /// </summary>
    public string LogoPositionToString(LogoPosition pos)
		{
			switch(pos)
			{
				case LogoPosition.UseAlignments:
					return "usealignments";
				case LogoPosition.Absolute:
					return "absolute";
				case LogoPosition.Relative:
					return "relative";
			}
			
			return "usealignments";
		}

		/// <summary>
		/// Unlike StringToLogoPosition, matching is case-sensitive and must equal
		/// LogoTypeToString's output exactly; anything else becomes Text.
		/// </summary>
		public LogoType StringToLogoType(string logoType)
		{
			switch(logoType)
			{
				case "Text":
					return LogoType.Text;
				case "DNN":
					return LogoType.DNN;
				case "Image":
					return LogoType.Image;
				case "None":
					return LogoType.None;
			}
			
			return LogoType.Text;
		}
	
		private string LogoTypeToString(LogoType logoType)
		{
			switch(logoType)
			{
				case LogoType.Text:
					return "Text";
				case LogoType.DNN:
					return "DNN";
				case LogoType.Image:
					return "Image";
				case LogoType.None:
					return "None";
			}
			
			return "Text";
		}
	}

	/// <summary>
	/// Lets a property grid expand a Logo to edit its individual properties.
	/// </summary>
	public class LogoConverter : ExpandableObjectConverter { }
}
