/*
 * Shows a fixed About dialog naming the program with the running assembly's version; OK, which is
 * also the accept button, closes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace SkinCreator
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            this.lblName.Text = "Basic Skin Creator\nVersion " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
