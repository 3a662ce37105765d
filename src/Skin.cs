/*
 * Holds every setting of one skin (name, layout, logo, section and menu styles, and flags for the
 * optional controls) and turns those settings into text. ToAscx and the parameterless ToHTML pick
 * a vertical or horizontal builder from the layout and return a server control file or a template
 * with bracketed markers. ToHTML(path, dnnStyles) builds a standalone preview page with a sample
 * menu and filler panes, ToCss writes the matching stylesheet, and ToXML serializes the settings.
 * The section classes written by the builders and the selectors written by ToCss both come from
 * the skin name with spaces turned into underscores plus a section suffix, so they match only when
 * produced from the same Name.
 */
using System;
using System.Text;
using System.Drawing;
using ICSharpCode.SharpZipLib.Zip;
using System.ComponentModel;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Checksum;
using System.IO;

namespace SkinCreator
{
	/// <summary>
	/// Describes a skin and renders it as ASCX, CSS, HTML and XML.
	/// </summary>
	public class Skin : IOutputML
	{
		/// <summary>
		/// Starts empty. With an empty name the classes come out as "_PageStyle" and so on, and
		/// ToXML writes "Skin" instead. The setter accepts null, but HTMLName and ToCss call
		/// Replace on this value, so the generators need a non-null name.
		/// </summary>
		string _name					= "";
		/// <summary>
		/// Starts at -1. In this class only the SkinID property reads or writes it, and Copy leaves
		/// it as it was.
		/// </summary>
		int _skinID						= -1;

		/// <summary>
		/// Every style object is created here, so the getters return a usable instance unless a
		/// setter replaces it. Copy fills these instances in place rather than swapping them.
		/// </summary>
		SectionStyle _pageStyle			= new SectionStyle();
		SectionStyle _footerStyle		= new SectionStyle();
		SectionStyle _titleStyle		= new SectionStyle();
		Logo _logo						= new Logo();

		/// <summary>
		/// The default matches the default branch of every layout switch below, so a new skin
		/// renders the horizontal five-pane output.
		/// </summary>
		LayoutType _layout				= LayoutType.HorizontalMenuFivePane;
		
		/// <summary>
		/// Each menu style maps to one class attribute on the ASCX menu tag and to one selector in
		/// ToCss, through the same HTMLName prefix plus the property's own suffix.
		/// </summary>
		SectionStyle _menuContainerStyle = new SectionStyle();
		SectionStyle _menuItemStyle		= new SectionStyle();
		SectionStyle _menuSelItemStyle	= new SectionStyle();
		SectionStyle _menuSubMenuStyle	= new SectionStyle();
		SectionStyle _menuIconStyle		= new SectionStyle();
		SectionStyle _menuRootArrowStyle = new SectionStyle(); 
		SectionStyle _menuArrowStyle = new SectionStyle();

		/// <summary>
		/// All optional parts start enabled. Each flag gates both a Register directive and the
		/// control it names in the ASCX builders, and ToXML saves each flag as True or False.
		/// </summary>
		bool _showSearch				= true;
		bool _showDate					= true;
		bool _showLogin					= true;
		bool _showCopyright				= true;
		bool _showPrivacy				= true;
		bool _showTerms					= true;
		bool _showBreadcrumbs			= true;

		/// <summary>
		/// Only the title, menu item, selected item, footer and page styles get starting values.
		/// The container, submenu, icon and arrow styles, and the logo, keep the defaults of their
		/// own constructors. A new skin therefore has a 50px MidnightBlue title bar with white 20pt
		/// bold text on a 600px wide white page.
		/// </summary>
		public Skin()
		{
			TitleStyle.BackColor = System.Drawing.Color.MidnightBlue;
			TitleStyle.ForeColor = System.Drawing.Color.White;
			TitleStyle.Height = new System.Web.UI.WebControls.Unit("50px");
			TitleStyle.Font.Name = "Verdana, Tahoma";
			TitleStyle.Font.Size = new System.Web.UI.WebControls.FontUnit("20pt");
			TitleStyle.Font.Bold = true;

			MenuItemStyle.BackColor = System.Drawing.Color.LightSteelBlue;
			MenuItemStyle.ForeColor = System.Drawing.Color.MidnightBlue;
			MenuItemStyle.Font.Name = "Verdana, Tahoma";
			MenuItemStyle.Font.Size = new System.Web.UI.WebControls.FontUnit("9pt");
			MenuItemStyle.Font.Bold = true;

			MenuSelectedItemStyle.BackColor = System.Drawing.Color.MidnightBlue;
			MenuSelectedItemStyle.ForeColor = System.Drawing.Color.White;
			MenuSelectedItemStyle.Font.Name = "Verdana, Tahoma";
			MenuSelectedItemStyle.Font.Size = new System.Web.UI.WebControls.FontUnit("9pt");
			MenuSelectedItemStyle.Font.Bold = true;			

			FooterStyle.BackColor = System.Drawing.Color.LightSteelBlue;
			FooterStyle.ForeColor = System.Drawing.Color.MidnightBlue;
			FooterStyle.Font.Name = "Verdana, Tahoma";
			FooterStyle.Font.Size = new System.Web.UI.WebControls.FontUnit("9pt");
			FooterStyle.Font.Bold = true;

			PageStyle.BackColor = System.Drawing.Color.White;
			PageStyle.ForeColor = System.Drawing.Color.MidnightBlue;
			PageStyle.Width = new System.Web.UI.WebControls.Unit("600px");
		}

		/// <summary>
		/// Browsable(false) keeps this property out of a PropertyGrid, and Category groups the
		/// visible properties under headings there.
		/// </summary>
		[
		Browsable(false),
		Bindable(false),
		Description("ID of the Skin"),
		Category("Misc")
		]
		public Int32 SkinID
		{
			get
			{
				return _skinID;
			}
			set
			{
				_skinID = value;
			}
		}

		[
		Description("Name of the Skin"),
		Bindable(false),
		Category("Misc")
		]
		public String Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}
		
		[
		Browsable(false),
		Bindable(false),
		Description("Name of the Skin"),
		]
		public String HTMLName
		{
			get
			{
				// Spaces become underscores so the name can prefix CSS class names. For example,
				// "Blue Sky" gives "Blue_Sky", and the title cell gets class
				// "Blue_Sky_TitleStyle". Every other character passes through unchanged.
				return _name.Replace(' ', '_');
			}
		}

		[
		Category("Appearance"),		
		Bindable(false),
		Description("Logo")
		]
		public Logo Logo
		{
			get
			{
				return _logo;
			}
			set
			{
				_logo = value;
			}
		}

		[
		Category("Appearance"),
		Bindable(false),
		Description("Appearance of the page"),
		DefaultValue(typeof(System.Drawing.Color), "White")
		]
		public SectionStyle PageStyle
		{
			get
			{
				return _pageStyle;
			}
			set
			{
				_pageStyle = value;
			}
		}

		/// <summary>
		/// The TypeConverter attribute makes the property grid use SectionStyleConverter to show
		/// and edit this style.
		/// </summary>
		[
		Category("Appearance"),
		Bindable(false),
		TypeConverter(typeof(SectionStyleConverter)),
		Description("Appearance of the footer")
		]
		public SectionStyle FooterStyle
		{
			get
			{
				return _footerStyle;
			}
			set
			{
				_footerStyle = value;
			}
		}

		[
		Category("Appearance"),
		Bindable(false),
		TypeConverter(typeof(SectionStyleConverter)),
		Description("Appearance of the Title")
		]
		public SectionStyle TitleStyle
		{
			get
			{
				return _titleStyle;
			}
			set
			{
				_titleStyle = value;
			}
		}

		/// <summary>
		/// Only VerticalMenuTwoPane changes the output. The ASCX, template and preview builders,
		/// and LayoutToString, send every other value to the horizontal variants.
		/// </summary>
		[
		Category("Appearance"),
		Bindable(false),
		Description("General Layout type")
		]
		public LayoutType LayoutType
		{
			get
			{
				return _layout;
			}
			set
			{
				_layout = value;
			}
		}

