/*
 * Edits a package of skins and containers as a tree, then saves it as XML, reads it back and
 * builds a zipped package from it. The root node's tag holds the Package, and its first two
 * children are the Skins and Containers folders whose child tags hold the Skin and Container
 * objects. Nearly every method reaches these folders by the fixed indexes Nodes[0].Nodes[0] and
 * Nodes[0].Nodes[1], so that shape must stay in place. Selecting a node sends its tag to the
 * property grid and to ShowItem, which renders the web preview and the HTML and XML text views.
 * The dirty flag, the save dialog's FileName and the recent-files list in the user settings are
 * shared by the new, open, save and close paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using SkinCreator.Properties;



namespace SkinCreator
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// True after any edit in the property grid, and after CreatePackage picks a new save path.
        /// Save, open and new package reset it to false, and while it is true the new, open and
        /// close paths ask whether to save first.
        /// </summary>
        bool dirty;


        public Form1()
        {
            // Builds the controls and the fixed Package, Skins and Containers nodes that every
            // tree index below depends on.
            InitializeComponent();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.Exit still raises FormClosing, so the unsaved-changes prompt in
            // Form1_FormClosing also runs on this path.
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// On first run the settings hold no recent-files collection, so an empty one is created
        /// before anything reads its Count. The menu is filled only when there are entries, and a
        /// new default package is shown last.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            // Set up MRU
            if (Settings.Default.MRUFiles == null)
                Settings.Default.MRUFiles = new System.Collections.Specialized.StringCollection();
            if (Settings.Default.MRUFiles.Count == 0)
            {
                this.mnuMRU.Visible = false;
                this.mnuMRUSeparator.Visible = false;
            }
            else
            {
                LoadMRU();
                this.mnuMRU.Visible = true;
                this.mnuMRUSeparator.Visible = true;
            }
            // Runs after the recent-files setup, so the form always opens on a fresh package and
            // never on the last file used.
            LoadNewPackage();
        }

        private void LoadNewPackage()
        {
            // Swaps in a new default Package and clears both folders, leaving one skin and one
            // container so the package can be previewed and exported at once.
            Package pkg = new Package();
            treeView1.Nodes[0].Tag = pkg;
            treeView1.Nodes[0].Nodes[0].Nodes.Clear();
            treeView1.Nodes[0].Nodes[1].Nodes.Clear();
            Skin skin = new Skin();
            skin.Name = "Fixed Width";
            // Skin IDs are used by LoadSkins as row keys, and this default skin takes the first
            // ID, 0.
            skin.SkinID = 0;
            System.Windows.Forms.TreeNode tndSkin = new System.Windows.Forms.TreeNode("Fixed Width");
            // The context menu set on each child node decides which copy and delete items a
            // right-click offers, so skins get menuSkin and containers get menuContainer.
            tndSkin.ContextMenuStrip = menuSkin;
            tndSkin.Tag = skin;
            treeView1.Nodes[0].Nodes[0].Nodes.Add(tndSkin);
            treeView1.Nodes[0].Nodes[0].Expand();

            Container con = new Container();
            con.Name = "Container 1";
            tndSkin = new System.Windows.Forms.TreeNode("Container 1");
            tndSkin.Tag = con;
            tndSkin.ContextMenuStrip = menuContainer;
            treeView1.Nodes[0].Nodes[1].Nodes.Add(tndSkin);
            treeView1.Nodes[0].Nodes[1].Expand();

            // The root stays selected, so the grid and the preview open on the package settings
            // rather than on the new skin.
            treeView1.SelectedNode = treeView1.Nodes[0];
            treeView1.SelectedNode.Expand();
            propertyGrid1.SelectedObject = pkg;
            ShowItem(pkg);
        }

        /// <summary>
        /// Loads the Most Recently Used Files
        /// </summary>
        private void LoadMRU()
        {
            // Rebuilt from scratch after every save and open, so the submenu always matches the
            // stored list in order. A path under the startup folder is shown relative to it. Any
            // other path over 20 characters shows its first 10 characters, "..." and the file
            // name, so C:\Work\Skins\demo\pkg.xml (26 characters) becomes C:\Work\Sk...pkg.xml.
            this.mnuMRU.Visible = this.mnuMRUSeparator.Visible = Settings.Default.MRUFiles.Count > 0;
            mnuMRU.DropDownItems.Clear();
            foreach (string sFile in Settings.Default.MRUFiles)
            {
                string sDisplay = sFile;
                if (sFile.StartsWith(System.Windows.Forms.Application.StartupPath))
                    sDisplay = sFile.Substring(System.Windows.Forms.Application.StartupPath.Length + 1);
                else if (sFile.Length > 20)
                {
                    string[] szName = sFile.Split(Path.DirectorySeparatorChar);
                    sDisplay = sFile.Substring(0, 10) + "..." + szName[szName.GetUpperBound(0)];
                }
                System.Windows.Forms.ToolStripMenuItem item = new System.Windows.Forms.ToolStripMenuItem(sDisplay);
                // The full path goes into the tooltip as well as the tag, and recentFilesClick
                // opens whatever the tooltip holds.
                item.ToolTipText = sFile;
                item.Tag = sFile;
                item.Click += new EventHandler(recentFilesClick);
                mnuMRU.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// Any edit marks the package as changed and redraws the preview. For a skin or container
        /// the name may be what changed, so every child node's text is copied back from its tag's
        /// Name. That needs every child of both folders to carry a Skin or Container tag.
        /// </summary>
        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            dirty = true;
            // A package edit can alter the shared styles that every preview includes, but it
            // changes no node names, so only the preview is redrawn.
            if (propertyGrid1.SelectedObject is Package)
            {
                ShowItem(propertyGrid1.SelectedObject);
            }
            else
            {
                ShowItem(propertyGrid1.SelectedObject);
                System.Windows.Forms.TreeNode t;
                Skin s1;
                Container c;
                foreach (object t1 in treeView1.Nodes[0].Nodes[0].Nodes)
                {
                    t = (System.Windows.Forms.TreeNode)t1;
                    s1 = (Skin)t.Tag;
                    t.Text = s1.Name;
                }
                foreach (object t1 in treeView1.Nodes[0].Nodes[1].Nodes)
                {
                    t = (System.Windows.Forms.TreeNode)t1;
                    c = (Container)t.Tag;
                    t.Text = c.Name;
                }
            }


        }

        /// <summary>
        /// The toolbar button follows the same path as File &gt; Save.
        /// </summary>
        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            SavePackage();
        }

        private void SavePackage()
        {
            // Prompts only when no file name is known yet. The name is set by opening a file or by
            // Save As and is cleared by New Package, so later saves overwrite the same file
            // silently. Cancelling the dialog writes nothing and leaves dirty set.
            if (this.saveFileDialog1.FileName != "" || saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                StringBuilder sb = new StringBuilder();
                // The layout is a SkinCreator root holding the package XML, then each skin, then
                // each container, in tree order. LoadFile reads it back through a DataSet, so
                // element names must stay in step with the columns LoadSkins looks up.
                sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n");
                sb.Append("<SkinCreator>\n");
                Package pkg = (Package)treeView1.Nodes[0].Tag;
                sb.Append(pkg.ToXML());

                System.Windows.Forms.TreeNode t;
                foreach (object t1 in treeView1.Nodes[0].Nodes[0].Nodes)
                {
                    t = (System.Windows.Forms.TreeNode)t1;
                    sb.Append(((IOutputML)t.Tag).ToXML());
                }

                foreach (object t1 in treeView1.Nodes[0].Nodes[1].Nodes)
                {
                    t = (System.Windows.Forms.TreeNode)t1;
                    sb.Append(((IOutputML)t.Tag).ToXML());
                }
                sb.Append("</SkinCreator>\n");
                StreamWriter outf = new StreamWriter(saveFileDialog1.FileName);
                using (outf)
                {
                    outf.Write(sb.ToString());
                }
                // A file saved for the first time goes to the top of the recent list, and the menu
                // is rebuilt to show it.
                SaveFileToMRU(saveFileDialog1.FileName);
                LoadMRU();
                dirty = false;
            }
        }

        /// <summary>
        /// The path is added at the front only if it is not already listed. An existing entry keeps
        /// its place, and the list is never trimmed, so it grows by one for each new file saved or
        /// opened. The settings are saved at once, so the list survives a crash.
        /// </summary>
        public void SaveFileToMRU(string fileName)
        {

            if (!Settings.Default.MRUFiles.Contains(fileName))
            {
                Settings.Default.MRUFiles.Insert(0, fileName);
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// The toolbar button follows the same path as File &gt; Open.
        /// </summary>
        private void openToolStripButton_Click(object sender, EventArgs e)
        {
            OpenFile();
        }

        private void OpenFile()
        {
            // The filter is set again on each call because openFileDialog1 has no filter of its
            // own.
            openFileDialog1.Filter = "XML Files(*.xml)|*.xml";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                LoadFile(openFileDialog1.FileName, true);
            }
        }

        /// <summary>
        /// Unsaved changes get the same prompt as a new package. Both folder lists are cleared
        /// before reading, so a file that fails to parse leaves an empty tree. saveName is false
        /// when the file comes from the recent list, which is already in the list.
        /// </summary>
        private void LoadFile(string file, bool saveName)
        {
            // Yes saves before loading and No discards the changes. Cancel returns before the tree
            // is touched.
            if (dirty)
            {
                switch (MessageBox.Show("You have not saved the current changes.  Do you wish to save them now?"
                    , "Do you want to save changes?", MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Yes:
                        SavePackage();
                        break;
                    case DialogResult.Cancel:
                        return;
                }
            }
            treeView1.Nodes[0].Nodes[0].Nodes.Clear();
            treeView1.Nodes[0].Nodes[1].Nodes.Clear();
            DataSet ds = new DataSet();
            System.Xml.XmlReaderSettings readerSettings = new System.Xml.XmlReaderSettings();
            // DTDs are refused and no external resolver is set, so reading the file never pulls in
            // outside content.
            readerSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(file, readerSettings))
            {
                // The DataSet infers its tables from the element names. Nested elements become
                // child tables linked by generated columns such as Package_Id and Skin_Id, and
                // LoadSkins and LoadSectionStyle find rows through those columns.
                ds.ReadXml(reader);
            }
            LoadSkins(ds);
            // After loading, the first skin is selected, or the first container if there are no
            // skins. With neither, the selection and the views stay as they were.
            if (treeView1.Nodes[0].Nodes[0].Nodes.Count > 0)
            {
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0].Nodes[0];
                propertyGrid1.SelectedObject = treeView1.Nodes[0].Nodes[0].Nodes[0].Tag;
                ShowItem(treeView1.Nodes[0].Nodes[0].Nodes[0].Tag);
            }
            else if (treeView1.Nodes[0].Nodes[1].Nodes.Count > 0)
            {
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[1].Nodes[0];
                propertyGrid1.SelectedObject = treeView1.Nodes[0].Nodes[1].Nodes[0].Tag;
                ShowItem(treeView1.Nodes[0].Nodes[1].Nodes[0].Tag);

            }
            // Storing the path in the save dialog makes the next Save write back to the file just
            // opened without asking.
            this.saveFileDialog1.FileName = file;
            if (saveName)
                this.SaveFileToMRU(file);
            // Called even when saveName is false, so the menu matches the stored list after every
            // load.
            LoadMRU();
            dirty = false;

        }

        /// <summary>
        /// A null object clears the browser and both text panes. Any other object must implement
        /// IOutputML; the package's shared styles are built fresh on each call and handed to ToHTML
        /// with the startup path. Folder nodes carry no tag, so clicking one clears the views.
        /// </summary>
        public void ShowItem(object o)
        {
            if (o == null)
            {
                web.DocumentText = "";
                this.txtHTML.Text = "";
                this.txtXML.Text = "";
            }
            else
            {
                // Rebuilt on every preview, so a change to a package style shows at once in every
                // skin and container.
                string dnnStyles = GetDNNStyles();
                string html = ((IOutputML)o).ToHTML(Application.StartupPath, dnnStyles);
                web.DocumentText = html;
                this.txtHTML.Text = html;
                this.txtXML.Text = ((IOutputML)o).ToXML();
            }
        }

        /// <summary>
        /// Joins the package-level styles into one CSS string, each under its fixed class selector.
        /// The Head style is written three times, for .Head, .LabelEditTextClass and
        /// .LabelEditOverClass. The result heads the preview HTML and also opens skin.css in
        /// CreatePackage.
        /// </summary>
        private string GetDNNStyles()
        {
            StringBuilder sb = new StringBuilder();
            System.Windows.Forms.TreeNode t = treeView1.Nodes[0];
            Package pkg = (Package)t.Tag;
            sb.Append(pkg.Head.ToCss("", ".Head", false));
            sb.Append(pkg.Head.ToCss("", ".LabelEditTextClass", true));
            sb.Append(pkg.Head.ToCss("", ".LabelEditOverClass", true));
            sb.Append(pkg.Normal.ToCss("", ".Normal", true));
            sb.Append(pkg.NormalBold.ToCss("", ".NormalBold", true));
            sb.Append(pkg.NormalRed.ToCss("", ".NormalRed", true));
            sb.Append(pkg.NormalDisabled.ToCss("", ".NormalDisabled", true));
            sb.Append(pkg.NormalTextBox.ToCss("", ".NormalTextBox", true));
            sb.Append(pkg.SubHead.ToCss("", ".SubHead", false));
            sb.Append(pkg.SubSubHead.ToCss("", ".SubSubHead", false));
            sb.Append(pkg.StandardButton.ToCss("", ".StandardButton", false));
            sb.Append(pkg.SkinObject.ToCss("", ".SkinObject", true));
            return sb.ToString();

        }

        /// <summary>
        /// Rebuilds the package, skins and containers from a DataSet read by LoadFile. It runs in
        /// two passes for each list: first a node is made for each row, then each node's styles are
        /// read by its stored ID. When the file has no Package row, the root keeps the package it
        /// already had.
        /// </summary>
        public void LoadSkins(DataSet ds)
        {
            System.Data.DataTable dt;
            Package pkg;
            if (ds.Tables.Contains("Package") && ds.Tables["Package"].Rows.Count > 0)
            {
                dt = ds.Tables["Package"];
                pkg = new Package();
                // Name and the three Create flags are required on a Package row; a missing column
                // throws. SavePath is optional.
                pkg.Name = dt.Rows[0]["Name"].ToString();
                pkg.CreateASCX = bool.Parse(dt.Rows[0]["CreateASCX"].ToString());
                pkg.CreateHTML = bool.Parse(dt.Rows[0]["CreateHTML"].ToString());
                pkg.CreateThumbnails = bool.Parse(dt.Rows[0]["CreateThumbnails"].ToString());
                if (dt.Columns.Contains("SavePath"))
                    pkg.SavePath = dt.Rows[0]["SavePath"].ToString();
                // Package styles are found by Package_ID = 0, because only the first Package row
                // is read and the DataSet numbers it 0.
                pkg.Normal = LoadSectionStyle(ds, 0, "Normal", "Package_ID");
                pkg.NormalBold = LoadSectionStyle(ds, 0, "NormalBold", "Package_ID");
                pkg.NormalRed = LoadSectionStyle(ds, 0, "NormalRed", "Package_ID");
                pkg.NormalDisabled = LoadSectionStyle(ds, 0, "NormalDisabled", "Package_ID");
                pkg.NormalTextBox = LoadSectionStyle(ds, 0, "NormalTextBox", "Package_ID");
                pkg.Head = LoadSectionStyle(ds, 0, "Head", "Package_ID");
                pkg.SubHead = LoadSectionStyle(ds, 0, "SubHead", "Package_ID");
                pkg.SubSubHead = LoadSectionStyle(ds, 0, "SubSubHead", "Package_ID");
                pkg.SkinObject = LoadSectionStyle(ds, 0, "SkinObject", "Package_ID");
                pkg.StandardButton = LoadSectionStyle(ds, 0, "StandardButton", "Package_ID");
                treeView1.Nodes[0].Tag = pkg;
            }


            int intSkin_ID;
            Skin skn;
            string strSkinName;
            System.Windows.Forms.TreeNode tndSkin;
            // When the file has no Skin table an empty row collection stands in, so the loop does
            // not run instead of failing on a missing table.
            foreach (DataRow dr in ds.Tables.Contains("Skin") ? ds.Tables["Skin"].Rows : new DataTable().Rows)
            {
                // The generated Skin_Id is kept as SkinID, so the second pass can find this skin's
                // style rows and its Logo row.
                intSkin_ID = (int)dr["Skin_Id"];
                skn = new Skin();
                strSkinName = dr["Name"].ToString();
                tndSkin = new System.Windows.Forms.TreeNode(strSkinName);
                tndSkin.Tag = skn;
                tndSkin.ContextMenuStrip = this.menuSkin;
                treeView1.Nodes[0].Nodes[0].Nodes.Add(tndSkin);
                skn.Name = strSkinName;
                // Only Name and Skin_Id are required on a skin row. Each Show flag and the layout
                // are read only when their column exists, and otherwise the Skin defaults stand.
                if (ds.Tables["Skin"].Columns.Contains("LayoutType"))
                    skn.LayoutType = Skin.StringToLayout(dr["LayoutType"].ToString());
                if (ds.Tables["Skin"].Columns.Contains("ShowBreadcrumbs"))
                    skn.ShowBreadcrumbs = bool.Parse(dr["ShowBreadcrumbs"].ToString());
                if (ds.Tables["Skin"].Columns.Contains("ShowCopyright"))
                    skn.ShowCopyright = bool.Parse(dr["ShowCopyright"].ToString());
                if (ds.Tables["Skin"].Columns.Contains("ShowDate"))
                    skn.ShowDate = bool.Parse(dr["ShowDate"].ToString());
                if (ds.Tables["Skin"].Columns.Contains("ShowLogin"))
                    skn.ShowLogin = bool.Parse(dr["ShowLogin"].ToString());
                if (ds.Tables["Skin"].Columns.Contains("ShowPrivacy"))
                    skn.ShowPrivacy = bool.Parse(dr["ShowPrivacy"].ToString());
                if (ds.Tables["Skin"].Columns.Contains("ShowSearch"))
                    skn.ShowSearch = bool.Parse(dr["ShowSearch"].ToString());
                if (ds.Tables["Skin"].Columns.Contains("ShowTerms"))
                    skn.ShowTerms = bool.Parse(dr["ShowTerms"].ToString());
                skn.SkinID = intSkin_ID;
            }
            Skin s;
            System.Data.DataTable logoTable;
            int intContainerID;
            Container c, c1;
            foreach (object t in treeView1.Nodes[0].Nodes[0].Nodes)
            {
                tndSkin = (System.Windows.Forms.TreeNode)t;
                s = (Skin)tndSkin.Tag;
                // Skins and containers share style tables such as TitleStyle, so the field name
                // passed here, Skin_Id or Container_Id, decides whose rows are matched.
                s.PageStyle = LoadSectionStyle(ds, s.SkinID, "PageStyle", "Skin_Id");
                s.TitleStyle = LoadSectionStyle(ds, s.SkinID, "TitleStyle", "Skin_Id");
                s.MenuItemStyle = LoadSectionStyle(ds, s.SkinID, "MenuItemStyle", "Skin_Id");
                s.MenuSelectedItemStyle = LoadSectionStyle(ds, s.SkinID, "MenuSelItemStyle", "Skin_Id");
                s.MenuArrowStyle = LoadSectionStyle(ds, s.SkinID, "MenuArrowStyle", "Skin_Id");
                s.MenuContainerStyle = LoadSectionStyle(ds, s.SkinID, "MenuContainerStyle", "Skin_Id");
                s.MenuIconStyle = LoadSectionStyle(ds, s.SkinID, "MenuIconStyle", "Skin_Id");
                s.MenuRootArrowStyle = LoadSectionStyle(ds, s.SkinID, "MenuRootArrowStyle", "Skin_Id");
                s.MenuSubMenuStyle = LoadSectionStyle(ds, s.SkinID, "MenuSubMenuStyle", "Skin_Id");
                s.FooterStyle = LoadSectionStyle(ds, s.SkinID, "FooterStyle", "Skin_Id");
                // The logo style is looked up by Logo_Id using the skin's ID, and the Logo columns
                // below read the row at index SkinID. Both rely on the Logo rows lining up
                // one-to-one with the skins in file order.
                s.Logo.Style = LoadSectionStyle(ds, s.SkinID, "LogoStyle", "Logo_Id");
                logoTable = ds.Tables["Logo"];
                // Every logo field is optional by column, but the Logo table itself must exist
                // once any skin is loaded.
                if (ds.Tables["Logo"].Columns.Contains("Path"))
                    s.Logo.Path = logoTable.Rows[s.SkinID]["Path"].ToString();
                if (ds.Tables["Logo"].Columns.Contains("LogoPosition"))
                    s.Logo.LogoPosition = s.Logo.StringToLogoPosition(logoTable.Rows[s.SkinID]["LogoPosition"].ToString());
                if (ds.Tables["Logo"].Columns.Contains("Left"))
                    s.Logo.Left = int.Parse(logoTable.Rows[s.SkinID]["Left"].ToString());
                if (ds.Tables["Logo"].Columns.Contains("Type"))
                    s.Logo.LogoType = s.Logo.StringToLogoType(logoTable.Rows[s.SkinID]["Type"].ToString());
                if (ds.Tables["Logo"].Columns.Contains("Text"))
                    s.Logo.Text = logoTable.Rows[s.SkinID]["Text"].ToString();
                if (ds.Tables["Logo"].Columns.Contains("Top"))
                    s.Logo.Top = int.Parse(logoTable.Rows[s.SkinID]["Top"].ToString());

            }
            treeView1.Nodes[0].Nodes[0].Expand();


            // Containers follow the same two-pass pattern as skins. ShowHelp, ShowIcon and
            // ShowVisibility are required, and the other flags are read only when their column
            // exists.
            foreach (DataRow dr in ds.Tables.Contains("Container") ? ds.Tables["Container"].Rows : new DataTable().Rows)
            {
                intContainerID = (int)dr["Container_Id"];
                c = new Container();
                strSkinName = dr["Name"].ToString();
                tndSkin = new System.Windows.Forms.TreeNode(strSkinName);
                tndSkin.ContextMenuStrip = menuContainer;
                treeView1.Nodes[0].Nodes[1].Nodes.Add(tndSkin);
                c.Name = strSkinName;
                c.ShowHelp = bool.Parse(dr["ShowHelp"].ToString());
                c.ShowIcon = bool.Parse(dr["ShowIcon"].ToString());
                c.ShowVisibility = bool.Parse(dr["ShowVisibility"].ToString());
                if (ds.Tables["Container"].Columns.Contains("ShowHRTop"))
                    c.ShowHorizonalRuleTop = bool.Parse(dr["ShowHRTop"].ToString());
                if (ds.Tables["Container"].Columns.Contains("ShowHRBottom"))
                    c.ShowHorizonalRuleBottom = bool.Parse(dr["ShowHRBottom"].ToString());
                if (ds.Tables["Container"].Columns.Contains("ShowSyndicate"))
                    c.ShowSyndicate = bool.Parse(dr["ShowSyndicate"].ToString());
                if (ds.Tables["Container"].Columns.Contains("ShowPrint"))
                    c.ShowPrint = bool.Parse(dr["ShowPrint"].ToString());
                c.ID = intContainerID;
                // The tag is set only after all fields are read, and the second pass below reads
                // the container back from it to load its styles.
                tndSkin.Tag = c;
            }
            foreach (object t in treeView1.Nodes[0].Nodes[1].Nodes)
            {
                tndSkin = (System.Windows.Forms.TreeNode)t;
                c1 = (Container)tndSkin.Tag;
                c1.BodyStyle = LoadSectionStyle(ds, c1.ID, "BodyStyle", "Container_Id");
                c1.TitleStyle = LoadSectionStyle(ds, c1.ID, "TitleStyle", "Container_Id");
            }
            treeView1.Nodes[0].Nodes[1].Expand();
        }

        /// <summary>
        /// Builds a SectionStyle from the first row of table name whose field column equals ID, or
        /// returns an all-default style when no row matches. For example, name TitleStyle, field
        /// Skin_Id and ID 2 give the filter Skin_Id = '2'. The row's own TitleStyle_Id then links
        /// to its Gradient and Font_Names child rows. Each property is set only when its column
        /// exists and the value is not null, so older files with fewer columns still load.
        /// </summary>
        public SectionStyle LoadSectionStyle(DataSet ds, int ID, string name, string field)
        {
            DataView dv = new DataView(ds.Tables[name]);
            // The ID goes in as a quoted literal, and DataView converts it to the column's type
            // when it compares.
            dv.RowFilter = field + " = '" + ID.ToString() + "'";
            SectionStyle ss = new SectionStyle();
            if (dv.Count > 0)
            {
                DataRow dr = dv[0].Row;
                // This generated key, not ID, is what the Gradient and Font_Names child rows point
                // back to.
                int sectionID = int.Parse(dr[name + "_Id"].ToString());
                #region Load Settings
                if (ds.Tables[name].Columns.Contains("BorderColor") && !(dr["BorderColor"] is System.DBNull))
                    ss.BorderColor = ColorTranslator.FromHtml(dr["BorderColor"].ToString());
                if (ds.Tables[name].Columns.Contains("BackColor") && !(dr["BackColor"] is System.DBNull))
                    ss.BackColor = ColorTranslator.FromHtml(dr["BackColor"].ToString());
                if (ds.Tables[name].Columns.Contains("ForeColor") && !(dr["ForeColor"] is System.DBNull))
                    ss.ForeColor = ColorTranslator.FromHtml(dr["ForeColor"].ToString());
                if (ds.Tables[name].Columns.Contains("BorderStyle") && !(dr["BorderStyle"] is System.DBNull))
                    ss.BorderStyle = StringToBorderStyle(dr["BorderStyle"].ToString());
                if (ds.Tables[name].Columns.Contains("BorderWidth") && !(dr["BorderWidth"] is System.DBNull))
                    ss.BorderWidth = new System.Web.UI.WebControls.Unit(dr["BorderWidth"].ToString());
                if (ds.Tables[name].Columns.Contains("Image") && !(dr["Image"] is System.DBNull))
                    ss.Image = dr["Image"].ToString();
                if (ds.Tables[name].Columns.Contains("BackgroundType") && !(dr["BackgroundType"] is System.DBNull))
                    ss.BackgroundType = BackgroundTypeFromString(dr["BackgroundType"].ToString());
                if (ds.Tables[name].Columns.Contains("CssClass") && !(dr["CssClass"] is System.DBNull))
                    ss.CssClass = dr["CssClass"].ToString();
                if (ds.Tables[name].Columns.Contains("Width") && !(dr["Width"] is System.DBNull))
                    ss.Width = new Unit(dr["Width"].ToString());
                if (ds.Tables[name].Columns.Contains("Height") && !(dr["Height"] is System.DBNull))
                    ss.Height = new Unit(dr["Height"].ToString());
                if (ds.Tables[name].Columns.Contains("valign") && !(dr["valign"] is System.DBNull))
                    ss.VerticalAlign = ss.StringToVAlign(dr["valign"].ToString());
                if (ds.Tables[name].Columns.Contains("align") && !(dr["align"] is System.DBNull))
                    ss.HorizonalAlign = ss.StringToAlign(dr["align"].ToString());

                #region Gradient
                DataTable gradientSettings = ds.Tables["Gradient"];
                dv = new DataView(gradientSettings);
                dv.RowFilter = name + "_Id = '" + sectionID + "'";
                // These defaults apply only to fields the gradient row leaves out. With no
                // matching row, or with more than one, the style keeps the gradient SectionStyle
                // gave it.
                Color start = Color.MidnightBlue;
                Color end = Color.White;
                int width = 0;
                int height = 0;
                GradientMode mode = GradientMode.Horizontal;
                if (dv.Count == 1)
                {
                    if (gradientSettings.Columns.Contains("StartColor") && !(dv[0]["StartColor"] is System.DBNull))
                        start = ColorTranslator.FromHtml(dv[0]["StartColor"].ToString());
                    if (gradientSettings.Columns.Contains("EndColor") && !(dv[0]["EndColor"] is System.DBNull))
                        end = ColorTranslator.FromHtml(dv[0]["EndColor"].ToString());
                    if (gradientSettings.Columns.Contains("Mode") && !(dv[0]["Mode"] is System.DBNull))
                        mode = ss.Gradient.StringToGradientMode(dv[0]["Mode"].ToString());
                    if (gradientSettings.Columns.Contains("ImageHeight") && !(dv[0]["ImageHeight"] is System.DBNull))
                        height = int.Parse(dv[0]["ImageHeight"].ToString());
                    if (gradientSettings.Columns.Contains("ImageWidth") && !(dv[0]["ImageWidth"] is System.DBNull))
                        width = int.Parse(dv[0]["ImageWidth"].ToString());
                    // The constructor takes height before width, which is the order the two values
                    // were read into.
                    ss.Gradient = new Gradient(start, end, mode, height, width);
                }
                #endregion
                #region Font
                if (ds.Tables[name].Columns.Contains("Font_Size") && !(dr["Font_Size"] is System.DBNull))
                    ss.Font.Size = new FontUnit(dr["Font_Size"].ToString());
                if (ds.Tables[name].Columns.Contains("Font_Bold") && !(dr["Font_Bold"] is System.DBNull))
                    ss.Font.Bold = bool.Parse(dr["Font_Bold"].ToString());
                if (ds.Tables[name].Columns.Contains("Font_Italic") && !(dr["Font_Italic"] is System.DBNull))
                    ss.Font.Italic = bool.Parse(dr["Font_Italic"].ToString());
                if (ds.Tables[name].Columns.Contains("Font_Strikeout") && !(dr["Font_Strikeout"] is System.DBNull))
                    ss.Font.Strikeout = bool.Parse(dr["Font_Strikeout"].ToString());
                if (ds.Tables[name].Columns.Contains("Font_Underline") && !(dr["Font_Underline"] is System.DBNull))
                    ss.Font.Underline = bool.Parse(dr["Font_Underline"].ToString());
                if (ds.Tables[name].Columns.Contains("Font_Overline") && !(dr["Font_Overline"] is System.DBNull))
                    ss.Font.Overline = bool.Parse(dr["Font_Overline"].ToString());
                // The font name lives in a separate child table linked by the section's key. It is
                // used only when exactly one row matches.
                if (ds.Tables["Font_Names"].Columns.Contains(name + "_Id"))
                {
                    dv = new DataView(ds.Tables["Font_Names"]);
                    dv.RowFilter = name + "_Id = '" + sectionID + "'";
                    if (dv.Count == 1)
                    {
                        ss.Font.Name = dv[0]["name"].ToString();
                    }
                }
                #endregion
                #endregion
            }
            return (ss);
        }

        /// <summary>
        /// Matching is exact and case-sensitive. Any other text, including an empty string, falls
        /// back to Color.
        /// </summary>
        private BackgroundType BackgroundTypeFromString(string type)
        {
            switch (type)
            {
                case ("Color"):
                    return BackgroundType.Color;
                case ("Gradient"):
                    return BackgroundType.Gradient;
                case ("Image"):
                    return BackgroundType.Image;
                case ("Transparent"):
                    return BackgroundType.Transparent;
            }
            return BackgroundType.Color;
        }

        /// <summary>
        /// Matching is exact and case-sensitive. Any text not listed, such as "solid", gives
        /// NotSet.
        /// </summary>
        System.Web.UI.WebControls.BorderStyle StringToBorderStyle(string p)
        {
            switch (p)
            {
                case ("Dashed"):
                    return System.Web.UI.WebControls.BorderStyle.Dashed;
                case ("Dotted"):
                    return System.Web.UI.WebControls.BorderStyle.Dotted;
                case ("Double"):
                    return System.Web.UI.WebControls.BorderStyle.Double;
                case ("Groove"):
                    return System.Web.UI.WebControls.BorderStyle.Groove;
                case ("Inset"):
                    return System.Web.UI.WebControls.BorderStyle.Inset;
                case ("None"):
                    return System.Web.UI.WebControls.BorderStyle.None;
                case ("Outset"):
                    return System.Web.UI.WebControls.BorderStyle.Outset;
                case ("Ridge"):
                    return System.Web.UI.WebControls.BorderStyle.Ridge;
                case ("Solid"):
                    return System.Web.UI.WebControls.BorderStyle.Solid;
            }
            return System.Web.UI.WebControls.BorderStyle.NotSet;
        }

        /// <summary>
        /// Clicking a node both selects it and previews it, so the context menus that act on
        /// SelectedNode work on the node that was right-clicked.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            propertyGrid1.SelectedObject = e.Node.Tag;
            treeView1.SelectedNode = e.Node;
            ShowItem(e.Node.Tag);
        }

        private void deleteSkinToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Acts on whichever node is selected, which treeView1_NodeMouseClick sets on the
            // right-click that opened this menu.
            System.Windows.Forms.TreeNode t = treeView1.SelectedNode;
            treeView1.Nodes[0].Nodes[0].Nodes.Remove(t);
            ShowItem(null);
        }

        /// <summary>
        /// Both the root context menu and the skin context menu create the same kind of new skin.
        /// </summary>
        private void newSkinToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            CreateSkin();
        }

        private void CreateSkin()
        {
            Skin skin = new Skin();
            // The name comes from the current count plus one, so two skins give "Skin 3". After a
            // deletion a name can repeat, and CreatePackage writes files by skin name, so a later
            // skin with the same name overwrites the earlier one's files.
            int i = treeView1.Nodes[0].Nodes[0].Nodes.Count + 1;
            string name = "Skin " + i.ToString();
            skin.Name = name;
            System.Windows.Forms.TreeNode t = new System.Windows.Forms.TreeNode(name);
            t.ContextMenuStrip = menuSkin;
            t.Tag = skin;
            treeView1.Nodes[0].Nodes[0].Nodes.Add(t);
            // The new node is always the last child, since Add appends it.
            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0].Nodes[treeView1.Nodes[0].Nodes[0].Nodes.Count - 1];
            ShowItem(skin);
        }

        private void newSkinToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CreateSkin();
        }

        private void CreateContainer()
        {
            Container cnt = new Container();
            // Named like CreateSkin, from the current container count plus one.
            int i = treeView1.Nodes[0].Nodes[1].Nodes.Count + 1;
            string name = "Container " + i.ToString();
            cnt.Name = name;
            System.Windows.Forms.TreeNode t = new System.Windows.Forms.TreeNode(name);
            t.ContextMenuStrip = menuContainer;
            treeView1.Nodes[0].Nodes[1].Nodes.Add(t);
            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[1].Nodes[treeView1.Nodes[0].Nodes[1].Nodes.Count - 1];
            // ShowItem is passed the container itself, so the preview works even though the tag is
            // only set on the next line.
            ShowItem(cnt);
            t.Tag = cnt;
        }

        private void newContainerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CreateContainer();
        }

        /// <summary>
        /// Does nothing unless the selected node holds a Skin. The copy gets every setting from
        /// Copy and then the fixed name "New Skin", so a second copy has the same name.
        /// </summary>
        private void copyIntoNewSkinToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (treeView1.SelectedNode.Tag != null && treeView1.SelectedNode.Tag is Skin)
            {
                Skin orig = (Skin)treeView1.SelectedNode.Tag;
                Skin s = new Skin();
                string name = "New Skin";
                s.Copy(orig);
                s.Name = name;

                System.Windows.Forms.TreeNode t = new System.Windows.Forms.TreeNode(name);
                t.ContextMenuStrip = menuSkin;
                t.Tag = s;
                treeView1.Nodes[0].Nodes[0].Nodes.Add(t);
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0].Nodes[treeView1.Nodes[0].Nodes[0].Nodes.Count - 1];
                propertyGrid1.SelectedObject = s;
                ShowItem(s);
            }
        }

        private void openToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OpenFile();
        }

        private void newContainerToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            CreateContainer();
        }

        /// <summary>
        /// The container version of the skin copy. It needs a Container on the selected node and
        /// names the copy "New Container".
        /// </summary>
        private void copyContainerIntoNewToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (treeView1.SelectedNode.Tag != null && treeView1.SelectedNode.Tag is Container)
            {
                Container orig = (Container)treeView1.SelectedNode.Tag;
                Container s = new Container();
                string name = "New Container";
                s.Copy(orig);
                s.Name = name;

                System.Windows.Forms.TreeNode t = new System.Windows.Forms.TreeNode(name);
                t.ContextMenuStrip = menuContainer;
                t.Tag = s;
                treeView1.Nodes[0].Nodes[1].Nodes.Add(t);
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[1].Nodes[treeView1.Nodes[0].Nodes[1].Nodes.Count - 1];
                propertyGrid1.SelectedObject = s;
                ShowItem(s);
            }
        }

        /// <summary>
        /// Clears the three views directly, which is the same result as ShowItem(null).
        /// </summary>
        private void deleteContainerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TreeNode t = treeView1.SelectedNode;
            treeView1.Nodes[0].Nodes[1].Nodes.Remove(t);
            web.DocumentText = "";
            this.txtXML.Text = "";
            this.txtHTML.Text = "";
        }

        private void createPackageToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CreatePackage();
        }

        /// <summary>
        /// Writes every skin and container into temporary Skins and Containers folders next to the
        /// package's save path, zips them, and leaves a single zip at that path. Thumbnails, .ascx
        /// files and skin .htm files are written only when the package flags ask for them. The
        /// stylesheets are written last, because the loops append each item's CSS as they go.
        /// </summary>
        private void CreatePackage()
        {

            StringBuilder sbSkin = new StringBuilder();
            StringBuilder sbContainer = new StringBuilder();
            // skin.css opens with the package-level styles, so every skin page gets them ahead of
            // its own rules.
            sbSkin.Append(GetDNNStyles());
            System.IO.DirectoryInfo di = null;
            Package pkg = (Package)treeView1.Nodes[0].Tag;
            if (pkg.SavePath == "")
            {
                if (saveFileDialog2.ShowDialog() == DialogResult.OK)
                {
                    pkg.SavePath = saveFileDialog2.FileName;
                    // SavePath is stored in the package and read back by LoadSkins, so choosing it
                    // counts as an unsaved change.
                    dirty = true;
                }
                else
                {
                    return;
                }
            }
            System.IO.FileInfo fi = new System.IO.FileInfo(pkg.SavePath);

            if (fi.Exists)
            {
                // Any older zip at the save path is deleted first, before the new one is built in
                // the same folder.
                fi.Delete();
            }
            di = fi.Directory;

            try
            {
                // CreateSubdirectory does not fail when the folder already exists. The catch
                // covers a folder that cannot be created.
                di.CreateSubdirectory("Skins");
                di.CreateSubdirectory("Containers");
            }
            catch
            {
                MessageBox.Show("Could not clear Package directory.  Please close all files in the directory and try again.", "Could not Delete or Create Directory");
                return;
            }
            string containerPath;
            // A trailing separator is added so file names can be appended with plain string
            // concatenation.
            string skinPath = Path.Combine(di.FullName, "Skins") + Path.DirectorySeparatorChar;
            System.Windows.Forms.TreeNode t;
            Skin s;
            foreach (object t1 in treeView1.Nodes[0].Nodes[0].Nodes)
            {
                t = (System.Windows.Forms.TreeNode)t1;
                s = (Skin)t.Tag;
                // Each skin's CSS is given the skins folder path, and the result is appended to
                // the shared stylesheet.
                sbSkin.Append(s.ToCss(skinPath));

                if (pkg.CreateThumbnails)
                {
                    // The item is rendered in the browser and pending window messages are
                    // processed, so the page has a chance to paint before its pixels are copied.
                    ShowItem(s);
                    Application.DoEvents();
                    CreateThumbnail(skinPath + s.Name + ".jpg", Settings.Default.ThumbHeight, Settings.Default.ThumbWidth);
                }

                if (pkg.CreateASCX)
                {
                    StreamWriter outf = new StreamWriter(skinPath + s.Name + ".ascx");
                    using (outf)
                    {
                        outf.Write(s.ToAscx());
                    }
                }
                // The skin as a plain HTML page, beside its control.
                if (pkg.CreateHTML)
                    System.IO.File.WriteAllText(skinPath + s.Name + ".htm", s.ToHTML());

            }

            // Containers go through the same steps as skins, but no HTML page is written for them.
            containerPath = Path.Combine(di.FullName, "Containers") + Path.DirectorySeparatorChar;
            Container c;
            foreach (object t1 in treeView1.Nodes[0].Nodes[1].Nodes)
            {
                t = (System.Windows.Forms.TreeNode)t1;
                c = (Container)t.Tag;
                sbContainer.Append(c.ToCss(containerPath));
                if (pkg.CreateThumbnails)
                {
                    ShowItem(c);
                    Application.DoEvents();
                    CreateThumbnail(containerPath + c.Name + ".jpg", Settings.Default.ThumbHeight, Settings.Default.ThumbWidth);
                }
                if (pkg.CreateASCX)
                {
                    StreamWriter outf = new StreamWriter(containerPath + c.Name + ".ascx");
                    using (outf)
                    {
                        outf.Write(c.ToAscx());
                    }
                }
            }


            StreamWriter outf1 = new StreamWriter(skinPath + "skin.css");
            using (outf1)
            {
                outf1.Write(sbSkin.ToString());
            }
            StreamWriter outf2 = new StreamWriter(containerPath + "container.css");
            using (outf2)
            {
                outf2.Write(sbContainer.ToString());
            }

            // Each folder is zipped on its own, without subfolders, into a zip inside the package
            // folder. The final zip at the save path is then built from that folder with a file
            // filter that takes in only skins.zip and containers.zip, so the package holds two
            // inner zips.
            FastZip fz = new FastZip();
            fz.CreateZip(Path.Combine(di.FullName, "skins.zip"), skinPath, false, "");
            fz.CreateZip(Path.Combine(di.FullName, "containers.zip"), containerPath, false, "");
            fz.CreateZip(fi.FullName, di.FullName, false, "skins.zip;containers.zip");
            // The inner zips exist only to be packed into the final one, so they are removed once
            // it is written.
            System.IO.File.Delete(Path.Combine(di.FullName, "skins.zip"));
            System.IO.File.Delete(Path.Combine(di.FullName, "containers.zip"));
            // Both work folders are removed recursively, under the names they were created with.
            // Only the zip at the save path is left behind.
            System.IO.Directory.Delete(skinPath, true);
            System.IO.Directory.Delete(containerPath, true);
            MessageBox.Show("Created Skin Package!");

        }

        private void saveToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SavePackage();
        }

        /// <summary>
        /// The dialog sets a new file name, and SavePackage then finds it non-empty and writes
        /// without asking again. Cancelling keeps the old name and saves nothing.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                SavePackage();
        }

        /// <summary>
        /// The full path comes from the tooltip set in LoadMRU. false is passed because the file is
        /// already in the recent list.
        /// </summary>
        private void recentFilesClick(object sender, EventArgs e)
        {
            ToolStripMenuItem t = (ToolStripMenuItem)sender;
            LoadFile(t.ToolTipText, false);
        }

        /// <summary>
        /// Follows the same Yes, No and Cancel rules as LoadFile. The save file name is cleared, so
        /// the next Save asks for a path.
        /// </summary>
        private void packageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dirty)
            {
                switch (MessageBox.Show("You have not saved the current changes.  Do you wish to save them now?"
                    , "Do you want to save changes?", MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Yes:
                        SavePackage();
                        break;
                    case DialogResult.Cancel:
                        return;
                }
            }
            LoadNewPackage();
            this.saveFileDialog1.FileName = "";
            dirty = false;
            // LoadNewPackage has just previewed the package, and this call clears the views again,
            // while the grid keeps showing the new package.
            ShowItem(null);
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes saves and then lets the form close, No closes without saving, and Cancel keeps
            // the form open through e.Cancel.
            if (dirty)
            {
                switch (MessageBox.Show("You have not saved the current changes.  Do you wish to save them now?"
                    , "Do you want to save changes?", MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Yes:
                        SavePackage();
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Finished Saving Image");
        }

        /// <summary>
        /// Copies a block of pixels between two GDI device contexts, and CreateThumbnail calls it
        /// to copy the browser's area into a bitmap.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest,
            int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        /// <summary>
        /// Passed to GetThumbnailImage, which calls it to ask whether to abort. Returning false
        /// lets the thumbnail always finish.
        /// </summary>
        public bool ThumbnailCallback()
        {
            return false;
        }
        /// <summary>
        /// The browser's client area is copied into a bitmap of the same size through GDI device
        /// contexts, then scaled to a width by height thumbnail and saved as JPEG.
        /// </summary>
        public void CreateThumbnail(string path, int height, int width)
        {
            // The copy reads what is painted in the browser control's area on screen, which is why
            // CreatePackage renders and processes messages first. With the designer's browser
            // size, a 496 by 453 capture is scaled to the width and height in settings, with no
            // regard to aspect ratio.
            System.Drawing.Graphics formGraphics = web.CreateGraphics();

            System.Drawing.Image myImage = new Bitmap(
                    web.ClientRectangle.Width,
                    web.ClientRectangle.Height,
                    formGraphics);
            Graphics memoryGraphics = Graphics.FromImage(myImage);

            IntPtr dc1 = formGraphics.GetHdc();
            IntPtr dc2 = memoryGraphics.GetHdc();

            BitBlt(dc2, 0, 0, web.ClientRectangle.Width, web.ClientRectangle.Height, dc1, 0, 0, 13369376);

            // Both device contexts are released before GetThumbnailImage and Save use the Graphics
            // and bitmap objects again.
            formGraphics.ReleaseHdc(dc1);
            memoryGraphics.ReleaseHdc(dc2);

            System.Drawing.Image.GetThumbnailImageAbort myCallback = new System.Drawing.Image.GetThumbnailImageAbort(ThumbnailCallback);
            // The full-size capture is kept under a second name so it can still be disposed after
            // myImage is pointed at the thumbnail.
            System.Drawing.Image capture = myImage;
            myImage = myImage.GetThumbnailImage(width, height, myCallback, IntPtr.Zero);
            myImage.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);
            myImage.Dispose();
            capture.Dispose();
            memoryGraphics.Dispose();
            formGraphics.Dispose();

        }

        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// PowerEditor runs as a modal dialog. On OK the selected node is previewed again, because
        /// the editor may have changed styles that show in it.
        /// </summary>
        private void powerEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PowerEditor pe = new PowerEditor();
            DialogResult dr = pe.ShowDialog(this);
            if (dr == DialogResult.OK)
            {
                ShowItem(treeView1.SelectedNode.Tag);
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opened modeless, so the main form stays usable while it is shown.
            About a = new About();
            a.Show();
        }

    }
}
