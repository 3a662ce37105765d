/*
 * Holds the look of one module container and writes it out in four forms. It stores a title style,
 * a body style, seven show/hide flags, a name and an id. ToHTML builds a standalone preview page
 * with inline style attributes and images under a given path. ToXML writes the settings as one
 * element. ToAscx emits control markup built from registered dnn-prefixed tags whose CSS classes
 * come from HTMLName, and ToCss writes the rules for those classes from the same
 * space-to-underscore form of Name, so both outputs must be produced from the same Name for the
 * classes to match. Copy moves the styles and flags from another instance onto this one.
 */
using System;
using System.Text;
using System.Web.UI.WebControls;
using System.Drawing;

namespace SkinCreator
{
    /// <summary>
    /// Container control
    /// </summary>
    internal class Container : IOutputML
    {
        #region Local Instance Variables

        /// <summary>
        /// The title style gets a dark background, white Verdana text and size 12 in the
        /// constructor, so a new container shows a visible title bar before the user edits
        /// anything.
        /// </summary>
        private SectionStyle _titleStyle = new SectionStyle();
        /// <summary>
        /// The constructor leaves the body style at whatever SectionStyle sets up by itself.
        /// </summary>
        private SectionStyle _bodyStyle = new SectionStyle();
        /// <summary>
        /// Seven display flags, all true by default to match their DefaultValue attributes. Each
        /// decides whether ToHTML and ToAscx emit one piece of markup, and ToXML writes every one
        /// of them.
        /// </summary>
        private bool _showHelp = true;
        private bool _showIcon = true;
        private bool _showVisibility = true;
        private bool _showSyndicate = true;
        private bool _showPrint = true;
        private bool _showHRTop = true;
        private bool _showHRBottom = true;
        /// <summary>
        /// Used as typed by ToXML, after escaping. HTMLName and ToCss use it with only spaces
        /// replaced by underscores; any other character passes into class names and file names
        /// unchanged.
        /// </summary>
        private string _name = "Container";
        /// <summary>
        /// Starts at -1, the value the ID property declares as its default.
        /// </summary>
        private int _id = -1;

        #endregion // Local Instance Variables

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public Container()
        {
            // Only the title style is seeded here; the body style keeps its own defaults.
            _titleStyle.BackColor = System.Drawing.Color.MidnightBlue;
            _titleStyle.ForeColor = System.Drawing.Color.White;
            _titleStyle.Font.Name = "Verdana";
            _titleStyle.Font.Size = 12;
        }
        #endregion // Constructor

        #region Public Properties

        /// <summary>
        /// Show the horizonal rule at the top (just below the title)?
        /// </summary>
        [System.ComponentModel.Description("Should a Horizontal Rule (<HR>) be put at the top underneath the title?")]
        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue(true)]
        public bool ShowHorizonalRuleTop
        {
            get { return _showHRTop; }
            set { _showHRTop = value; }
        }