		/// <summary>
		/// Gates the SEARCH Register directive in both ASCX builders and is saved by ToXML.
		/// </summary>
		[
		Category("DNN Controls"),
		Bindable(false),
		Description("Indicates whether the search box will be added to the skin.")
		]
		public bool ShowSearch
		{
			get
			{
				return _showSearch;
			}
			set
			{
				_showSearch = value;
			}
		}
		[
		Category("DNN Controls"),
		Bindable(false),
		Description("Indicates whether today's date will be added to the skin.")
		]
		public bool ShowDate
		{
			get
			{
				return _showDate;
			}
			set
			{
				_showDate = value;
			}
		}
		/// <summary>
		/// One flag controls both the USER and LOGIN registrations and tags, so the two always
		/// appear or disappear together.
		/// </summary>
		[
		Category("DNN Controls"),
		Bindable(false),
		Description("Indicates whether the login items will be added to the skin.")
		]
		public bool ShowLogin
		{
			get
			{
				return _showLogin;
			}
			set
			{
				_showLogin = value;
			}
		}

		[
		Category("DNN Controls"),
		Bindable(false),
		Description("Indicates whether the copyright information will be added to the skin.")
		]
		public bool ShowCopyright
		{
			get
			{
				return _showCopyright;
			}
			set
			{
				_showCopyright = value;
			}
		}

		[
		Category("DNN Controls"),
		Bindable(false),
		Description("Indicates whether the link to the privacy statement will be added to the skin.")	  
		]
		public bool ShowPrivacy
		{
			get
			{
				return _showPrivacy;
			}
			set
			{
				_showPrivacy = value;
			}
		}

		[
		Category("DNN Controls"),
		Bindable(false),
		Description("Indicates whether the link to the terms of service will be added to the skin.")
		]
		public bool ShowTerms
		{
			get
			{
				return _showTerms;
			}
			set
			{
				_showTerms = value;
			}
		}

		[
		Category("DNN Controls"),
		Bindable(false),
		Description("Indicates whether the breadcrumbs will be added to the skin.")
		]
		public bool ShowBreadcrumbs
		{
			get
			{
				return _showBreadcrumbs;
			}
			set
			{
				_showBreadcrumbs = value;
			}
		}

		/// <summary>
		/// The menu styles reach the output only through class names, which ToCss turns into rules,
		/// and through MenuHTML in the preview.
		/// </summary>
		[
		Category("Menu Styles"),
		Bindable(false),
		Description("Style to be used on menu container.")
		]
		public SectionStyle MenuContainerStyle		
		{
			get
			{
				return _menuContainerStyle;
			}
			set
			{
				_menuContainerStyle = value;
			}
		}
		[
		Category("Menu Styles"),
		Bindable(false),
		Description("Style to be used on non-selected menu items.")
		]
		public SectionStyle MenuItemStyle		
		{
			get
			{
				return _menuItemStyle;
			}
			set
			{
				_menuItemStyle = value;
			}
		}
		[
		Category("Menu Styles"),
		Bindable(false),
		Description("Style to be used on non-selected menu items.")
		]
		public SectionStyle MenuSelectedItemStyle
		{
			get
			{
				return _menuSelItemStyle;
			}
			set
			{
				_menuSelItemStyle = value;
			}
		}
		[
		Category("Menu Styles"),
		Bindable(false),
		Description("Style to be used on Sub menu items.")
		]
		public SectionStyle MenuSubMenuStyle
		{
			get
			{
				return _menuSubMenuStyle;
			}
			set
			{
				_menuSubMenuStyle = value;
			}
		}
		[
		Category("Menu Styles"),
		Bindable(false),
		Description("Style to be used on menu icons.")
		]
		public SectionStyle MenuIconStyle
		{
			get
			{
				return _menuIconStyle;
			}
			set
			{
				_menuIconStyle = value;
			}
		}

		[
		Category("Menu Styles"),
		Bindable(false),
		Description("Style to be used on arrows from the root menu.")
		]
		public SectionStyle MenuRootArrowStyle
		{
			get
			{
				return _menuRootArrowStyle;
			}
			set
			{
				_menuRootArrowStyle = value;
			}
		}
		[
		Category("Menu Styles"),
		Bindable(false),
		Description("Style to be used on sub menu arrows.")
		]
		public SectionStyle MenuArrowStyle
		{
			get
			{
				return _menuArrowStyle;
			}
			set
			{
				_menuArrowStyle = value;
			}
		}

