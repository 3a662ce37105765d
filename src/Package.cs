/*
 * Holds the settings of one skin package (its name, which outputs to produce, where to save it,
 * and ten SectionStyle objects for named text classes) and turns them into markup. ToXML writes
 * each scalar setting as its own element and then has each style write itself under a fixed tag.
 * GetDNNStyles has each style produce a CSS rule for a class selector. ToHTML builds a sample page
 * from a stylesheet string the caller passes in, with one table row per class. The attributes on
 * the properties control how each one is shown and edited in a property grid.
 */
using System;
using System.Text;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Xml.Serialization;

namespace SkinCreator
{
    /// <summary>
    /// ToHTML implements the interface explicitly, so it can only be called through an IOutputML
    /// reference, while ToXML is public on the class itself.
    /// </summary>
    internal class Package : IOutputML
    {
        /// <summary>
        /// DefaultValueAttribute does not set a property's value. Each field initializer supplies
        /// the real starting value and has to match its attribute, as "Package" does here;
        /// otherwise a property grid shows the untouched value as changed and resets to a different
        /// one.
        /// </summary>
        string _name = "Package";
        /// <summary>
        /// Name of the Skin
        /// </summary>
        [DescriptionAttribute("Name of the Skin"),
        CategoryAttribute("Misc"),
        DefaultValueAttribute("Package"),
        BindableAttribute(false)]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// BrowsableAttribute(false) keeps CreateHTML out of the property grid. Code can still read
        /// and write it, and ToXML still writes it, but a user of the grid cannot change it.
        /// </summary>
        bool _createHTML = false; 
        /// <summary>
        /// Indicate whether the HTML files will be output when the package is created
        /// </summary>
        [DescriptionAttribute("Indicate whether the HTML files will be output when the package is created"),
        CategoryAttribute("Output"),
        DefaultValueAttribute(false),
        BrowsableAttribute(false),
        BindableAttribute(false) 
        ]
        public  bool CreateHTML
        {
            get { return _createHTML; }
            set { _createHTML = value; }
        }
        /// <summary>
        /// ASCX and thumbnail output start enabled, matching their DefaultValueAttribute(true),
        /// while HTML output starts disabled, matching DefaultValueAttribute(false).
        /// </summary>
        bool _createASCX = true;
        bool _createThumbnails = true;
       
