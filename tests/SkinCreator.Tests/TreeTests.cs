/*
 * Tests Form1's tree commands through its menu items: adding, copying and deleting skins and
 * containers. Each test starts a fresh form, clicks items by field name through Ui.Click, and
 * checks the node texts, the selected node and the XML view. Texts flattens a node collection into
 * its texts so that whole lists can be compared at once.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SkinCreator.Tests
{
    public class TreeTests
    {
        [Fact]
        public void NewSkinFromEachMenuAddsAndSelectsANode()
        {
            using (Form1 form = Ui.Start())
            {
                TreeNodeCollection skins = Ui.Root(form).Nodes[0].Nodes;
                // Three different menu items each add one skin after the starting Fixed Width. The
                // numbering runs on to Skin 4, and the last added node becomes the selected one.
                Ui.Click(form, "newSkinToolStripMenuItem1");
                Ui.Click(form, "newSkinToolStripMenuItem");
                Ui.Click(form, "skinToolStripMenuItem");
                Assert.Equal(new[] { "Fixed Width", "Skin 2", "Skin 3", "Skin 4" }, Texts(skins));
                Assert.Same(skins[3], form.treeView1.SelectedNode);
                Assert.StartsWith("\t<Skin Name=\"Skin 4\">", Ui.Xml(form));
            }
        }

        [Fact]
        public void NewContainerFromEachMenuAddsAndSelectsANode()
        {
            using (Form1 form = Ui.Start())
            {
                TreeNodeCollection containers = Ui.Root(form).Nodes[1].Nodes;
                Ui.Click(form, "newContainerToolStripMenuItem");
                Ui.Click(form, "newContainerToolStripMenuItem1");
                Ui.Click(form, "containerToolStripMenuItem");
                Assert.Equal(new[] { "Container 1", "Container 2", "Container 3", "Container 4" }, Texts(containers));
                Assert.Same(containers[3], form.treeView1.SelectedNode);
                Assert.IsType<Container>(containers[3].Tag);
                Assert.StartsWith("\t<Container Name=\"Container 4\">", Ui.Xml(form));
            }
        }

        [Fact]
        public void CopiesMatchTheirOriginals()
        {
            using (Form1 form = Ui.Start())
            {
                TreeNode skinNode = Ui.Root(form).Nodes[0].Nodes[0];
                Skin skin = (Skin)skinNode.Tag;
                // Sets a layout, a nested style colour and a gradient before copying, so the XML
                // comparison covers those values too. The copy must match the original with only
                // its name replaced.
                skin.LayoutType = LayoutType.VerticalMenuTwoPane;
                skin.MenuArrowStyle.ForeColor = Color.Red;
                skin.TitleStyle.Gradient = new Gradient(Color.Red, Color.Blue, GradientMode.Vertical, 40, 8);
                Ui.Select(form, skinNode);
                string original = Ui.Xml(form);
                Ui.Click(form, "copyIntoNewSkinToolStripMenuItem");
                Assert.Equal("New Skin", form.treeView1.SelectedNode.Text);
                Assert.Equal(original.Replace("Fixed Width", "New Skin"), Ui.Xml(form));

                TreeNode containerNode = Ui.Root(form).Nodes[1].Nodes[0];
                Container container = (Container)containerNode.Tag;
                // The same check for containers, with two show flags turned off first.
                container.ShowPrint = false;
                container.ShowHorizonalRuleTop = false;
                Ui.Select(form, containerNode);
                original = Ui.Xml(form);
                Ui.Click(form, "copyContainerIntoNewToolStripMenuItem");
                Assert.Equal("New Container", form.treeView1.SelectedNode.Text);
                Assert.Equal(original.Replace("Container 1", "New Container"), Ui.Xml(form));
            }
        }

        [Fact]
        public void DeleteRemovesTheSelectedNode()
        {
            using (Form1 form = Ui.Start())
            {
                Ui.Click(form, "newSkinToolStripMenuItem");
                Ui.Select(form, Ui.Root(form).Nodes[0].Nodes[0]);
                Ui.Click(form, "deleteSkinToolStripMenuItem");
                Assert.Equal(new[] { "Skin 2" }, Texts(Ui.Root(form).Nodes[0].Nodes));
                // Once the selected skin is deleted, the XML view is emptied.
                Assert.Equal("", Ui.Xml(form));

                Ui.Select(form, Ui.Root(form).Nodes[1].Nodes[0]);
                Ui.Click(form, "deleteContainerToolStripMenuItem");
                // Deleting the only container empties its folder but keeps the folder itself, so
                // the root still has two children.
                Assert.Empty(Ui.Root(form).Nodes[1].Nodes);
                Assert.Equal(2, Ui.Root(form).Nodes.Count);
            }
        }

        /// <summary>
        /// Copies the node texts in order into an array, so Assert.Equal compares contents element
        /// by element; an empty collection gives an empty array.
        /// </summary>
        private static string[] Texts(TreeNodeCollection nodes)
        {
            string[] texts = new string[nodes.Count];
            for (int i = 0; i < nodes.Count; i++)
                texts[i] = nodes[i].Text;
            return texts;
        }
    }
}