		/// <summary>
		/// Gets the package as a AScx file..
		/// </summary>
		/// <returns></returns>
		public string ToAscx()
		{
			// Only VerticalMenuTwoPane selects the vertical builder, and any other value falls
			// through to the horizontal one.
			switch (_layout)
			{
				case LayoutType.VerticalMenuTwoPane:
					return GetASCXVertical();
				default:
					return GetASCXHorizontal();
			}
		}
		/// <summary>
		/// Writes the Control directive, then a Register directive for each control in use, then
		/// one outer table. Its rows run from top to bottom as control panel, title and logo, menu,
		/// date/breadcrumb/login bar, TopPane, a three-pane main table, BottomPane and footer.
		/// </summary>
		public string GetASCXHorizontal()
		{
			StringBuilder sb = new StringBuilder();

			//start the skin codevar 
			sb.Append("<%@ Control language=\"vb\" CodeBehind=\"~/admin/Skins/skin.vb\" AutoEventWireup=\"false\" Explicit=\"True\" Inherits=\"DotNetNuke.UI.Skins.Skin\" %>\n");

			// determine registered DNN controls to display
			if (Logo.LogoType == LogoType.DNN)
				sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"LOGO\" Src=\"~/Admin/Skins/Logo.ascx\" %>\n");
			// menu always used.
			sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"MENU\" Src=\"~/Admin/Skins/SolPartMenu.ascx\" %>\n");
			
			// Each directive here sits under the same flag as the dnn: tag it registers further
			// down. ASP.NET cannot resolve a dnn: tag whose TagName has no matching Register line,
			// so both conditions must change together.
			if (ShowSearch)		sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"SEARCH\" Src=\"~/Admin/Skins/Search.ascx\" %>\n");
			if (ShowDate)		sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"CURRENTDATE\" Src=\"~/Admin/Skins/CurrentDate.ascx\" %>\n");
			if (ShowBreadcrumbs)sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"BREADCRUMB\" Src=\"~/Admin/Skins/BreadCrumb.ascx\" %>\n");			
			if (ShowLogin)		
			{
				sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"USER\" Src=\"~/Admin/Skins/User.ascx\" %>\n");
				sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"LOGIN\" Src=\"~/Admin/Skins/Login.ascx\" %>\n");
			}
			if (ShowCopyright)	sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"COPYRIGHT\" Src=\"~/Admin/Skins/Copyright.ascx\" %>\n");
			if (ShowTerms)		sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"TERMS\" Src=\"~/Admin/Skins/Terms.ascx\" %>\n");
			if (ShowPrivacy)	sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"PRIVACY\" Src=\"~/Admin/Skins/Privacy.ascx\" %>\n");
			
			// The outer table carries the page class and the page style's horizontal alignment.
			// AlignToString supplies the whole "align=..." attribute text, not just the value.
			sb.Append("<table height=100% border=0 cellspacing=0 class='"+HTMLName+@"_PageStyle' "+AlignToString(_pageStyle.HorizonalAlign)+">");

			sb.Append("<TR>");
			// The ControlPanel cell spans all three columns and sits above the title row.
			sb.Append("<TD colspan=3 id=\"ControlPanel\" runat=\"server\" class=\"contentpane\" valign=\"top\" align=\"center\"></TD>");
			sb.Append("</TR>");
				
			sb.Append("<TR>");
			// Takes class, alignment and vertical alignment from the title style. The same
			// pattern, with the footer style, is used for the footer cell.
			sb.Append("<td class='"+HTMLName+"_TitleStyle' colspan=3 "+AlignToString(_titleStyle.HorizonalAlign)+" "+VAlignToString(_titleStyle.VerticalAlign)+">\n");
			// Logo.ToASCX supplies the logo markup for the title cell. The LOGO Register directive
			// above appears only when the logo type is DNN.
			sb.Append(Logo.ToASCX()+"\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
			sb.Append("<tr class='"+HTMLName+"_MenuContainerStyle'>\n");
			// Each class attribute on the menu tag is HTMLName plus a style suffix. For the name
			// "Blue Sky", menuitemcssclass becomes "Blue_Sky_MenuItemStyle", which is the selector
			// ".Blue_Sky_MenuItemStyle" written by ToCss.
			sb.Append("<td class=\""+HTMLName+@"_MenuContainerStyle"" ><dnn:MENU menuarrowcssclass=""" + HTMLName+@"_MenuArrowStyle"" menurootarrowcssclass=""" + HTMLName+@"_MenuRootArrowStyle"" menuiconcssclass=""" + HTMLName + @"_MenuIconStyle"" submenucssclass=""" + HTMLName + @"_MenuSubMenuStyle"" menuitemselcssclass=""" + HTMLName + @"_MenuSelectedItemStyle"" menucontainercssclass=""" + HTMLName + @"_MenuContainerStyle"" menuitemcssclass=""" + HTMLName + @"_MenuItemStyle"" runat=""server"" id=""dnnMENU"" />" + "\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
			sb.Append("<tr>\n");
			
			sb.Append("<td align=left valign=top nowrap>\n");
			// The nested table for the date, breadcrumb and login cells is written only when at
			// least one of them is shown, which keeps an empty table out of the row.
			if (_showDate || _showLogin || _showBreadcrumbs)
			{
				sb.Append("<table width = 100%>\n");
				sb.Append("<tr>\n");
				sb.Append("<td width=100%>\n");
				// Date, breadcrumb and login each go in their own cell, left, centre and right. A
				// hidden item leaves its cell empty, so the others keep their positions.
				if (_showDate)			sb.Append("<dnn:CURRENTDATE runat=\"server\" id=\"dnnCURRENTDATE\" />\n");
				sb.Append("<td align=center valign=top nowrap>\n");			
				if (_showBreadcrumbs)	sb.Append("<dnn:BREADCRUMB runat=\"server\" id=\"dnnBREADCRUMB\" RootLevel=\"0\" Separator=\"&nbsp;&raquo;&nbsp;\" />\n");
				sb.Append("</td>\n");
				sb.Append("<td align=right valign=top nowrap>\n");
				// Two non-breaking spaces separate the user link from the login link in the
				// right-hand cell.
				if (_showLogin)			sb.Append("<dnn:USER runat=\"server\" id=\"dnnUSER\" />&nbsp;&nbsp;<dnn:LOGIN runat=\"server\" id=\"dnnLOGIN\" />\n");
				sb.Append("</td>\n");
				sb.Append("</tr>\n");
				sb.Append("</table>\n");
			}
			sb.Append("</td>\n");
			sb.Append("</tr>\n");

			// Top Pane			
			sb.Append("<tr>\n");
			// TopPane and the other cells with an id and runat=server are written as server-side
			// cells, with no content of their own.
			sb.Append("<td colspan=3 id=TopPane runat=server align=center valign=top\n>");				  
			sb.Append("</td>\n");
			sb.Append("</tr>\n");

			// Main Layout Table
			sb.Append("<tr height=99%>\n");
			// The main row takes height 99%, and its nested table splits the width 5% left, 90%
			// content and 5% right.
			sb.Append("<td width=100%>\n");
			sb.Append("<table width = 100% height>\n"); 
			sb.Append("<tr>\n");
			sb.Append("<td width=5% id=LeftPane runat=server valign=top>\n");
			sb.Append("</td>\n");
			sb.Append("<td width=90% id=ContentPane runat=server valign=top align=center>\n");
			sb.Append("</td>\n");
			sb.Append("<td width=5% id=RightPane runat=server valign=top>\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
			sb.Append("</table>\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
				
			// Bottom Pane
			sb.Append("<tr>\n");
			// BottomPane spans all three columns, like the title and footer rows.
			sb.Append("<td colspan=3 id=BottomPane runat=server valign=top>\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
				
			// Footer
			sb.Append("<tr class='"+HTMLName+"_FooterStyle'>\n");
			sb.Append("<td colspan=3 class='"+HTMLName+"_FooterStyle' "+AlignToString(FooterStyle.HorizonalAlign)+" "+VAlignToString(FooterStyle.VerticalAlign)+">\n");
			if (_showCopyright)		sb.Append("<dnn:COPYRIGHT CssClass=\"SkinObject\" runat=\"server\" id=\"dnnCOPYRIGHT\" />&nbsp;&nbsp;\n");
			if (_showTerms)			sb.Append("<dnn:TERMS CssClass=\"SkinObject\" runat=\"server\" id=\"dnnTERMS\" />&nbsp;&nbsp;\n");
			if (_showPrivacy)		sb.Append("<dnn:PRIVACY CssClass=\"SkinObject\" runat=\"server\" id=\"dnnPRIVACY\" />\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
			sb.Append("</table>\n");			
			
			// Closing tags for the body and document follow the outer table.
			sb.Append("\n\n</BODY>\n");
			sb.Append("</HTML>\n");				

			return sb.ToString();
		}

		
		/// <summary>
		/// Differs from the horizontal builder in four ways. It has no TopPane, LeftPane or
		/// BottomPane row. The menu takes the first cell of the main table with Display="Vertical".
		/// The breadcrumb cell's alignment depends on the date flag. The USER tag carries CssClass
		/// "SkinObject".
		/// </summary>
		public string GetASCXVertical()
		{
			StringBuilder sb = new StringBuilder();
			
			//start the skin codevar 
			sb.Append("<%@ Control language=\"vb\" CodeBehind=\"~/admin/Skins/skin.vb\" AutoEventWireup=\"false\" Explicit=\"True\" Inherits=\"DotNetNuke.UI.Skins.Skin\" %>\n");
                                                        
			// determine registered DNN controls to display
			if (Logo.LogoType == LogoType.DNN)
				sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"LOGO\" Src=\"~/Admin/Skins/Logo.ascx\" %>\n");
			// menu always used.
			sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"MENU\" Src=\"~/Admin/Skins/SolPartMenu.ascx\" %>\n");
			
			// The same flag-to-directive pairing as the horizontal builder, so any change to one
			// list must be mirrored in the other.
			if (ShowSearch)		sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"SEARCH\" Src=\"~/Admin/Skins/Search.ascx\" %>\n");
			if (ShowDate)		sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"CURRENTDATE\" Src=\"~/Admin/Skins/CurrentDate.ascx\" %>\n");
			if (ShowBreadcrumbs)sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"BREADCRUMB\" Src=\"~/Admin/Skins/BreadCrumb.ascx\" %>\n");			
			if (ShowLogin)		
			{
				sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"USER\" Src=\"~/Admin/Skins/User.ascx\" %>\n");
				sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"LOGIN\" Src=\"~/Admin/Skins/Login.ascx\" %>\n");
			}
			if (ShowCopyright)	sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"COPYRIGHT\" Src=\"~/Admin/Skins/Copyright.ascx\" %>\n");
			if (ShowTerms)		sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"TERMS\" Src=\"~/Admin/Skins/Terms.ascx\" %>\n");
			if (ShowPrivacy)	sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"PRIVACY\" Src=\"~/Admin/Skins/Privacy.ascx\" %>\n");
			
			sb.Append("<table height=100% border=0 cellspacing=0 class='"+HTMLName+@"_PageStyle' "+AlignToString(_pageStyle.HorizonalAlign)+">");

			sb.Append("<TR>");
			sb.Append("<TD colspan=3 id=\"ControlPanel\" runat=\"server\" class=\"contentpane\" valign=\"top\" align=\"center\"></TD>");
			sb.Append("</TR>");
                                  
			// open the row for the title area
			sb.Append("<TR>");
			sb.Append("<td class='"+HTMLName+"_TitleStyle' colspan=3 "+AlignToString(_titleStyle.HorizonalAlign)+" "+VAlignToString(_titleStyle.VerticalAlign)+">\n");
			sb.Append(Logo.ToASCX()+"\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");					
			
			sb.Append("<tr>\n");
			sb.Append("<td align=left valign=top nowrap>\n");
			
			if (_showDate || _showLogin || _showBreadcrumbs)
			{
				sb.Append("<table width = 100%>\n");
				sb.Append("<tr>\n");				
				sb.Append("<td align=left valign=top nowrap>\n");
				if (_showDate)			sb.Append("<dnn:CURRENTDATE runat=\"server\" id=\"dnnCURRENTDATE\" />\n");
				sb.Append("</td>\n");
				// With the date shown the breadcrumb is centred. With the date hidden it is
				// left-aligned, so it takes the empty date's place. With breadcrumbs off, an empty
				// centred cell is still written, so the login stays in the third, right-aligned
				// cell.
				if (_showBreadcrumbs)
				{
					if(_showDate)
						sb.Append("<td align=center valign=top nowrap>\n");
					else
						sb.Append("<td align=left valign=top nowrap>\n");
					
					sb.Append("<dnn:BREADCRUMB runat=\"server\" id=\"dnnBREADCRUMB\" RootLevel=\"0\" Separator=\"&nbsp;&raquo;&nbsp;\" />\n");
				}
				else
					sb.Append("<td align=center valign=top nowrap>\n");
				sb.Append("</td>\n");
				sb.Append("<td align=right valign=top nowrap>\n");
				// Unlike the horizontal builder, this USER tag carries CssClass "SkinObject".
				if (_showLogin)			sb.Append("<dnn:USER runat=\"server\" CssClass=\"SkinObject\" id=\"dnnUSER\" />&nbsp;&nbsp;<dnn:LOGIN runat=\"server\" id=\"dnnLOGIN\" />\n");
				sb.Append("</td>\n");
				sb.Append("</tr>\n");
				sb.Append("</table>\n");
			}

			sb.Append("</td>\n");
			sb.Append("</tr>\n");
			// Main Layout Table
			sb.Append("<tr height=99%>\n");
			sb.Append("<td width=100%>\n");
			sb.Append("<table width = 100% height=100%>\n"); 
			sb.Append("<tr>\n");
			// The menu cell's vertical alignment comes from MenuContainerStyle's own
			// VAlignToString rather than this class's, and the cell is stretched to the full row
			// height.
			sb.Append("<td class=\"" + HTMLName +"_MenuContainerStyle\" " + MenuContainerStyle.VAlignToString(MenuContainerStyle.VerticalAlign) + " height=100%>");
			// The same class attributes as the horizontal menu tag, plus Display="Vertical" to
			// stack the items.
			sb.Append(@"<dnn:MENU menuarrowcssclass=""" + HTMLName+@"_MenuArrowStyle"" menurootarrowcssclass=""" + HTMLName+@"_MenuRootArrowStyle"" menuiconcssclass=""" + HTMLName + @"_MenuIconStyle"" submenucssclass=""" + HTMLName + @"_MenuSubMenuStyle"" menuitemselcssclass=""" + HTMLName + @"_MenuSelectedItemStyle"" menucontainercssclass=""" + HTMLName + @"_MenuContainerStyle"" menuitemcssclass=""" + HTMLName + @"_MenuItemStyle"" runat=""server"" id=""dnnMENU"" Display=""Vertical"" />" + "\n");
			
			sb.Append("</td>\n");
			// The content cell takes 90% of the width next to the menu, and the right pane takes
			// 5%.
			sb.Append("<td width=90% id=ContentPane runat=server valign=top align=center>\n");
			sb.Append("</td>\n");
			sb.Append("<td width=5% id=RightPane runat=server valign=top>\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
			sb.Append("</table>\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");				
			// Footer
			sb.Append("<tr class='"+HTMLName+"_FooterStyle'>\n");
			sb.Append("<td colspan=3 class='"+HTMLName+"_FooterStyle' "+AlignToString(FooterStyle.HorizonalAlign)+" "+VAlignToString(FooterStyle.VerticalAlign)+">\n");
			if (_showCopyright)		sb.Append("<dnn:COPYRIGHT CssClass=\"SkinObject\" runat=\"server\" id=\"dnnCOPYRIGHT\" />&nbsp;&nbsp;\n");
			if (_showTerms)			sb.Append("<dnn:TERMS CssClass=\"SkinObject\" runat=\"server\" id=\"dnnTERMS\" />&nbsp;&nbsp;\n");
			if (_showPrivacy)		sb.Append("<dnn:PRIVACY CssClass=\"SkinObject\" runat=\"server\" id=\"dnnPRIVACY\" />\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
			sb.Append("</table>\n");			
			
			sb.Append("\n\n</BODY>\n");
			sb.Append("</HTML>\n");				

			return sb.ToString();
		}
		/// <summary>
		/// Gets the package as a CSS file..
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public string ToCss(string path)
		{
			StringBuilder sb = new StringBuilder();
                           
			// bs is the selector prefix and imagePath the image file prefix, both built from the
			// name with spaces replaced. For "Blue Sky", bs is ".Blue_Sky_" and the page image is
			// "Blue_Sky_PageStyle.jpg". These must match HTMLName, or the classes in the ASCX find
			// no rules.
			string bs = "." + Name.Replace(' ', '_') + "_";
			string imagePath = Name.Replace(' ', '_') + "_";

			// Each section has images, so print the css and handles images
			sb.Append(this.PageStyle.ToCss(path, imagePath + "PageStyle.jpg", bs + "PageStyle", false, ""));
			sb.Append(this.TitleStyle.ToCss(path, imagePath + "TitleStyle.jpg", bs + "TitleStyle", false, ""));
			sb.Append(this.MenuItemStyle.ToCss(path, imagePath + "MenuItemStyle.jpg", bs + "MenuItemStyle", false,""));
			// The extra z-index declaration is added to the selected item's rule only.
			sb.Append(this.MenuSelectedItemStyle.ToCss(path,  imagePath + "MenuSelectedItemStyle.jpg", bs + "MenuSelectedItemStyle", false, "\tz-index:1000;\n"));
			sb.Append(this.MenuContainerStyle.ToCss(path,  imagePath + "MenuContainerStyle.jpg", bs + "MenuContainerStyle", false, ""));
			sb.Append(this.MenuArrowStyle.ToCss(path,  imagePath + "MenuArrowStyle.jpg", bs + "MenuArrowStyle", false, ""));
			sb.Append(this.MenuRootArrowStyle.ToCss(path,  imagePath + "MenuRootArrowStyle.jpg", bs + "MenuRootArrowStyle", false, ""));
			sb.Append(this.MenuIconStyle.ToCss(path,  imagePath + "MenuIconStyle.jpg", bs + "MenuIconStyle", false, ""));
			sb.Append(this.MenuSubMenuStyle.ToCss(path,  imagePath + "MenuSubMenuStyle.jpg", bs + "MenuSubMenuStyle", false, ""));

			// The logo's section style gets its own LogoStyle selector and image name, like the
			// other sections.
			sb.Append(this.Logo.Style.ToCss(path, imagePath + "LogoStyle.jpg", bs + "LogoStyle", false, ""));
			// Called with the same path, but nothing it returns goes into the stylesheet.
			this.Logo.ToCSS(path);
			// The footer rule is appended after the logo, the last in the stylesheet.
			sb.Append(this.FooterStyle.ToCss(path, imagePath + "FooterStyle.jpg", bs + "FooterStyle", false, ""));

			return sb.ToString();
		}
		
		/// <summary>
		/// Gets the package as a HTML file..
		/// </summary>
		/// <returns></returns>		 
		public string ToHTML()
		{
			// Chooses the template builder by layout, with the same single vertical case as
			// ToAscx.
			switch (_layout)
			{
				case LayoutType.VerticalMenuTwoPane:
					return GetPackageVerticalMenuTwoPane();
				default:
					return GetPackageHorizontalMenuFivePane();
			}
		}
		/// <summary>
		/// Builds the horizontal layout as a template. Bracketed markers such as [Menu] and
		/// [CURRENTDATE] stand where the ASCX has dnn: tags, and there are no Register lines and no
		/// ControlPanel row.
		/// </summary>
		public string GetPackageHorizontalMenuFivePane()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(@"<table height=100% border=0 cellspacing=0 class='"+HTMLName+@"_PageStyle'>");
			
			// open the row for the title area
			sb.Append("<tr bgcolor=" + ColorToHtml(TitleStyle.BackColor) +">\n");

			// The row gets the title colour as a bgcolor value from ColorToHtml, and the cell gets
			// the title class and alignments.
			sb.Append("<td class='"+HTMLName+"_TitleStyle' colspan=3 "+AlignToString(_titleStyle.HorizonalAlign)+" "+VAlignToString(_titleStyle.VerticalAlign)+">\n");
			sb.Append(Logo.ToHTML()+"\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
			sb.Append("<tr class='"+HTMLName+"_MenuContainerStyle'>\n");
			// The menu position is marked by [Menu] inside a nested full-width table.
			sb.Append("<td colspan=3><table width=100%><tr><td>[Menu]</td></tr>\n");
			
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
			sb.Append("<tr>\n");
			sb.Append("<td align=left valign=top nowrap>\n");
			// The date is included in this condition, as in the ASCX, so a date-only setting
			// still produces the three-cell bar.
			if (_showDate || _showLogin || _showBreadcrumbs)
			{
				// Always three cells, date, breadcrumb and login, with markers only for the
				// enabled items, so a hidden item leaves an empty cell in place.
				sb.Append("\t<table height=99% width=99%>\n");
				sb.Append("\t\t<tr height=99%>\n");				
				sb.Append("\t\t<td width=100%>\n");
				if (_showDate)
				{
					sb.Append("[CURRENTDATE]\n");
				}
				sb.Append("</td>\n");

				sb.Append("<td align=center valign=top nowrap>\n");			
				if (_showBreadcrumbs)
				{
					sb.Append("[Breadcrumbs]\n");
				}			
				sb.Append("</td>\n");
				
				sb.Append("<td align=right valign=top nowrap>\n");
				if (_showLogin)
				{
					sb.Append("[USER]&nbsp;&nbsp;[LOGIN]\n");
				}
				sb.Append("</td>\n");

				sb.Append("</tr>\n");
				sb.Append("</table>\n");
			}			
			sb.Append("</td>\n");
			sb.Append("</tr>\n");

			// Top Pane			
			sb.Append("<tr>\n");
			sb.Append("<td colspan=3 id=TopPane runat=server align=center valign=top\n>");				  
			// TopPane holds its own name as visible text, marking the slot in the template.
			sb.Append("TopPane\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");

			// Main Layout Table
			sb.Append("<tr height=99%>\n");
			sb.Append("<td width=100%>\n");
			// The main table has a 5/90/5 split like the ASCX, with the panes left empty.
			sb.Append("\t<table height=99% width=99%>\n"); 
			sb.Append("\t\t<tr height=99%>\n");
			sb.Append("<td width=5% id=LeftPane runat=server valign=top>\n");
			sb.Append("</td>\n");
			sb.Append("<td width=90% id=ContentPane runat=server valign=top align=center>\n");
			sb.Append("</td>\n");
			sb.Append("<td width=5% id=RightPane runat=server valign=top>\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
			sb.Append("</table>\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
				
			// Bottom Pane
			sb.Append("<tr>\n");
			sb.Append("<td colspan=3 id=BottomPane runat=server valign=top>\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
				
			// Footer
			sb.Append("<tr class='"+HTMLName+"_FooterStyle'>\n");
			sb.Append("<td colspan=3 class='"+HTMLName+"_FooterStyle' "+AlignToString(FooterStyle.HorizonalAlign)+" "+VAlignToString(FooterStyle.VerticalAlign)+">\n");
			// Footer markers use the same spacing rule as the ASCX, with no trailing spaces after
			// [Privacy].
			if (_showCopyright)		sb.Append("[Copyright]&nbsp;&nbsp;\n");
			if (_showTerms)			sb.Append("[Terms]&nbsp;&nbsp;\n");
			if (_showPrivacy)		sb.Append("[Privacy]\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
			sb.Append("</table>\n");			
			
			sb.Append("\n\n</BODY>\n");
			sb.Append("</HTML>\n");				

			return sb.ToString();
		}
		/// <summary>
		/// Builds the vertical layout as a template. Unlike the ASCX builder, the breadcrumb cell
		/// is always centred, and the output ends after the outer table without closing body or
		/// document tags.
		/// </summary>
		public string GetPackageVerticalMenuTwoPane()
		{
			StringBuilder sb = new StringBuilder();

			string strPageColor = ColorToHtml(PageStyle.BackColor);

			sb.Append(@"<table height=100% border=0 cellspacing=0 class='"+HTMLName+@"_PageStyle'>");
			
			// open the row for the title area
			sb.Append("<tr bgcolor=" + ColorToHtml(TitleStyle.BackColor) +">\n");

			sb.Append("<td class='"+HTMLName+"_TitleStyle' colspan=3 "+AlignToString(_titleStyle.HorizonalAlign)+" "+VAlignToString(_titleStyle.VerticalAlign)+">\n");
			sb.Append(Logo.ToHTML()+"\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
					
			sb.Append("<tr>\n");
			sb.Append("<td align=left valign=top nowrap>\n");
			// Always writes three cells when the bar appears, regardless of which items are on.
			if (_showDate || _showLogin || _showBreadcrumbs)
			{
				sb.Append("<table border=0 width='100%'>\n");
				sb.Append("<tr>\n");
				sb.Append("<td align=left valign=top nowrap>\n");
				if (_showDate)
				{
					sb.Append("[CURRENTDATE]\n");
				}
				sb.Append("</td>\n");

				sb.Append("<td align=center valign=top nowrap>\n");			
				if (_showBreadcrumbs)
				{
					sb.Append("[Breadcrumbs]\n");
				}
				sb.Append("</td>\n");
				
				sb.Append("<td align=right valign=top nowrap>\n");
				if (_showLogin)
				{
					sb.Append("[USER]&nbsp;&nbsp;[LOGIN]\n");
				}
				sb.Append("</td>\n");
				sb.Append("</tr>\n");
				sb.Append("</table>\n");
			}
			sb.Append("</td>\n");
			sb.Append("</tr>\n");

			// Main Layout Table
			sb.Append("<tr height=99%>\n");
			sb.Append("<td width=100%>\n");
			sb.Append("\t<table height=99% width=99%>\n"); 
			sb.Append("\t\t<tr height=99%>\n"); 
			// The menu marker takes the first cell, aligned by MenuContainerStyle's own
			// VAlignToString.
			sb.Append("\t\t\t<td class='"+HTMLName+"_MenuContainerStyle' "+MenuContainerStyle.VAlignToString(MenuContainerStyle.VerticalAlign)+">\n");
			sb.Append("[Menu]");
			sb.Append("\t\t\t</td>\n");
			sb.Append("\t\t\t<td id=ContentPane runat=server valign=top align=center>\n");
			sb.Append("\t\t\t</td>\n");
			// A 99% width on the right pane pushes the menu and content cells to their minimum
			// widths.
			sb.Append("\t\t\t<td id=RightPane runat=server valign=top width=99%>\n");
			sb.Append("\t\t\t</td>\n");
			sb.Append("\t\t</tr>\n");
			sb.Append("\t</table>\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
				
			// Bottom Pane
			sb.Append("<tr>\n");
			// BottomPane holds its own name as visible text, marking the slot.
			sb.Append("<td colspan=3 id=BottomPane runat=server align=center>\n");
			sb.Append("BottomPane\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
				
			// Footer
			sb.Append("<tr bgcolor=" + ColorToHtml(FooterStyle.BackColor) +">\n");
			// Here [Privacy] also gets trailing spaces, unlike in the horizontal template.
			sb.Append("<td colspan=3 class='"+HTMLName+"_FooterStyle' "+AlignToString(FooterStyle.HorizonalAlign)+" "+VAlignToString(FooterStyle.VerticalAlign)+">\n");
			if (_showCopyright)		sb.Append("[Copyright]&nbsp;&nbsp;\n");
			if (_showTerms)			sb.Append("[Terms]&nbsp;&nbsp;\n");
			if (_showPrivacy)		sb.Append("[Privacy]&nbsp;&nbsp;\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
			sb.Append("</table>\n");			

			return sb.ToString();
		}

		/*
	Horizontal Layout			
		Layout of the page is as follows: 
		==========================================
		Header
		==========================================
		Menu - Fixed Width (200px)
		=========================================
		[date][breadcrumbs][login]
		==========================================
		TopPane
		==========================================
		Layout   - Left	  - Right
		Vertical - 5%	  - 5%
		==========================================
		BottomPane
		==========================================
		Footer
		==========================================

	Vertical Layout			
		Layout of the page is as follows: 
		==========================================
		Header
		==========================================
		Menu - Fixed Width (200px) - | 
									 |
		[date][breadcrumbs][login]   | 
									 |
		Left	  - Right   - Right  |
		==========================================
		BottomPane
		==========================================
		Footer
		==========================================
	*/

		public string ToHTML(string path, string dnnStyles)
		{
			// Builds a full preview page. path is passed to the styles' ToHTML and to MenuHTML,
			// and dnnStyles is embedded as a style block. Only the vertical layout takes the first
			// branch.
			switch (_layout)
			{
				case LayoutType.VerticalMenuTwoPane:
					return GetVerticalMenuTwoPane(path, dnnStyles);
				default:
					return GetHorizontalMenuFivePane(path, dnnStyles);
			}
		}
		/// <summary>
		/// Renders the vertical layout as a standalone page. It shows real date text, a sample
		/// breadcrumb and login text, a sample menu from MenuHTML and filler content, in place of
		/// server controls or markers.
		/// </summary>
		public string GetVerticalMenuTwoPane(string path, string dnnStyles)
		{
			StringBuilder sb = new StringBuilder();

			// Used only as the body bgcolor, for example "White" for the default page colour.
			string strPageColor = ColorToHtml(PageStyle.BackColor);

			sb.Append("<HTML>\n");
			sb.Append("<BODY bgcolor=" + strPageColor + ">\n\n");
                                                        
			// dnnStyles is inserted verbatim between HTML comment markers inside a style element,
			// so it must be plain CSS text.
			sb.Append("<STYLE>\n<!--\n" + dnnStyles + "\n-->\n</STYLE>\n");
			// PageStyle.ToHTML returns attribute text for the table tag, with "PageGradient.jpg"
			// as its image name. The title and footer use "TitleGradient.jpg" and
			// "FooterGradient.jpg" in the same way.
			sb.Append(@"<table height=100% border=0 cellspacing=0 " + PageStyle.ToHTML(path, "PageGradient.jpg") + @" "+AlignToString(_pageStyle.HorizonalAlign)+">");
			sb.Append("<tr");

			// The row gets a bgcolor only when the title background type is Color. For any other
			// type the row has no bgcolor, and the cell attributes from TitleStyle.ToHTML are all
			// that apply.
			if (TitleStyle.BackgroundType == BackgroundType.Color)
				sb.Append(" bgcolor=" + ColorToHtml(TitleStyle.BackColor));
			
			sb.Append(">\n");
			sb.Append("<td " + TitleStyle.ToHTML(path, "TitleGradient.jpg") + @" colspan=3 "+AlignToString(_titleStyle.HorizonalAlign)+" "+VAlignToString(_titleStyle.VerticalAlign)+">\n");
			sb.Append(Logo.ToHTML()+"\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");

			sb.Append("<tr>\n");
			sb.Append("<td align=left valign=top nowrap>\n");
			if (_showDate || _showLogin || _showBreadcrumbs)
			{
				sb.Append("<table border=0 width='100%'>\n");
				sb.Append("<tr>\n");
				sb.Append("<td align=left valign=top nowrap>\n");
				if (_showDate)
				{
					// Uses today's date in the long format of the current culture, so the preview
					// text changes with the machine's regional settings.
					sb.Append(System.DateTime.Now.ToLongDateString() + "\n");
				}
				sb.Append("</td>\n");

				// The same alignment rule as the vertical ASCX: centred after a date, left-aligned
				// when the date is hidden, and an empty centred cell when breadcrumbs are off.
				if (_showBreadcrumbs)
				{
					if(_showDate)
						sb.Append("<td align=center valign=top nowrap>\n");
					else
						sb.Append("<td align=left valign=top nowrap>\n");
				
					// Fixed sample breadcrumb text stands in for the real trail.
					sb.Append(".:  Home :.\n");
				}
				else
					sb.Append("<td align=center valign=top nowrap>\n");

				sb.Append("</td>\n");
				
				sb.Append("<td align=right valign=top nowrap>\n");
				if (_showLogin)
				{
					// Fixed sample text stands in for the user and login controls.
					sb.Append("Register | Login\n");
				}
				sb.Append("</td>\n");
				sb.Append("</tr>\n");
				sb.Append("</table>\n");
			}
			sb.Append("</td>\n");
			sb.Append("</tr>\n");


			// Main Layout Table
			sb.Append("<tr height=99%>\n");
			sb.Append("<td width=100%>\n");
			sb.Append("\t<table height=99% width=99%>\n"); 
			sb.Append("\t\t<tr height=99%>\n"); 
			// The menu cell takes its background attributes from the menu item style with
			// "MenuGradient.jpg", but its vertical alignment from the container style.
			sb.Append("\t\t\t<td " + MenuItemStyle.ToHTML(path, "MenuGradient.jpg") + " " + MenuContainerStyle.VAlignToString(MenuContainerStyle.VerticalAlign) + ">\n");
			// MenuHTML emits its own style block and a five-item sample menu laid out by the
			// current layout.
			sb.Append(this.MenuHTML(path));
			sb.Append("\t\t\t</td>\n");
			sb.Append("\t\t\t<td id=ContentPane runat=server valign=top align=center>\n");
			// The content and right panes get filler markup, so the page shows text styled by the
			// embedded classes.
			sb.Append("\t\t\t" + GetContentPane() + "\n");
			sb.Append("\t\t\t</td>\n");
			sb.Append("\t\t\t<td id=RightPane runat=server valign=top width=99%>\n");
			sb.Append("\t\t\t\t" + GetRightPane() + "\n");
			sb.Append("\t\t\t</td>\n");
			sb.Append("\t\t</tr>\n");
			sb.Append("\t</table>\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
				
			// Bottom Pane
			sb.Append("<tr>\n");
			sb.Append("<td colspan=3 id=BottomPane runat=server align=center>\n");
			sb.Append("BottomPane\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
				
			// Footer
			sb.Append("<tr bgcolor=" + ColorToHtml(FooterStyle.BackColor) + ">\n");
			// Unlike the title row, the footer row always gets a bgcolor from the footer colour,
			// whatever its background type.
			sb.Append("<td colspan=3 " + FooterStyle.ToHTML(path, "FooterGradient.jpg")+" "+AlignToString(FooterStyle.HorizonalAlign)+" "+VAlignToString(FooterStyle.VerticalAlign)+">\n");
			if (_showCopyright)		sb.Append("[Copyright]&nbsp;&nbsp;\n");
			if (_showTerms)			sb.Append("[Terms]&nbsp;&nbsp;\n");
			if (_showPrivacy)		sb.Append("[Privacy]&nbsp;&nbsp;\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
			sb.Append("</table>\n");			
			
			sb.Append("\n\n</BODY>\n");
			sb.Append("</HTML>\n");				

			return sb.ToString();
		}
		/// <summary>
		/// Renders the horizontal layout as a standalone page. It differs from the vertical preview
		/// by putting the sample menu in its own row, adding a TopPane row, using fixed 200-pixel
		/// side panes and wrapping BottomPane in a nested table.
		/// </summary>
		public string GetHorizontalMenuFivePane(string path, string dnnStyles)
		{
			StringBuilder sb = new StringBuilder();

			string strPageColor = ColorToHtml(PageStyle.BackColor);

			sb.Append("<HTML>\n");
			sb.Append("<BODY bgcolor=" + strPageColor + ">\n\n");
                                                        
			sb.Append("<STYLE>\n<!--\n" + dnnStyles + "\n-->\n</STYLE>\n");
			sb.Append(@"<table height=100% border=0 cellspacing=0 " + PageStyle.ToHTML(path, "PageGradient.jpg") + @" "+AlignToString(_pageStyle.HorizonalAlign)+">");
			sb.Append("<tr");

			if (TitleStyle.BackgroundType == BackgroundType.Color)
				sb.Append(" bgcolor=" + ColorToHtml(TitleStyle.BackColor));
			
			sb.Append(">\n");
			sb.Append("<td " + TitleStyle.ToHTML(path, "TitleGradient.jpg") + @" colspan=3 "+AlignToString(_titleStyle.HorizonalAlign)+" "+VAlignToString(_titleStyle.VerticalAlign)+">\n");
			sb.Append(Logo.ToHTML()+"\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
			// The menu row takes the menu item style's attributes with "MenuGradient.jpg", and the
			// sample menu spans all three columns.
			sb.Append("<tr " + MenuItemStyle.ToHTML(path, "MenuGradient.jpg") + ">\n");
			sb.Append("<td colspan=3>\n");
			sb.Append(this.MenuHTML(path));
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
			sb.Append("<tr>\n");
			sb.Append("<td align=left valign=top nowrap>\n");
			if (_showDate || _showLogin || _showBreadcrumbs)
			{
				sb.Append("<table border=0 width='100%'>\n");
				sb.Append("<tr>\n");
				sb.Append("<td align=left valign=top nowrap>\n");
				if (_showDate)
				{
					sb.Append(System.DateTime.Now.ToLongDateString() + "\n");
				}
				sb.Append("</td>\n");

				if (_showBreadcrumbs)
				{
					if(_showDate)
						sb.Append("<td align=center valign=top nowrap>\n");
					else
						sb.Append("<td align=left valign=top nowrap>\n");
				
					sb.Append(".:  Home :.\n");
				}
				else
					sb.Append("<td align=center valign=top nowrap>\n");

				sb.Append("</td>\n");
				
				sb.Append("<td align=right valign=top nowrap>\n");
				if (_showLogin)
				{
					sb.Append("Register | Login\n");
				}
				sb.Append("</td>\n");
				sb.Append("</tr>\n");
				sb.Append("</table>\n");
			}
			sb.Append("</td>\n");
			sb.Append("</tr>\n");

			// Top Pane			
			sb.Append("<tr>\n");
			// In this preview TopPane has no colspan, so it occupies only the first column.
			sb.Append("<td id=TopPane runat=server align=center valign=top\n>");				  
			sb.Append("TopPane\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");

			// Main Layout Table
			sb.Append("<tr height=99%>\n");
			sb.Append("<td height=99% width=100%>\n");
			sb.Append("<table height=99% width=100% border=0>\n"); 
			sb.Append("<tr height=99%>\n");
			// The side panes are 200 pixels wide and the content cell asks for 100%, so the
			// content absorbs the remaining width.
			sb.Append("<td id=LeftPane runat=server valign=top width=200>\n");
			sb.Append(GetLeftPane() +"\n");
			sb.Append("</td>\n");
			sb.Append("<td id=ContentPane runat=server valign=top align=center width=100%>\n");
			sb.Append(GetContentPane() +"\n");
			sb.Append("</td>\n");
			sb.Append("<td id=RightPane runat=server valign=top width=200>\n");
			sb.Append(GetRightPane() +"\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
			sb.Append("</table>\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
				
			// Bottom Pane
			sb.Append("<tr>\n");
			// BottomPane is wrapped in a nested single-cell table inside the first column.
			sb.Append("<td>\n");
				sb.Append("<table>\n");
				sb.Append("<tr>\n");
				sb.Append("<td id=BottomPane runat=server valign=top align=center>\n");
				sb.Append("Bottom Pane\n");
				sb.Append("</td>\n");
				sb.Append("</tr>\n");
				sb.Append("</table>\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");

			// Footer
			sb.Append("<tr bgcolor=" + ColorToHtml(FooterStyle.BackColor) + ">\n");
			sb.Append("<td colspan=3 " + FooterStyle.ToHTML(path, "FooterGradient.jpg")+" "+AlignToString(FooterStyle.HorizonalAlign)+" "+VAlignToString(FooterStyle.VerticalAlign)+">\n");
			if (_showCopyright)		sb.Append("[Copyright]&nbsp;&nbsp;\n");
			if (_showTerms)			sb.Append("[Terms]&nbsp;&nbsp;\n");
			if (_showPrivacy)		sb.Append("[Privacy]&nbsp;&nbsp;\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
			sb.Append("</table>\n");			
			
			sb.Append("\n\n</BODY>\n");
			sb.Append("</HTML>\n");				

			return sb.ToString();
		}
		
		/// <summary>
		/// return this object as an xml object.
		/// </summary>
		/// <returns></returns>
		public string ToXML()
		{			
			// Writes a Skin element with one child per section style, the logo, the layout and
			// each flag. A reader must use these exact element names.
			StringBuilder sb = new StringBuilder();

			// An empty name is written as "Skin". Any other name is written as given.
			string strName = "Skin";
			if (_name != "")
				strName = _name;

			// SecurityElement.Escape replaces <, >, &, " and ' with entities, so a name such as
			// A&B is written as A&amp;B and stays a valid attribute value.
			sb.Append("\t<Skin Name=\"" + System.Security.SecurityElement.Escape(strName) + "\">\n");

			// Each style writes its own element under the tag name passed here. The order is fixed
			// and matches the order of the fields.
			sb.Append(_pageStyle.ToXML("PageStyle"));
			sb.Append(_titleStyle.ToXML("TitleStyle"));
			sb.Append(_menuContainerStyle.ToXML("MenuContainerStyle"));
			sb.Append(_menuItemStyle.ToXML("MenuItemStyle"));
			// The selected item style is saved under the shorter tag MenuSelItemStyle, not its
			// property name.
			sb.Append(_menuSelItemStyle.ToXML("MenuSelItemStyle"));
			sb.Append(_menuSubMenuStyle.ToXML("MenuSubMenuStyle"));
			sb.Append(_menuIconStyle.ToXML("MenuIconStyle"));
			sb.Append(_menuRootArrowStyle.ToXML("MenuRootArrowStyle"));
			sb.Append(_menuArrowStyle.ToXML("MenuArrowStyle"));
			sb.Append(_footerStyle.ToXML("FooterStyle"));
			sb.Append(_logo.ToXML());

			sb.Append("\t\t<LayoutType>");
			// LayoutToString writes the layout names that StringToLayout reads back, so a saved
			// layout survives the round trip.
			sb.Append(LayoutToString(_layout));
			sb.Append("</LayoutType>\n");

			sb.Append("\t\t<ShowBreadcrumbs>");
			// Boolean.ToString gives "True" or "False" with a capital letter.
			sb.Append(_showBreadcrumbs.ToString());
			sb.Append("</ShowBreadcrumbs>\n");

			sb.Append("\t\t<ShowSearch>");
			sb.Append(_showSearch.ToString());
			sb.Append("</ShowSearch>\n");

			sb.Append("\t\t<ShowDate>");
			sb.Append(_showDate.ToString());
			sb.Append("</ShowDate>\n");

			sb.Append("\t\t<ShowLogin>");
			sb.Append(_showLogin.ToString());
			sb.Append("</ShowLogin>\n");

			sb.Append("\t\t<ShowCopyright>");
			sb.Append(_showCopyright.ToString());
			sb.Append("</ShowCopyright>\n");

			sb.Append("\t\t<ShowPrivacy>");
			sb.Append(_showPrivacy.ToString());
			sb.Append("</ShowPrivacy>\n");

			sb.Append("\t\t<ShowTerms>");
			sb.Append(_showTerms.ToString());
			sb.Append("</ShowTerms>\n");

			sb.Append("\t</Skin>\n");

			return sb.ToString();
		}

		/// <summary>
		/// Methods to change page attributes to strings.
		/// </summary>
		/// <param name="a"></param>
		/// <returns></returns>
		public string AlignToString(HorizonalAlign a)
		{
			// Builds the whole attribute text, not just the value. Any value other than Right or
			// Center, including values outside the three named ones, gives "align=left".
			switch (a)
			{
				case HorizonalAlign.Left:
					return "align=left";
				case HorizonalAlign.Right:
					return "align=right";
				case HorizonalAlign.Center:
					return "align=center";
				default:
					return "align=left";
			}
		}
		/// <summary>
		/// Returns the vertical align as a string for an style
		/// </summary>
		/// <param name="a"></param>
		/// <returns></returns>
		public string VAlignToString(VerticalAlign a)
		{
			// As with AlignToString, values other than Middle and Bottom, including out-of-range
			// ones, give "valign=top".
			switch (a)
			{
				case VerticalAlign.Top:
					return "valign=top";
				case VerticalAlign.Middle:
					return "valign=middle";
				case VerticalAlign.Bottom:
					return "valign=bottom";
				default:
					return "valign=top";
			}		
		}
		public string ColorToHtml(Color color)
		{
			// ColorTranslator.ToHtml returns a name for named colours and hex otherwise.
			// Color.White gives "White", and Color.FromArgb(255, 0, 0) gives "#FF0000". The result
			// is placed unquoted after bgcolor=.
			return System.Drawing.ColorTranslator.ToHtml(color);
		}

		/// <summary>
		/// Sets the properties of this skin to the properties of the specified skin.
		/// </summary>
		/// <param name="s">Skin to use as the base for the properties of this skin.</param>
		public void Copy(Skin s)
		{
			// Every style and the layout are copied. The name and ID are left as they were on this
			// instance.
			this.LayoutType = s.LayoutType;
			// CopyFrom fills this skin's existing style objects instead of sharing the source's,
			// so the two skins stay independent, and references already held to this skin's styles
			// stay valid. A null s fails at the first line.
			this.PageStyle.CopyFrom(s.PageStyle);
			this.TitleStyle.CopyFrom(s.TitleStyle);
			this.FooterStyle.CopyFrom(s.FooterStyle);
			this.MenuItemStyle.CopyFrom(s.MenuItemStyle);
			this.MenuSelectedItemStyle.CopyFrom(s.MenuSelectedItemStyle);
			this.MenuContainerStyle.CopyFrom(s.MenuContainerStyle);
			this.MenuSubMenuStyle.CopyFrom(s.MenuSubMenuStyle);
			this.MenuIconStyle.CopyFrom(s.MenuIconStyle);
			this.MenuRootArrowStyle.CopyFrom(s.MenuRootArrowStyle);
			this.MenuArrowStyle.CopyFrom(s.MenuArrowStyle);

			// The logo object itself is kept. Its style is copied in place and its other fields
			// are assigned one by one.
			this.Logo.Style.CopyFrom(s.Logo.Style);
			this.Logo.Left = s.Logo.Left;
			this.Logo.LogoPosition = s.Logo.LogoPosition;
			this.Logo.LogoType = s.Logo.LogoType;
			this.Logo.Path = s.Logo.Path;
			this.Logo.Text = s.Logo.Text;
			this.Logo.Top = s.Logo.Top;

			// Every flag is copied through its property setter.
			ShowBreadcrumbs = s.ShowBreadcrumbs;
			ShowCopyright = s.ShowCopyright;
			ShowDate = s.ShowDate;
			ShowLogin = s.ShowLogin;
			ShowPrivacy = s.ShowPrivacy;
			ShowSearch = s.ShowSearch;
			ShowTerms =s.ShowTerms;
		}

		/// <summary>
		/// Writes inline rules under the fixed class names Menu and MenuContainer, then a static
		/// five-item sample menu. Item rules come from the menu item style and the hover rule from
		/// the selected item style. The block is emitted on each call, inside the menu cell of the
		/// preview page.
		/// </summary>
		private string MenuHTML(string path)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<style>");
			sb.Append("<!--\n");
			// Link, visited and active rules come before hover. Since all have equal specificity,
			// the later hover rule wins while the pointer is over an item.
			sb.Append(this.MenuItemStyle.ToCss(path, ".Menu", false));
			sb.Append(this.MenuItemStyle.ToCss(path, ".Menu:link", false));
			sb.Append(this.MenuItemStyle.ToCss(path, ".Menu:visited", false));
			sb.Append(this.MenuItemStyle.ToCss(path, ".Menu:active", false));
			sb.Append(this.MenuSelectedItemStyle.ToCss(path, ".Menu:hover", false));
			sb.Append(this.MenuContainerStyle.ToCss(path, ".MenuContainer", false));
			sb.Append("-->");
			sb.Append("</style>");		


			// The vertical layout stacks the items one per row. Every other layout puts all five
			// in one row with two-pixel cell spacing.
			switch(_layout)
			{
				case LayoutType.VerticalMenuTwoPane:
			// Each item gets class Menu on both the cell and the anchor, so the .Menu rules style
			// the cell background and the link text.
			sb.Append("<table border=0 class=\"MenuContainer\">\n");
			sb.Append("<tr>\n");
			sb.Append("<td class=\"Menu\" >\n");
			sb.Append("<a href='javscript:void();' class=\"Menu\">Home</a>\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
			sb.Append("<tr>\n");
			sb.Append("<td class=\"Menu\">\n");
			sb.Append("<a href='javscript:void();' class=\"Menu\">Products</a>\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
			sb.Append("<tr>\n");
			sb.Append("<td class=\"Menu\">\n");
			sb.Append("<a href='javscript:void();' class=\"Menu\">Services</a>\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
			sb.Append("<tr>\n");
			sb.Append("<td class=\"Menu\">\n");
			sb.Append("<a href='javscript:void();' class=\"Menu\">Forums</a>\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
			sb.Append("<tr>\n");
			sb.Append("<td class=\"Menu\">\n");
			sb.Append("<a href='javscript:void();' class=\"Menu\">Contact Us</a>\n");
			sb.Append("</td>\n");
			sb.Append("</tr>\n");
			sb.Append("</table>\n");
					break;
				default:
						// The same five items as the vertical branch, placed as cells of a single
						// row.
						sb.Append("<table border=0 cellspacing=2 class=\"MenuContainer\">\n");
						sb.Append("<tr>\n");
						sb.Append("<td class=\"Menu\" >\n");
						sb.Append("<a href='javscript:void();' class=\"Menu\">Home</a>\n");
						sb.Append("</td>\n");
						sb.Append("<td class=\"Menu\">\n");
						sb.Append("<a href='javscript:void();' class=\"Menu\">Products</a>\n");
						sb.Append("</td>\n");
						sb.Append("<td class=\"Menu\">\n");
						sb.Append("<a href='javscript:void();' class=\"Menu\">Services</a>\n");
						sb.Append("</td>\n");
						sb.Append("<td class=\"Menu\">\n");
						sb.Append("<a href='javscript:void();' class=\"Menu\">Forums</a>\n");
						sb.Append("</td>\n");
						sb.Append("<td class=\"Menu\">\n");
						sb.Append("<a href='javscript:void();' class=\"Menu\">Contact Us</a>\n");
						sb.Append("</td>\n");
						sb.Append("</tr>\n");
						sb.Append("</table>\n");
					break;
			}
			return sb.ToString();
		}
		/// <summary>
		/// Every layout other than VerticalMenuTwoPane is written as "HorizontalMenuFivePane".
		/// </summary>
		public static string LayoutToString(LayoutType layout)
		{
			switch (layout)
			{
				case LayoutType.VerticalMenuTwoPane:
					return "VerticalMenuTwoPane";
				default:
					return "HorizontalMenuFivePane";
			}
		}
		public static LayoutType StringToLayout(string layout)
		{
			// The horizontal case shares its body with default, so null, an empty string or any
			// unknown text gives HorizontalMenuFivePane. Only the exact, case-sensitive
			// "VerticalMenuTwoPane" gives the vertical layout.
			switch(layout)
			{
					case "HorizontalMenuFivePane":
					default:
					return LayoutType.HorizontalMenuFivePane;
					case "VerticalMenuTwoPane":
						return LayoutType.VerticalMenuTwoPane;
				
			}		
		}

		/// <summary>
		/// Filler content for the preview: a 300-pixel table with a Head heading and two Normal
		/// paragraphs, so the embedded styles can be judged on real text.
		/// </summary>
		private string GetContentPane()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<table width=300><tr><td class=Head>Mission Statement</td><tr>")
				.Append("<tr><td><p class=Normal>Lorem ipsum dolor sit amet, consectetuer adipiscing elit. Maecenas id pede. Sed a velit. Maecenas a augue vel lorem scelerisque malesuada. Nam eget purus. Proin at sapien. Ut non justo quis quam molestie faucibus. Nulla facilisi. Fusce elit. Proin malesuada, ipsum vel gravida vestibulum, felis metus tempor mauris, a porta libero leo vel ante. </p>")
				.Append("<p class=Normal>Mauris felis neque, posuere vel, euismod in, scelerisque vel, turpis. Sed sed elit sit amet massa scelerisque fermentum. Fusce feugiat euismod magna. In et nisl euismod diam fermentum sollicitudin. Donec a tortor non mi commodo mattis. Nullam porttitor massa eu eros. Donec et lorem. Phasellus iaculis ipsum quis est. Sed eu tortor eu nisi iaculis venenatis. Donec sit amet velit. Ut tellus massa, vehicula ut, dapibus ac, condimentum vitae, augue. Proin et risus ut arcu cursus rutrum. </p></td><tr></table>");
			return sb.ToString();
		}
		/// <summary>
		/// Writes each listed class name as a cell styled by that class, from Normal through
		/// StandardButton, so the styles passed into the preview can be checked one by one.
		/// </summary>
		private string GetRightPane()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<table width=100%><tr><td class=Head>DNN Classes</td><tr>")
				.Append("<tr><td class=Normal>Normal</td>\n")
				.Append("<tr><td class=NormalBold>NormalBold</td>\n")
				.Append("<tr><td class=NormalRed>NormalRed</td>\n")
				.Append("<tr><td class=NormalDisabled>NormalDisabled</td>\n")
				.Append("<tr><td class=NormalTextbox>NormalTextbox</td>\n")
				.Append("<tr><td class=SkinObject>Skin Object</td>\n")
				.Append("<tr><td class=Head>Head</td>\n")
				.Append("<tr><td class=SubHead>SubHead</td>\n")
				.Append("<tr><td class=SubSubHead>SubSubHead</td>\n")
				.Append("<tr><td class=StandardButton>Standard Button</td>\n")
				.Append("</table>");
			return sb.ToString();
		}


		/// <summary>
		/// Filler for the horizontal preview's left pane: a Links heading followed by five
		/// identical sample link rows.
		/// </summary>
		private string GetLeftPane()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<table width=100%><tr><td class=Head>Links</td><tr>")
				.Append("<tr><td><a href=\"http://www.dotnetnuke.com\">DotNetNuke WebSite</td>\n")
				.Append("<tr><td><a href=\"http://www.dotnetnuke.com\">DotNetNuke WebSite</td>\n")
				.Append("<tr><td><a href=\"http://www.dotnetnuke.com\">DotNetNuke WebSite</td>\n")
				.Append("<tr><td><a href=\"http://www.dotnetnuke.com\">DotNetNuke WebSite</td>\n")
				.Append("<tr><td><a href=\"http://www.dotnetnuke.com\">DotNetNuke WebSite</td>\n")
				.Append("</table>");
			return sb.ToString();
		}
	}
}
