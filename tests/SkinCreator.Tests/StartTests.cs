/*
 * Tests that a newly shown Form1 builds a package tree with a Skins folder and a Containers
 * folder. It also checks that selecting the package, a skin or a container puts that object in the
 * grid and fills the HTML and XML views. Each test opens its own form through Ui.Start and
 * disposes it at the end.
 */
using System.Windows.Forms;
using Xunit;

namespace SkinCreator.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensNewPackageAndSelectingSkinFillsTheViews()
        {
            using (Form1 form = Ui.Start())
            {
                TreeNode root = Ui.Root(form);
                Assert.Equal("Package", root.Text);
                Assert.Equal(new[] { "Skins", "Containers" }, new[] { root.Nodes[0].Text, root.Nodes[1].Text });
                Assert.Equal("Fixed Width", root.Nodes[0].Nodes[0].Text);
                Assert.Equal("Container 1", root.Nodes[1].Nodes[0].Text);

                Ui.Select(form, root.Nodes[0].Nodes[0]);
                // Assert.Same checks that the grid holds the node's own tagged object by
                // reference.
                Assert.Same(root.Nodes[0].Nodes[0].Tag, Ui.Grid(form));
                Assert.Contains("<HTML>", Ui.Html(form));
                Assert.StartsWith("\t<Skin Name=\"Fixed Width\">", Ui.Xml(form));
            }
        }

        [Fact]
        public void SelectingPackageOrContainerShowsIt()
        {
            using (Form1 form = Ui.Start())
            {
                TreeNode root = Ui.Root(form);
                Ui.Select(form, root.Nodes[1].Nodes[0]);
                Assert.IsType<Container>(Ui.Grid(form));
                Assert.Contains("images/action.gif", Ui.Html(form));
                Assert.StartsWith("\t<Container Name=\"Container 1\">", Ui.Xml(form));

                Ui.Select(form, root);
                Assert.IsType<Package>(Ui.Grid(form));
                Assert.Contains("class=StandardButton", Ui.Html(form));
                Assert.StartsWith("\t<Package>\n\t\t<Name>Package</Name>", Ui.Xml(form));
            }
        }
    }
}