        /// <summary>
        /// Gates the rule drawn just above the footer row of action images in ToHTML, and the
        /// matching rule in ToAscx.
        /// </summary>
        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("Should a Horizontal Rule (<HR>) be put underneath the content?")]
        public bool ShowHorizonalRuleBottom
        {
            get { return _showHRBottom; }
            set { _showHRBottom = value; }
        }

        /// <summary>
        /// Style of the container's title
        /// </summary>
        [System.ComponentModel.Description("Style of the container's title")]
        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.Category("Appearance")]
        public SectionStyle TitleStyle
        {
            get { return _titleStyle; }
            set { _titleStyle = value; }
        }

        /// <summary>
        /// Style of the container's body
        /// </summary>
        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("Style of the container's body")]
        public SectionStyle BodyStyle
        {
            get { return _bodyStyle; }
            set { _bodyStyle = value; }
        }

        /// <summary>
        /// Hidden from the property grid; this is the class-name prefix used by ToAscx.
        /// </summary>
        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Name of the Skin")]
        public string HTMLName
        {
            // Only spaces are replaced, so "Blue Box" becomes "Blue_Box". ToCss builds the same
            // string from Name on its own, which keeps the class names in ToAscx matched to the
            // selectors in ToCss.
            get { return _name.Replace(' ', '_'); }
        }

        /// <summary>
        /// Show the help icon on the container?
        /// </summary>
        [System.ComponentModel.Category("DNN Controls")]
        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("Indicates if the help Icon will be added to the container")]
        public bool ShowHelp
        {
            get { return _showHelp; }
            set { _showHelp = value; }
        }

        /// <summary>
        /// Show the Icon on the left of the Module Title on the container?
        /// </summary>
        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.Category("DNN Controls")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("Indicates if the Icon associated with the module will be added to the container")]
        public bool ShowIcon
        {
            get { return _showIcon; }
            set { _showIcon = value; }
        }

        /// <summary>
        /// Show the visibility control on the container?
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.Description("Indicates if the visiblity control (Maximize, Minimize) will be added to the container")]
        [System.ComponentModel.Category("DNN Controls")]
        public bool ShowVisibility
        {
            get { return _showVisibility; }
            set { _showVisibility = value; }
        }

        /// <summary>
        /// Show the syndication control on the container?
        /// </summary>
        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("Indicates if the syndicate control (XML Feed) will be added to the container")]
        [System.ComponentModel.Category("DNN Controls")]
        public bool ShowSyndicate
        {
            get { return _showSyndicate; }
            set { _showSyndicate = value; }
        }

        /// <summary>
        /// Show the print control on the container?
        /// </summary>
        [System.ComponentModel.Description("Indicates if the print button will be added to the container")]
        [System.ComponentModel.Category("DNN Controls")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Bindable(false)]
        public bool ShowPrint
        {
            get { return _showPrint; }
            set { _showPrint = value; }
        }

        /// <summary>
        /// Name of the container
        /// </summary>
        [System.ComponentModel.Description("Name of the container")]
        [System.ComponentModel.Category("Misc")]
        [System.ComponentModel.DefaultValue("Container")]
        [System.ComponentModel.Bindable(false)]
        public string Name
        {
            // An empty name is accepted here. ToXML then writes "Container" in its place, but
            // HTMLName and ToCss use the empty string and produce class names that start with an
            // underscore.
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// ID of the container
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.Category("Misc")]
        [System.ComponentModel.DefaultValue(-1)]
        [System.ComponentModel.Description("ID of the container")]
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        #endregion // Public Properties

        #region Public Methods

        #region IOutputML Members

        /// <summary>
        /// Converts the container to HTML
        /// </summary>
        /// <returns>HTML representation of the container</returns>
        public string ToHTML(string path, string dnnStyles)
        {
            // Builds a whole standalone page for previewing. The caller's styles sit in a STYLE
            // block, both sections get inline attributes from their SectionStyle, and every image
            // is loaded from path + "/images/". The title text is the fixed word "Title" and the
            // content pane holds placeholder text.
            StringBuilder sb = new StringBuilder();
            sb.Append("<html><body>\n");
            // dnnStyles is inserted verbatim between the HTML comment markers, so it must be plain
            // CSS text.
            sb.Append("<STYLE>\n"
                            + "<!--\n"
                            + dnnStyles
                            + "\n-->\n"
                        + "</STYLE>\n");
            // The body style returns attribute text that goes inside the div tag. Its second
            // argument names the image file for this section, and the title table on the next
            // lines gets its own.
            sb.Append("<div " + _bodyStyle.ToHTML(path, "ContainerBodyGradient.jpg") + ">\n");
            sb.Append("\t<table cellspacing=0 cellpadding=0>\n");
            sb.Append("\t\t<tr>\n");
            sb.Append("\t\t\t<td>\n");
            sb.Append("\t\t\t\t<table width=100% cellpadding=0 cellspacing=0 " + _titleStyle.ToHTML(path, "ContainerTitleGradient.jpg") + ">\n");
            sb.Append("\t\t\t\t\t<tr>\n");
            // The action image is always drawn; only the module icon next to it depends on a flag.
            sb.Append("\t\t\t\t\t\t<TD valign=\"middle\" nowrap><img src='" + path + "/images/action.gif'>\n");
            sb.Append("\t\t\t\t\t\t</TD>\n");
            sb.Append("\t\t\t\t\t\t<TD valign=\"middle\" nowrap>");
            // The icon cell is emitted even when the flag is false and is left empty, so the title
            // row keeps the same number of cells.
            if (_showIcon)
                sb.Append("<img src='" + path + "/images/icon.gif'>");
            sb.Append("</TD>\n");
            sb.Append("\t\t\t\t\t\t<TD valign=\"middle\" width=\"100%\" nowrap>&nbsp;Title</TD>\n");
            sb.Append("\t\t\t\t\t\t<TD valign=\"middle\" nowrap>\n");
            // Visibility and help share one right-hand cell, so turning both off leaves an empty
            // cell rather than removing it.
            if (_showVisibility)
                sb.Append("\t\t\t\t\t\t\t<img src='" + path + "/images/min.gif'>\n");
            if (_showHelp)
                sb.Append("\t\t\t\t\t\t\t<img src='" + path + "/images/help.gif'>\n");
            sb.Append("\t\t\t\t\t\t</TD>\n");


            sb.Append("\t\t\t\t\t</tr>");
            sb.Append("\t\t\t\t</table>");
            sb.Append("\t\t\t</tr>\n");
            if (_showHRTop)
                sb.Append("\t\t<tr><td><HR></td></tr>\n");
            // In the preview the content row has a fixed height of 200 so the empty pane stays
            // visible.
            sb.Append("\t\t<TR height=200>\n");
            sb.Append("\t\t\t<TD id=\"ContentPane\" runat=\"server\" align=\"center\">Content Pane</TD>\n");
            sb.Append("\t\t</TR>\n");
            sb.Append("\t\t<TR>\n");
            sb.Append("\t\t\t<TD>\n");
            if (_showHRBottom)
                sb.Append("\t\t\t\t<HR>\n");
            sb.Append("\t\t\t\t<TABLE width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n");
            sb.Append("\t\t\t\t\t<TR>\n");
            // The edit image is always shown on the left of the footer; only the right-hand images
            // depend on flags.
            sb.Append("\t\t\t\t\t\t<TD align=\"left\" valign=\"middle\" nowrap><img src='" + path + "/images/Edit.gif'></TD>\n");
            sb.Append("\t\t\t\t\t\t<TD align=\"right\" valign=\"middle\" nowrap>");
            // Syndicate and print share the right-aligned cell. Print is preceded by two
            // non-breaking spaces even when the syndicate image is absent.
            if (_showSyndicate)
                sb.Append("<img src='" + path + "/images/xml.gif'>");
            if (_showPrint)
                sb.Append("&nbsp;&nbsp;<img src='" + path + "/images/Print.gif'>");
            sb.Append("</TD>\n");
            sb.Append("\t\t\t\t\t</TR>\n");
            sb.Append("\t\t\t\t</TABLE>\n");
            sb.Append("\t\t\t</TD>\n");
            sb.Append("\t\t</TR>\n");
            sb.Append("\t</table>\n");
            sb.Append("</div>\n");
            sb.Append("</body>\n</html>\n");


            return sb.ToString();
        }

        /// <summary>
        /// Converts the container to an XML representation
        /// </summary>
        /// <returns>XML representation of the container</returns>
        public string ToXML()
        {
            // Writes one tab-indented Container element with no XML declaration, so the text is a
            // fragment. Its children are the body style, the title style, then the seven flags in
            // a fixed order.
            StringBuilder sb = new StringBuilder();
            string name = "Container";

            // The empty name falls back to the default, so Name = "" still gives <Container
            // Name="Container">.
            if (_name != "")
                name = _name;

            // SecurityElement.Escape turns <, >, &, quotes and apostrophes into entities, so a
            // name like A&B is written as A&amp;B and the attribute stays well formed.
            sb.Append("\t<Container Name=\"" + System.Security.SecurityElement.Escape(name) + "\">\n");
            // Each style writes itself under the element name passed in, body first and then
            // title.
            sb.Append(_bodyStyle.ToXML("BodyStyle"));
            sb.Append(_titleStyle.ToXML("TitleStyle"));
            sb.Append("\t\t<ShowHelp>");
            // bool.ToString gives "True" or "False", capitalised, so anything reading these values
            // back has to accept that casing.
            sb.Append(_showHelp.ToString());
            sb.Append("</ShowHelp>\n");
            sb.Append("\t\t<ShowVisibility>");
            sb.Append(_showVisibility.ToString());
            sb.Append("</ShowVisibility>\n");
            sb.Append("\t\t<ShowIcon>");
            sb.Append(_showIcon.ToString());
            sb.Append("</ShowIcon>\n");
            sb.Append("\t\t<ShowHRTop>");
            sb.Append(_showHRTop.ToString());
            sb.Append("</ShowHRTop>\n");
            sb.Append("\t\t<ShowHRBottom>");
            sb.Append(_showHRBottom.ToString());
            sb.Append("</ShowHRBottom>\n");
            sb.Append("\t\t<ShowSyndicate>");
            sb.Append(_showSyndicate.ToString());
            sb.Append("</ShowSyndicate>\n");
            sb.Append("\t\t<ShowPrint>");
            sb.Append(_showPrint.ToString());
            sb.Append("</ShowPrint>\n");
            sb.Append("\t</Container>\n");

            return sb.ToString();
        }

        #endregion // IOutputML Members

        /// <summary>
        /// Converts the horizonal alignment property to a string
        /// </summary>
        /// <param name="a">Property to convert to string</param>
        /// <returns>String representation of parameter</returns>
        public String AlignToString(HorizonalAlign a)
        {
            // Returns a whole attribute, name included, ready to drop into a tag. The default
            // branch catches values outside the three defined members, so (HorizonalAlign)7 also
            // gives "align=left".
            switch (a)
            {
                case HorizonalAlign.Left: { return "align=left"; }
                case HorizonalAlign.Right: { return "align=right"; }
                case HorizonalAlign.Center: { return "align=center"; }
                default: { return "align=left"; }
            }
        }

        /// <summary>
        /// Converts the vertical alignment property to a string
        /// </summary>
        /// <param name="a">Property to convert to string</param>
        /// <returns>String representation of parameter</returns>
        public String VAlignToString(VerticalAlign a)
        {
            // Same pattern as AlignToString: an out-of-range value such as (VerticalAlign)9 falls
            // back to "valign=top".
            switch (a)
            {
                case VerticalAlign.Top: { return "valign=top"; }
                case VerticalAlign.Middle: { return "valign=middle"; }
                case VerticalAlign.Bottom: { return "valign=bottom"; }
                default: { return "valign=top"; }
            }
        }

        /// <summary>
        /// Converts a Color to a HTML color string
        /// </summary>
        /// <param name="color">Color property</param>
        /// <returns>HTML representation of color</returns>
        public String ColorToHtml(System.Drawing.Color color)
        {
            // ColorTranslator.ToHtml writes a named colour by its name, for example "White", and
            // an unnamed one as hex, so Color.FromArgb(255, 0, 0) becomes "#FF0000".
            return System.Drawing.ColorTranslator.ToHtml(color);
        }

        /// <summary>
        /// Copies the properties from the supplied container
        /// </summary>
        /// <param name="c">Container we're copying from</param>
        public void Copy(Container c)
        {
            // Copies the two styles and every flag. Name and ID stay as they were. A null
            // container throws NullReferenceException.
            this.BodyStyle.CopyFrom(c.BodyStyle);
            this.TitleStyle.CopyFrom(c.TitleStyle);
            this.ShowHelp = c.ShowHelp;
            this.ShowIcon = c.ShowIcon;
            this.ShowVisibility = c.ShowVisibility;
            this.ShowHorizonalRuleTop = c.ShowHorizonalRuleTop;
            this.ShowHorizonalRuleBottom = c.ShowHorizonalRuleBottom;
            this.ShowSyndicate = c.ShowSyndicate;
            this.ShowPrint = c.ShowPrint;
        }

        /// <summary>
        /// Emits container control markup: Register directives, then nested tables with a dnn tag
        /// for each control and CSS classes named from HTMLName. Flagged controls are left out
        /// entirely rather than hidden.
        /// </summary>
        public string ToAscx()
        {
            string width = "100%";

            // The text of the body style's Width is reused as the title cell width, the content
            // row height, and the widths of the footer table and its left cell.
            width = this._bodyStyle.Width.ToString();

            StringBuilder sb = new StringBuilder();
            // The first directive ties the control to its code-behind class. Each Register line
            // maps a dnn tag name to a control source. Five tag names point at the same
            // ActionButton control, so each button can be declared separately with its own id and
            // command.
            sb.Append("<%@ Control language=\"vb\" CodeBehind=\"~/admin/Containers/container.vb\" AutoEventWireup=\"false\" Explicit=\"True\" Inherits=\"DotNetNuke.UI.Containers.Container\" %>\n");
            sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"ACTIONS\" Src=\"~/Admin/Containers/SolPartActions.ascx\" %>\n");
            sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"ICON\" Src=\"~/Admin/Containers/Icon.ascx\" %>\n");
            sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"TITLE\" Src=\"~/Admin/Containers/Title.ascx\" %>\n");
            sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"ACTIONBUTTON1\" Src=\"~/Admin/Containers/ActionButton.ascx\" %>\n");
            sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"ACTIONBUTTON2\" Src=\"~/Admin/Containers/ActionButton.ascx\" %>\n");
            sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"ACTIONBUTTON3\" Src=\"~/Admin/Containers/ActionButton.ascx\" %>\n");
            sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"ACTIONBUTTON4\" Src=\"~/Admin/Containers/ActionButton.ascx\" %>\n");
            sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"ACTIONBUTTON5\" Src=\"~/Admin/Containers/ActionButton.ascx\" %>\n");
            // This directive has no trailing newline, so the opening body table tag follows on the
            // same line.
            sb.Append("<%@ Register TagPrefix=\"dnn\" TagName=\"VISIBILITY\" Src=\"~/Admin/Containers/Visibility.ascx\" %>");
            // The body table class is HTMLName + "_BodyStyle", the selector ToCss writes for the
            // body style. Its horizontal alignment comes from the body style through
            // AlignToString.
            sb.Append("<table height=100% border=0 cellspacing=0 class='" + this.HTMLName + "_BodyStyle' " + this.AlignToString(this._bodyStyle.HorizonalAlign) + ">\n");
            sb.Append("\t<table cellspacing=0 cellpadding=0>\n");
            sb.Append("\t\t<tr>\n");
            sb.Append("\t\t\t<td>\n");
            // Name "Blue Box" gives class='Blue_Box_TitleStyle', which matches the
            // ".Blue_Box_TitleStyle" rule from ToCss.
            sb.Append("\t\t\t\t<table width=100% cellpadding=0 cellspacing=0  class='" + this.HTMLName + "_TitleStyle'>\n");
            sb.Append("\t\t\t\t\t<tr>\n");
            // The actions menu is always emitted, matching the always-shown action image in the
            // preview.
            sb.Append("\t\t\t\t\t<td><dnn:ACTIONS runat=\"server\" id=\"dnnACTIONS\" /></td>");
            sb.Append("\t\t\t\t\t<td>");
            if (_showIcon)
                sb.Append("<dnn:ICON runat=\"server\" id=\"dnnICON\" />");
            sb.Append("</td>");
            sb.Append("\t\t\t\t\t<td nowrap width=" + width + "><dnn:TITLE runat=\"server\" id=\"dnnTITLE\" CssClass=\"Head\" /></td>");
            sb.Append("\t\t\t\t\t\t</TD>\n");
            sb.Append("\t\t\t\t\t\t<TD valign=\"middle\" nowrap>\n");
            if (_showVisibility)
                sb.Append("\t\t\t\t\t\t\t<dnn:VISIBILITY runat=\"server\" id=\"dnnVISIBILITY\" />");
            // Help is button 5, bound to the ModuleHelp command and shown as an icon without a
            // link.
            if (_showHelp)
                sb.Append("\t\t\t\t\t\t\t<dnn:ACTIONBUTTON5 runat=\"server\" id=\"dnnACTIONBUTTON5\" CommandName=\"ModuleHelp.Action\" DisplayIcon=\"True\" DisplayLink=\"False\" />");
            sb.Append("\t\t\t\t\t\t</TD>\n");

            sb.Append("\t\t\t\t\t</tr>");
            sb.Append("\t\t\t\t</table>");
            sb.Append("\t\t\t</tr>\n");
            if (_showHRTop)
                sb.Append("\t\t<tr><td><HR></td></tr>\n");
            sb.Append("\t\t<TR height=" + width + ">\n");
            // The server-side cell with id ContentPane is where module content is placed. Unlike
            // the preview, it is left empty.
            sb.Append("\t\t\t<TD id=\"ContentPane\" runat=\"server\" align=\"center\"></TD>\n");
            sb.Append("\t\t</TR>\n");
            sb.Append("\t\t<TR>\n");
            sb.Append("\t\t\t<TD>\n");
            // The bottom-rule flag controls the rule above the footer buttons, the same as in
            // the preview.
            if (_showHRBottom)
                sb.Append("\t\t\t\t<HR>\n");
            sb.Append("\t\t\t\t\t<table cellspacing=\"0\" cellpadding=\"0\" width=" + this._bodyStyle.Width.ToString() + ">\n");
            sb.Append("\t\t\t\t\t\t<tr>\n");
            // Button 1 runs the AddContent command with both icon and link, and is always present.
            sb.Append("\t\t\t\t\t\t\t<td align=\"left\" valign=\"middle\" nowrap  width=" + this._bodyStyle.Width.ToString() + "><dnn:ACTIONBUTTON1 runat=\"server\" id=\"dnnACTIONBUTTON1\" CommandName=\"AddContent.Action\" DisplayIcon=\"True\" DisplayLink=\"True\" /></td>\n");
            sb.Append("\t\t\t\t\t\t\t<td align=\"right\" valign=\"middle\" nowrap>");
            // Syndicate is button 2 and print is button 3. Each is icon only and appears only when
            // its flag is true.
            if (_showSyndicate)
                sb.Append("<dnn:ACTIONBUTTON2 runat=\"server\" id=\"dnnACTIONBUTTON2\" CommandName=\"SyndicateModule.Action\" DisplayIcon=\"True\" DisplayLink=\"False\" />");
            if (_showPrint)
                sb.Append("<dnn:ACTIONBUTTON3 runat=\"server\" id=\"dnnACTIONBUTTON3\" CommandName=\"PrintModule.Action\" DisplayIcon=\"True\" DisplayLink=\"False\" />");
            // Button 4, the module settings command, is appended after the flagged buttons with no
            // flag of its own.
            sb.Append("<dnn:ACTIONBUTTON4 runat=\"server\" id=\"dnnACTIONBUTTON4\" CommandName=\"ModuleSettings.Action\" DisplayIcon=\"True\" DisplayLink=\"False\" /></td>\n");
            sb.Append("\t\t\t\t\t</tr>\n");
            sb.Append("\t\t\t\t</table>\n");
            sb.Append("\t\t\t</TD>\n");
            sb.Append("\t\t</TR>\n");
            sb.Append("\t</table>\n");
            return sb.ToString();
        }

        public string ToCss(string path)
        {
            StringBuilder sb = new StringBuilder();
            // Name "Blue Box" gives the selector prefix ".Blue_Box_" and the file prefix
            // "Blue_Box_". The body rule is then ".Blue_Box_BodyStyle" with image
            // "Blue_Box_BodyStyle.jpg".
            string selector = "." + this.Name.Replace(' ', '_') + "_";
            string fileName = this.Name.Replace(' ', '_') + "_";
            // The body style is written under the "BodyStyle" selector and image name, the class
            // that ToAscx gives the body.
            sb.Append(this.BodyStyle.ToCss(path, fileName + "BodyStyle.jpg", selector + "BodyStyle", true, ""));
            // The title rule comes after the body rule and uses the "TitleStyle" class and image
            // names, the class that ToAscx gives the title table.
            sb.Append(this.TitleStyle.ToCss(path, fileName + "TitleStyle.jpg", selector + "TitleStyle", true, ""));
            return sb.ToString();
        }

        #endregion // Public Methods
    } // class Container
}