        /// <summary>
        /// Indicate whether the ASCX files will be output when the package is created
        /// </summary>
        [DescriptionAttribute("Indicate whether the ASCX files will be output when the package is created"),
        CategoryAttribute("Output"),
        DefaultValueAttribute(true),
        BindableAttribute(false) 
        ]
        public bool CreateASCX
        {
            get { return _createASCX; }
            set { _createASCX = value; }
        }
        /// <summary>
        /// Indicate whether the thumbnail files will be output when the package is created
        /// </summary>
        [DescriptionAttribute("Indicate whether the thumbnail files will be output when the package is created"),
        CategoryAttribute("Output"),
        DefaultValueAttribute(true),
        BindableAttribute(false) ]
        public bool CreateThumbnails
        {
            get { return _createThumbnails; }
            set { _createThumbnails = value; }
        }
        /// <summary>
        /// SavePath starts as an empty string, not null. The EditorAttribute below gives it a
        /// file-name picker in the property grid, and ToXML escapes whatever path is stored.
        /// </summary>
        string _savePath = "";
        /// <summary>
        /// Where should the package be saved to?
        /// </summary>
        [DescriptionAttribute("Where should the package be saved to?")]
        [EditorAttribute(typeof(FileNameEditor), typeof(UITypeEditor))]
        [Bindable(false)]
        public string SavePath
        {
            get { return _savePath; }
            set { _savePath = value; }
        }
        /// <summary>
        /// Each style is created up front, so a new Package never holds a null style. The setters
        /// accept any value, though, and GetDNNStyles and ToXML call a method on every style, so
        /// assigning null to one makes those calls throw a NullReferenceException.
        /// </summary>
        SectionStyle _dnnNormal = new SectionStyle();
        /// <summary>
        /// Style of the Noraml Text
        /// </summary>
        [DescriptionAttribute("Style of the Noraml Text"),
        CategoryAttribute("DNN Styles"),
        BindableAttribute(false) ]
        public SectionStyle Normal
        {
            get { return _dnnNormal; }
            set { _dnnNormal = value; }
        }
        SectionStyle _dnnNormalBold = new SectionStyle();
        /// <summary>
        /// Style of the NoramlBold Text
        /// </summary>
        [DescriptionAttribute("Style of the NoramlBold Text"),
        CategoryAttribute("DNN Styles"),
        BindableAttribute(false) 
        ]
        public SectionStyle NormalBold
        {
            get { return _dnnNormalBold; }
            set { _dnnNormalBold = value; }
        }
        SectionStyle _dnnNormalRed = new SectionStyle();
        /// <summary>
        /// Style of the NoramlRed Text
        /// </summary>
        [DescriptionAttribute("Style of the NoramlRed Text"),
        CategoryAttribute("DNN Styles"),
        BindableAttribute(false) ]
        public SectionStyle NormalRed
        {
            get { return _dnnNormalRed; }
            set { _dnnNormalRed = value; }
        }
        SectionStyle _dnnNormalDisabled = new SectionStyle();
        /// <summary>
        /// Style of the Noraml Text
        /// </summary>
        [DescriptionAttribute("Style of the Noraml Text"),
        CategoryAttribute("DNN Styles"),
        BindableAttribute(false) ]
        public SectionStyle NormalDisabled
        {
            get { return _dnnNormalDisabled; }
            set { _dnnNormalDisabled = value; }
        }
        SectionStyle _dnnNormalTextbox = new SectionStyle();
        /// <summary>
        /// Style of the NoramlTextBox Text
        /// </summary>
        [DescriptionAttribute("Style of the NoramlTextBox Text"),
        CategoryAttribute("DNN Styles"),
        BindableAttribute(false) ]
        public SectionStyle NormalTextBox
        {
            get { return _dnnNormalTextbox; }
            set { _dnnNormalTextbox = value; }
        }
        SectionStyle _dnnHead = new SectionStyle();
        /// <summary>
        /// Style of the Head Text
        /// </summary>
        [DescriptionAttribute("Style of the Head Text"),
        CategoryAttribute("DNN Styles"),
        BindableAttribute(false) ]
        public SectionStyle Head
        {
            get { return _dnnHead; }
            set { _dnnHead = value; }
        }
        SectionStyle _dnnSubHead = new SectionStyle();
        /// <summary>
        /// Style of the SubHead Text
        /// </summary>
        [DescriptionAttribute("Style of the SubHead Text"),
        CategoryAttribute("DNN Styles"),
        BindableAttribute(false) ]
        public SectionStyle SubHead
        {
            get { return _dnnSubHead; }
            set { _dnnSubHead = value; }
        }
        SectionStyle _dnnSubSubHead = new SectionStyle();
        /// <summary>
        /// Style of the SubSubHead Text
        /// </summary>
        [DescriptionAttribute("Style of the SubSubHead Text"),
        CategoryAttribute("DNN Styles"),
        BindableAttribute(false)  ]
        public SectionStyle SubSubHead
        {
            get { return _dnnSubSubHead; }
            set { _dnnSubSubHead = value; }
        }
        SectionStyle _dnnSkinObject = new SectionStyle();
        /// <summary>
        /// Style of the SkinObject Text
        /// </summary>
        [DescriptionAttribute("Style of the SkinObject Text"),
        CategoryAttribute("DNN Styles"),
        BindableAttribute(false) ]
        public SectionStyle SkinObject
        {
            get { return _dnnSkinObject; }
            set { _dnnSkinObject = value; }
        }
        SectionStyle _dnnStandardButton = new SectionStyle();
        /// <summary>
        /// Style of the StandardButton Text
        /// </summary>
        [DescriptionAttribute("Style of the StandardButton Text"),
        CategoryAttribute("DNN Styles"),
        BindableAttribute(false) ]
        public SectionStyle StandardButton
        {
            get { return _dnnStandardButton; }
            set { _dnnStandardButton = value; }
        }
        #region IOutputML Members

