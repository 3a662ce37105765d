using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace SkinCreator
{
    /// <summary>
    /// Shows every SectionStyle of the owner's package in one grid, so a value set once is set on
    /// all of them.
    /// </summary>
    public partial class PowerEditor : Form
    {
        public PowerEditor()
        {
            InitializeComponent();
        }

        private void PowerEditor_Load(object sender, EventArgs e)
        {
            TreeView tree = ((Form1)this.Owner).treeView1;
            List<object> styles = new List<object>();
            AddStyles(styles, tree.Nodes[0].Tag);
            foreach (TreeNode folder in tree.Nodes[0].Nodes)
            {
                foreach (TreeNode node in folder.Nodes)
                {
                    AddStyles(styles, node.Tag);
                    if (node.Tag is Skin)
                        styles.Add(((Skin)node.Tag).Logo.Style);
                }
            }
            propertyGrid1.SelectedObjects = styles.ToArray();
        }

        /// <summary>
        /// Adds the value of each SectionStyle property of the item.
        /// </summary>
        private void AddStyles(List<object> styles, object item)
        {
            foreach (PropertyInfo p in item.GetType().GetProperties())
            {
                if (p.PropertyType == typeof(SectionStyle))
                    styles.Add(p.GetValue(item, null));
            }
        }
    }
}
