/*
 * Describes how one section of a skin looks and turns that description into output: a CSS rule
 * block, an inline HTML style attribute, or an XML fragment. The inherited web Style supplies
 * colors, font, border and size, and the section adds alignment, a background type, a gradient and
 * an image path. ToCss and ToHTML both branch on the background type. They can also write files
 * into the given folder as they run: the gradient branch draws an image, and the CSS image branch
 * copies the source picture. CopyFrom and ToXML carry the combined state, and the alignment
 * helpers convert between enum values, attribute text and XML elements.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Windows.Forms;

namespace SkinCreator
{
	/// <summary>
	/// The converter lets a property grid show a section style as an expandable node, so
	/// sub-properties such as Gradient and Image can be edited one by one.
	/// </summary>
	[TypeConverter(typeof(SectionStyleConverter))] 
	
	public class SectionStyle : System.Web.UI.WebControls.Style
	{

		// Private Properties
		private HorizonalAlign _halign = SkinCreator.HorizonalAlign.Center;
		/// <summary>
		/// The Center and Middle defaults match the DefaultValue attributes on the alignment
		/// properties, so a property grid treats them as unchanged values.
		/// </summary>
		private VerticalAlign _valign = SkinCreator.VerticalAlign.Middle;
		/// <summary>
		/// Created up front so that Gradient, CopyFrom and ToXML can read its members without a
		/// null check, unless a caller assigns null.
		/// </summary>
		private Gradient _gradient = new Gradient();
		private BackgroundType _backgroundType = SkinCreator.BackgroundType.Color;
		/// <summary>
		/// Empty until set. ToCss builds a FileInfo from this value in its Image branch, so an
		/// empty path there raises an argument error.
		/// </summary>
		private string _image = "";


		/// <summary>
		/// Constructor for the section
		/// </summary>
		public SectionStyle()
		{
			
		}
		
		/// <summary>
		/// If the background of this section is an image, what is the file name (full path) of that image?
		/// </summary>
		[Bindable(false), 
		Description("If BackgroundType is Image, what file should we use?"), 
			Editor(typeof(System.Windows.Forms.Design.FileNameEditor), typeof(UITypeEditor))]
		public string Image {
			get { return _image; }
			set { _image = value; }
		}
		
		
		/// <summary>
		/// In the section, how do we align the object?
		/// </summary>
		[Description("Alignment of object in section"), Bindable(false), DefaultValue(HorizonalAlign.Center)]
		public HorizonalAlign HorizonalAlign {
			get { return _halign;}
			set { _halign = value; }
		}
		
		/// <summary>
		/// In the section, how do we align the object?
		/// </summary>
		[Description("Alignment of object in section"), Bindable(false), DefaultValue(VerticalAlign.Middle)]
		public VerticalAlign VerticalAlign {
			get
			{
				return _valign;
			}
			set { _valign = value; }
		}
		
		
		
		/// <summary>
		/// If we're using Gradients, how do phrase it?
		/// </summary>
		[Description("If SectionBackgroundType = Gradient then what does it look like?"), Bindable(false)]
		public Gradient Gradient {
			get { 
				return _gradient; 
			}
			set { _gradient = value; }
		}
		
		
		/// <summary>
		/// What is the background type of the section
		/// </summary>
		[DefaultValue(BackgroundType.Color), Bindable(false), Description("Style of the section")]
		public BackgroundType BackgroundType {
			get
			{
				return _backgroundType;
			}
			set { _backgroundType = value; }
		}
		/// <summary>
		/// This is a passthru to the other ToCss function. Here, we assume that the filename should be the classname as well
		/// </summary>
		public string ToCss(string path, string fileName, bool outputAll) 
		{
			// The file name doubles as the selector text, and no extra declarations are added.
			return ToCss(path, fileName, fileName, outputAll, "");
		}
		/// <summary>
		/// This is a passthru to the other ToCss function. Here, we assume that the filename should be the classname as well
		/// </summary>
		public string ToCss(string path, string fileName, bool outputAll, string extra) 
		{
			// Same as above, but the caller's extra text is placed inside the generated block.
			return ToCss(path, fileName, fileName, outputAll, extra);
		}
		/// <summary>
		/// Out CSS Expression 
		/// </summary>
		public string ToCss(string path, string fileName, string className, bool outputAll, string extra) 
		{
			
			// output holds one declaration block, and totalOutput repeats that block under one or
			// more selectors.
			System.Text.StringBuilder output = new System.Text.StringBuilder();
			System.Text.StringBuilder totalOutput = new System.Text.StringBuilder();
			// The decoration flags are read once here and later joined into a single
			// text-decoration declaration.
			bool strikeout = Font.Strikeout;
			bool overline = Font.Overline;
			bool underline = Font.Underline;

			string strFont = "";
			// The gradient image is drawn to this combined path. The CSS itself names only the
			// bare fileName, so the url resolves relative to a stylesheet in that folder.
			string strTotalFileName = Path.Combine(path, fileName);
			
			
			// if we are using a css class, then we don't need to do anything
			if (this.CssClass == "")
			{
				// otherwise, we need to create a anonymous css class
				
				// Wrapper + Text
				output.Append("{\n");
				
				// Only one background branch runs. A Transparent type matches no case, so its
				// block holds just the braces and extra. Font and text-color declarations are
				// written only in the Color branch.
				switch (this.BackgroundType) 
				{

					case SkinCreator.BackgroundType.Image:
						
						FileInfo fileInfo = new FileInfo(_image);
						
						// Only the bare file name goes into the url, which pairs with the copy
						// below that puts the picture beside the stylesheet; for example,
						// C:\pics\bar.png becomes url('bar.png').
						output.Append("\tbackground-image:url('" + fileInfo.Name + "');\n");
						
					
						
						if (!Height.IsEmpty)
						{
							output.Append("\theight:" + Height.ToString() + ";\n");
						}
						if (!(Width.IsEmpty || Width.IsEmpty)) 
						{
							output.Append("\twidth:" + Width.ToString() + "; \n");
						}
						if (!this.BorderColor.IsEmpty)
						{
							// The border shorthand is built as color, width and style, for example
							// #336699 1px Solid;, and then repeated for each of the four sides.
							string border = this.ColorToHtml(BorderColor) + " " + BorderWidth.ToString() + " " + BorderStyle.ToString() + ";";
							output.Append("; BORDER-TOP: " + border + "; BORDER-BOTTOM: " + border + "; BORDER-LEFT: " + border + "; BORDER-RIGHT: " + border);
						}
						
						FileInfo finfo = new FileInfo(_image);
						// Full paths are compared so that a source already sitting in path is not
						// copied onto itself.
						if (finfo.Exists && finfo.FullName != Path.GetFullPath(Path.Combine(path, finfo.Name))) 
						{
							// Overwrites any earlier copy. If the source file is missing, or already
							// stands in the folder, nothing is copied but the url rule is still written.
							finfo.CopyTo(Path.Combine(path, finfo.Name), true);
						}
						
						break;


					case SkinCreator.BackgroundType.Gradient:

						// With no output folder, no gradient image is drawn and neither a
						// background nor a border is written, which leaves an empty block.
						if (path != "")
						{
							// Horizontal gradients are tiled down the element with repeat-y, and
							// every other mode is tiled across with repeat-x.
							if (_gradient.Mode == GradientMode.Horizontal)
							{
								if (Width.IsEmpty)
								{
									_gradient.CreateGradient(strTotalFileName);
								}
								else
								{
									_gradient.CreateGradient(strTotalFileName);
								}

								output.Append("\tbackground-image:url('" + fileName + "'); background-repeat:repeat-y;\n");
							}
							else
							{
							
								if (Height.IsEmpty)
								{
									_gradient.CreateGradient(strTotalFileName);
								}
								else
								{
									_gradient.CreateGradient(strTotalFileName);
								}
								output.Append("\tbackground-image:url('" + fileName + "'); background-repeat:repeat-x;\n");
							}
							
							if (!this.BorderColor.IsEmpty)
							{
								string border = this.ColorToHtml(BorderColor) + " " + BorderWidth.ToString() + " " + BorderStyle.ToString() + ";";
								output.Append("; BORDER-TOP: " + border + "; BORDER-BOTTOM: " + border + "; BORDER-LEFT: " + border + "; BORDER-RIGHT: " + border);
							}
						}
						break;



					case SkinCreator.BackgroundType.Color:
						
						// The color declaration starts with a newline, so it lands on its own line
						// after the opening brace.
						if (!this.ForeColor.IsEmpty)
							output.Append("\n\tcolor:" + this.ColorToHtml(ForeColor) + ";\n");
						if (!this.BackColor.IsEmpty)
							output.Append("\tbackground-color:" + this.ColorToHtml(BackColor) + ";\n");
			
						if (Font.Name != "")
							output.Append("\tfont-family:" + Font.Name + ";\n");
						if (!Font.Size.IsEmpty)
							output.Append("\tfont-size:" + Font.Size.ToString() + ";\n");
			
						// Weight and style are always written, as normal when unset, so the rule
						// overrides inherited bold or italic text.
						if (Font.Bold)
							output.Append("\tfont-weight:bold;\n");
						else
							output.Append("\tfont-weight:normal;\n");
            
						if (Font.Italic)
							output.Append("\tfont-style:italic;\n");
						else
							output.Append("\tfont-style:normal;\n");

						if (!Height.IsEmpty)
						{
							output.Append("\theight:" + Height.ToString() + ";\n");
						}
						if (!(Width.IsEmpty)) 
						{
							output.Append("\t width:" + Width.ToString() + ";\n");
						}
						
						
						// Flags are joined in the order strikeout, overline, underline, each with
						// a leading space; for example, strikeout plus underline gives
						// text-decoration: line-through underline;.
						if (strikeout || overline || underline)
						{
							strFont = "";
							
							if (strikeout)
								strFont += " line-through";
							if (overline)
								strFont += " overline";
							if (underline)
								strFont += " underline";
							
							strFont = "\ttext-decoration:" + strFont + ";\n";
							output.Append(strFont);
						}
						
						if (!this.BorderColor.IsEmpty)
						{
							string border = this.ColorToHtml(BorderColor) + " " + BorderWidth.ToString() + " " + BorderStyle.ToString() + ";";
							output.Append("\t BORDER-TOP: " + border + "; BORDER-BOTTOM: " + border + "; BORDER-LEFT: " + border + "; BORDER-RIGHT: " + border + ";\n");
						}
            
						break;
				}
				
				// extra goes inside the braces after the generated declarations, so caller text
				// can add to them or override them.
				output.Append(extra);
				
				// that's it, done, bring in the flames
				output.Append("}\n");
				
			}
			else 
			{
				// When a CssClass is set, no declarations are produced, but the selectors below
				// are still written, each followed only by a tab.
				output.Append("\t");
				
			}
			// outputAll repeats the same block under five selector groups; for example, className
			// .Menu yields .Menu, .Menu:link, .Menu:visited, .Menu:hover, and then A.Menu:link,
			// A.Menu:visited,A.Menu:active.
			if (outputAll) 
			{
				totalOutput.Append(className + "\n" + output.ToString());
				totalOutput.Append(className + ":link\n" + output.ToString());
				totalOutput.Append(className + ":visited\n" + output.ToString());
				totalOutput.Append(className + ":hover\n" + output.ToString());
				totalOutput.Append("A" + className + ":link, A" + className + ":visited,A" + className + ":active \n" + output.ToString());
			}
			else 
			{
				totalOutput.Append(className + "\n" + output.ToString());
			}
			return totalOutput.ToString();
		}
		
		
		/// <summary>
		/// This is a passthru to the other ToHTML function, without extra style text
		/// </summary>
		public string ToHTML(string path, string fileName) 
		{
			return ToHTML(path, fileName, "");
		}

		
		/// <summary>
		/// Our Inline Expression
		/// </summary>
		public string ToHTML(string path, string fileName, string extra) 
		{
			
			// Builds an attribute fragment to place inside an HTML tag rather than a stylesheet
			// rule, either style="..." or class="...".
			System.Text.StringBuilder output = new System.Text.StringBuilder();
			bool strikeout = Font.Strikeout;
			bool overline = Font.Overline;
			bool underline = Font.Underline;

			string strFont = "";
			
			// Unlike ToCss, the gradient url below uses this combined path, not just the file
			// name.
			string strTotalFileName = Path.Combine(path, fileName);
			
			
			// if we are using a css class, then we don't need to do anything
			if (this.CssClass == "")
			{
				// otherwise, we need to create a anonymous css class
				
				// Wrapper + Text
				
				switch (this.BackgroundType) 
				{

					case SkinCreator.BackgroundType.Image:
						
						// The Image property goes into the url as given, full path included, and
						// no file is copied, unlike ToCss.
						output.Append("style=\"background-image:url('" + Image + "');");
												
						if (!Height.IsEmpty)
						{
							output.Append(" height:" + Height.ToString() + "; ");
						}
						if (!(Width.IsEmpty || Width.IsEmpty)) 
						{
							output.Append(" width:" + Width.ToString() + "; ");
						}
						
						if (!this.BorderColor.IsEmpty)
						{
							string border = this.ColorToHtml(BorderColor) + " " + BorderWidth.ToString() + " " + BorderStyle.ToString() + ";";
							output.Append("; BORDER-TOP: " + border + "; BORDER-BOTTOM: " + border + "; BORDER-LEFT: " + border + "; BORDER-RIGHT: " + border );
						}
						output.Append("\"");
						break;


					case SkinCreator.BackgroundType.Gradient:
						
						output.Append("style=\"");
						
						// The gradient image is drawn only when a folder is given, but the border
						// below is written either way, whereas in ToCss both depend on path.
						if (path != "")
						{
							if (_gradient.Mode == GradientMode.Horizontal)
							{
								if (Width.IsEmpty)
								{
									_gradient.CreateGradient(strTotalFileName);
								}
								else
								{
									_gradient.CreateGradient(strTotalFileName);
								}

								output.Append("background-image:url('" + strTotalFileName + "'); background-repeat:repeat-y;");
							}
							else
							{
							
								if (Height.IsEmpty)
								{
									_gradient.CreateGradient(strTotalFileName);
								}
								else
								{
									_gradient.CreateGradient(strTotalFileName);
								}
								output.Append("background-image:url('" + strTotalFileName + "'); background-repeat:repeat-x;");
							}
							
							
						}
						if (!this.BorderColor.IsEmpty)
						{
							string border = this.ColorToHtml(BorderColor) + " " + BorderWidth.ToString() + " " + BorderStyle.ToString() + ";";
							output.Append("; BORDER-TOP: " + border + "; BORDER-BOTTOM: " + border + "; BORDER-LEFT: " + border + "; BORDER-RIGHT: " + border);
						}
						output.Append("\"");
						break;



					case SkinCreator.BackgroundType.Color:
						
						// The declarations mirror ToCss but stay on one line, separated by spaces,
						// to fit inside a quoted attribute.
						output.Append("style=\"");
						if (!this.ForeColor.IsEmpty)
							output.Append("color:" + this.ColorToHtml(ForeColor) + "; ");
						if (!this.BackColor.IsEmpty)
							output.Append("background-color:" + this.ColorToHtml(BackColor) + "; ");
			
						if (Font.Name != "")
							output.Append("font-family:" + Font.Name + "; ");
						if (!Font.Size.IsEmpty)
							output.Append("font-size:" + Font.Size.ToString() + "; ");
			
						if (Font.Bold)
							output.Append("font-weight:bold; ");
						else
							output.Append("font-weight:normal; ");
            
						if (Font.Italic)
							output.Append("font-style:italic; ");
						else
							output.Append("font-style:normal; ");

						if (!Height.IsEmpty)
						{
							output.Append(" height:" + Height.ToString() + "; ");
						}
						if (!(Width.IsEmpty || Width.IsEmpty)) 
						{
							output.Append(" width:" + Width.ToString() + "; ");
						}
						
						
						if (strikeout || overline || underline)
						{
							strFont = "";
							
							if (strikeout)
								strFont += " line-through";
							if (overline)
								strFont += " overline";
							if (underline)
								strFont += " underline";
							
							strFont = " text-decoration:" + strFont + "; ";
							output.Append(strFont);
						}
						
						if (!this.BorderColor.IsEmpty)
						{
							string border = this.ColorToHtml(BorderColor) + " " + BorderWidth.ToString() + " " + BorderStyle.ToString() + ";";
							output.Append("; BORDER-TOP: " + border + "; BORDER-BOTTOM: " + border + "; BORDER-LEFT: " + border + "; BORDER-RIGHT: " + border);
						}
						
						// extra is applied only in this Color branch, just before the closing
						// quote; the other background types ignore it.
						output.Append(extra);
						output.Append("\"");
            
						break;
				}
				
				
				// that's it, done, bring in the flames
				
			}
			else 
			{
				// A set CssClass replaces all inline styling with a class attribute, for example
				// class="Header".
				output.Append("class=\"" + CssClass + "\"");
			}
			
			
			
			// A Transparent background type matches no case, so the result is an empty string.
			return output.ToString();

		}

		public string ColorToHtml(System.Drawing.Color color)
		{
			// ColorTranslator gives a known color's name, such as Red, and otherwise a #RRGGBB hex
			// string.
			return System.Drawing.ColorTranslator.ToHtml(color);
		}

		public string ToXML(string sectionName)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			// Serializes the section as an element named sectionName. Each entry in the inherited
			// style's state bag becomes a child element named after its key, and the section's own
			// fields follow.
			sb.Append("\t\t<" + sectionName + ">\n");
			// Only keys present in the state bag are written, so inherited properties that were
			// never set are left out.
			StateBag bag = ViewState;
			foreach (string key in bag.Keys)
			{

				// Colors are written in HTML notation. A string array becomes one escaped name
				// element per entry.
				if (bag[key] is System.Drawing.Color)
				{
					sb.Append("\t\t\t<" + key + ">" + ColorToHtml((System.Drawing.Color)bag[key]) + "</" + key + ">\n");
				}
				else if ( bag[key] is string[] ) 
				{
					sb.Append("\t\t\t<" + key + ">\n");
					foreach (string s in (string[])bag[key] ) 
					{
						sb.Append("\t\t\t\t<name>" + System.Security.SecurityElement.Escape(s) +  "</name>\n");
					}
					sb.Append("\t\t\t</" + key + ">\n");

				}
				else
				{
					// Any other value goes through Convert.ToString with XML special characters
					// escaped; the keys themselves are used as element names unchanged.
					sb.Append("\t\t\t<" + key + ">" + System.Security.SecurityElement.Escape(Convert.ToString(bag[key])) +  "</" + key + ">\n");
				}
			}

			// Alignment is written with the same lowercase words that StringToAlign and
			// StringToVAlign accept.
			sb.Append("\t\t\t" + AlignToXML(_halign) + "\n");
			sb.Append("\t\t\t" + VAlignToXML(_valign) + "\n");
			
			sb.Append("\t\t\t<Gradient>\n");
			// The gradient writes its own child elements, indented one level deeper.
			sb.Append(_gradient.ToXML("\t\t\t\t"));
			sb.Append("\t\t\t</Gradient>\n");

			// Enum ToString gives the member name, which matches the text BackgroundTypeToString
			// returns for the four named types.
			sb.Append("\t\t\t<BackgroundType>" + _backgroundType.ToString() + "</BackgroundType>\n");
			sb.Append("\t\t\t<Image>" + System.Security.SecurityElement.Escape(_image) + "</Image>\n");


			sb.Append("\t\t</" + sectionName + ">\n");


			return sb.ToString();

		}
		
		/// <summary>
		/// Maps a background type to its name and falls back to Color for any value outside the
		/// four named members.
		/// </summary>
		private string BackgroundTypeToString(BackgroundType type) 
		{
			switch (type) 
			{
				case SkinCreator.BackgroundType.Color:
					return  "Color";
				case SkinCreator.BackgroundType.Gradient:
					return   "Gradient";
				case SkinCreator.BackgroundType.Image:
					return  "Image";
				case SkinCreator.BackgroundType.Transparent:
					return   "Transparent";
				default:
					return  "Color";
			}
		}
		/// <summary>
		/// This our custom copy function, because Microsoft hasn't included this
		/// </summary>
		/// <param name="s"></param>
		public void CopyFrom(SectionStyle s) 
		{
			// Copies the inherited style properties first and then the section's own. The gradient
			// values go into this instance's Gradient object, so the two styles do not end up
			// sharing one. As an overload taking SectionStyle, this runs only for a
			// SectionStyle-typed argument; a Style-typed argument reaches the base CopyFrom.
			base.CopyFrom(s);
			
			this.HorizonalAlign = s.HorizonalAlign;
			this.VerticalAlign = s.VerticalAlign;
			this.Gradient.StartColor = s.Gradient.StartColor;
			this.Gradient.EndColor = s.Gradient.EndColor;
			this.Gradient.Mode = s.Gradient.Mode;
			this.Gradient.ImageHeight = s.Gradient.ImageHeight;
			this.Gradient.ImageWidth = s.Gradient.ImageWidth;
			this.BackgroundType = s.BackgroundType;
			// Only the path string is copied; the image file itself is left untouched.
			Image = s.Image;

		}


		public HorizonalAlign StringToAlign(string a)
		{
			// Matching ignores case through ToLower. An unknown word falls back to Left, and a
			// null string throws.
			switch (a.ToLower()) 
			{
				case "left":
					return SkinCreator.HorizonalAlign.Left;
				case "right":
					return SkinCreator.HorizonalAlign.Right;
				case "center":
					return SkinCreator.HorizonalAlign.Center;
				default:
					return SkinCreator.HorizonalAlign.Left;
			}
		}


		public string AlignToString( HorizonalAlign a)
		{
			// Returns an unquoted attribute fragment such as align=center for insertion into a
			// tag; unknown values yield align=left.
			switch (a) 
			{
				case SkinCreator.HorizonalAlign.Left:
					return "align=left";
				case SkinCreator.HorizonalAlign.Right:
					return "align=right";
				case SkinCreator.HorizonalAlign.Center:
					return "align=center";
				default:
					return "align=left";
			}
		}

		public string AlignToXML( HorizonalAlign a) 
		{
			// Each element holds one of the words StringToAlign reads, with left as the fallback.
			switch (a) 
			{
				case SkinCreator.HorizonalAlign.Left:		return "<align>left</align>";
				case SkinCreator.HorizonalAlign.Right:		return "<align>right</align>";
				case SkinCreator.HorizonalAlign.Center:		return "<align>center</align>";
				default:									return "<align>left</align>";
			}
		}

		public VerticalAlign StringToVAlign(string a)
		{
			// Case-insensitive like StringToAlign: unrecognized text gives Top, and null throws.
			switch (a.ToLower()) 
			{
				case "top":
					return SkinCreator.VerticalAlign.Top;
				case "middle":
					return SkinCreator.VerticalAlign.Middle;
				case "bottom":
					return SkinCreator.VerticalAlign.Bottom;
				default:
					return SkinCreator.VerticalAlign.Top;
			}
		}


		public string VAlignToString( VerticalAlign a)
		{
			// Same shape as AlignToString; for example, Middle gives valign=middle, with Top as
			// the fallback.
			switch (a) 
			{
				case SkinCreator.VerticalAlign.Top:
					return "valign=top";
				case SkinCreator.VerticalAlign.Middle:
					return "valign=middle";
				case SkinCreator.VerticalAlign.Bottom:
					return "valign=bottom";
				default:
					return "valign=top";
			}
		}

		public string VAlignToXML( VerticalAlign a)
		{
			// The XML counterpart of VAlignToString, defaulting to the top element.
			switch (a) 
			{
				case SkinCreator.VerticalAlign.Top:     return "<valign>top</valign>"; 
				case SkinCreator.VerticalAlign.Middle:  return "<valign>middle</valign>";
				case SkinCreator.VerticalAlign.Bottom:  return "<valign>bottom</valign>";
				default:								return "<valign>top</valign>";
			}
		}
	}
}