        /// <summary>
        /// Wraps the caller's stylesheet text in a STYLE block and follows it with a table whose
        /// cells carry the class names, so each label is drawn in the rule for its class. Head
        /// appears twice, once as the heading row and once in the list, so a Head rule in dnnStyles
        /// styles both rows.
        /// </summary>
        string IOutputML.ToHTML(string path, string dnnStyles)
        {

            StringBuilder sb = new StringBuilder();
            sb.Append("<HTML>\n");
            sb.Append("<BODY >\n\n");
            // dnnStyles is inserted exactly as given, with no escaping, so it must already be CSS
            // text; an empty string produces an empty style block.
            sb.Append("<STYLE>\n<!--\n" + dnnStyles + "\n-->\n</STYLE>\n");
            sb.Append("<table width=100%>" +
               "<tr><td class=Head>DNN Classes</td><tr>" +
               "<tr><td class=Normal>Normal</td>\n" +
               "<tr><td class=NormalBold>NormalBold</td>\n" +
               "<tr><td class=NormalRed>NormalRed</td>\n" +
               "<tr><td class=NormalDisabled>NormalDisabled</td>\n" +
               "<tr><td class=NormalTextbox>NormalTextbox</td>\n" +
               "<tr><td class=SkinObject>Skin Object</td>\n" +
               "<tr><td class=Head>Head</td>\n" +
                "<tr><td class=SubHead>SubHead</td>\n" +
               "<tr><td class=SubSubHead>SubSubHead</td>\n" +
               "<tr><td class=StandardButton>Standard Button</td>\n" +
               "</table>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds one stylesheet by appending each style's ToCss output in turn. Every call passes
        /// an empty first argument and a class selector as the second. The third argument is false
        /// for Head, SubHead and SubSubHead and true for the other seven styles.
        /// </summary>
        private string GetDNNStyles()
        {
            StringBuilder sb = new StringBuilder();
            // Selectors start with a dot, so each rule targets elements carrying that class
            // attribute, such as the class=Head cells in the ToHTML table. Rules appear in the
            // order of these calls, with Head first.
            sb.Append(Head.ToCss("", ".Head", false));
            sb.Append(Normal.ToCss("", ".Normal", true));
            sb.Append(NormalBold.ToCss("", ".NormalBold", true));
            sb.Append(NormalRed.ToCss("", ".NormalRed", true));
            sb.Append(NormalDisabled.ToCss("", ".NormalDisabled", true));
            sb.Append(NormalTextBox.ToCss("", ".NormalTextBox", true));
            sb.Append(SubHead.ToCss("", ".SubHead", false));
            sb.Append(SubSubHead.ToCss("", ".SubSubHead", false));
            sb.Append(StandardButton.ToCss("", ".StandardButton", true));
            sb.Append(SkinObject.ToCss("", ".SkinObject", true));

            return sb.ToString();
        }
        /// <summary>
        /// Produces a Package element indented by one tab with its children at two tabs, so it sits
        /// one level inside an enclosing element. Booleans go through bool.ToString, which writes
        /// "True" or "False".
        /// </summary>
        public string ToXML()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("\t<Package>\n");
            // Name and path are escaped, so markup characters in them read back as they were.
            sb.Append("\t\t<Name>" + System.Security.SecurityElement.Escape(Name) + "</Name>\n");
            // These three flags are written even when they equal their defaults, so every output
            // contains all three elements.
            sb.Append("\t\t<CreateASCX>" + CreateASCX.ToString() + "</CreateASCX>\n");
            sb.Append("\t\t<CreateHTML>" + CreateHTML.ToString() + "</CreateHTML>\n");
            sb.Append("\t\t<CreateThumbnails>" + CreateThumbnails.ToString() + "</CreateThumbnails>\n");
            sb.Append("\t\t<SavePath>" + System.Security.SecurityElement.Escape(SavePath) + "</SavePath>\n");
            // Each style writes its own element under the tag passed in, and each tag equals its
            // property name. This order puts NormalTextBox before NormalDisabled, unlike the
            // declaration order, so a reader that went by position instead of by tag would have to
            // follow exactly this sequence.
            sb.Append(Normal.ToXML("Normal"));
            sb.Append(NormalBold.ToXML("NormalBold"));
            sb.Append(NormalRed.ToXML("NormalRed"));
            sb.Append(NormalTextBox.ToXML("NormalTextBox"));
            sb.Append(NormalDisabled.ToXML("NormalDisabled"));
            sb.Append(Head.ToXML("Head"));
            sb.Append(SubHead.ToXML("SubHead"));
            sb.Append(SubSubHead.ToXML("SubSubHead"));
            sb.Append(SkinObject.ToXML("SkinObject"));
            sb.Append(StandardButton.ToXML("StandardButton"));
            // The closing tag matches the opening one at the same one-tab indent, so the whole
            // block can be appended as a unit between other sections.
            sb.Append("\t</Package>\n");
            return sb.ToString();
        }



        #endregion
    }
}
