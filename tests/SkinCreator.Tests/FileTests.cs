/*
 * Covers saving and opening project files and the recent-files menu. Tests write to paths from
 * Temp.File and read the saved XML back from disk to see what was written.
 * Settings.Default.MRUFiles is application-wide state, so a path saved by one form appears in the
 * recent-files menu of the next form started in the same test. Several tests confirm that New
 * Package and opening another file prompt when there are unsaved edits, that Cancel leaves the
 * tree as it was, and that No discards the edits.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SkinCreator.Properties;
using Xunit;

namespace SkinCreator.Tests
{
    public class FileTests
    {
        [Fact]
        public void SaveWritesTheProjectAndAddsItToRecentFiles()
        {
            string file = Temp.File("saved.xml");
            using (Form1 form = Ui.Start())
            {
                // Save As must write the file chosen in the dialog and place its path at index 0
                // of the recent files.
                Ui.ChooseFile(file, "Save", () => Ui.Click(form, "saveAsToolStripMenuItem"));
                Assert.Contains("<Skin Name=\"Fixed Width\">", File.ReadAllText(file));
                Assert.Equal(file, Settings.Default.MRUFiles[0]);

                ((Skin)Ui.Root(form).Nodes[0].Nodes[0].Tag).Name = "Renamed";
                // Once the package has a path, both the Save menu item and the toolbar save button
                // write to it again with no file choice; each rename must show up in the file.
                Ui.Click(form, "saveToolStripMenuItem");
                Assert.Contains("<Skin Name=\"Renamed\">", File.ReadAllText(file));
                ((Skin)Ui.Root(form).Nodes[0].Nodes[0].Tag).Name = "By Button";
                Ui.Click(form, "saveToolStripButton");
                Assert.Contains("<Skin Name=\"By Button\">", File.ReadAllText(file));
            }
        }

        [Fact]
        public void OpenBringsBackTheSavedProject()
        {
            string file = Temp.File("project.xml");
            string saved;
            using (Form1 form = Ui.Start())
            {
                Package pkg = (Package)Ui.Root(form).Tag;
                // The names and paths contain &, < and >, so the save must escape them in the XML
                // and the open must restore them.
                pkg.Name = "Round & Trip";
                pkg.SavePath = "/tmp/R&D/site.zip";
                pkg.StandardButton.ForeColor = Color.FromArgb(255, 128, 0);
                Ui.Click(form, "newSkinToolStripMenuItem");
                Skin skin = (Skin)Ui.Root(form).Nodes[0].Nodes[1].Tag;
                skin.Name = "Skin <2> & Co";
                skin.Logo.Text = "Tom & Jerry";
                skin.Logo.Path = "/tmp/R&D/logo.png";
                skin.PageStyle.Image = "/tmp/R&D/tile.png";
                skin.PageStyle.Font.Names = new[] { "R&D Sans" };
                skin.LayoutType = LayoutType.VerticalMenuTwoPane;
                skin.ShowDate = false;
                skin.Logo.LogoType = LogoType.DNN;
                skin.TitleStyle.BackgroundType = BackgroundType.Gradient;
                skin.TitleStyle.Gradient = new Gradient(Color.Red, Color.White, GradientMode.Vertical, 40, 8);
                Container container = (Container)Ui.Root(form).Nodes[1].Nodes[0].Tag;
                container.Name = "Box & Co";
                container.ShowPrint = false;
                // The save dialog's FileName is set beforehand so that Save writes to the test's
                // path.
                Ui.Get<SaveFileDialog>(form, "saveFileDialog1").FileName = file;
                Ui.Click(form, "saveToolStripMenuItem");
                saved = File.ReadAllText(file);
            }
            using (Form1 form = Ui.Start())
            {
                Ui.ChooseFile(file, "Open", () => Ui.Click(form, "openToolStripMenuItem"));
                // The reopened tree must list both skins in their saved order, with names exactly
                // as typed.
                Assert.Equal(new[] { "Fixed Width", "Skin <2> & Co" }, Ui.Root(form).Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The color comes back as #FF8000, the HTML form of 255, 128, 0.
                Assert.Equal("#FF8000", ColorTranslator.ToHtml(((Package)Ui.Root(form).Tag).StandardButton.ForeColor));
                // Deleting the file first means the toolbar save must write a fresh copy, and that
                // copy must match the first save.
                File.Delete(file);
                Ui.Click(form, "saveToolStripButton");
                // Styles write their values in the order they were set, so only the lines are
                // compared.
                Assert.Equal(saved.Split('\n').OrderBy(l => l), File.ReadAllText(file).Split('\n').OrderBy(l => l));
            }
        }

        [Fact]
        public void RecentFilesListShortensLongPathsAndOpensThem()
        {
            string file = Temp.File("recent.xml");
            using (Form1 form = Ui.Start())
            {
                Ui.Get<SaveFileDialog>(form, "saveFileDialog1").FileName = file;
                Ui.Click(form, "newContainerToolStripMenuItem");
                Ui.Click(form, "saveToolStripMenuItem");
            }
            using (Form1 form = Ui.Start())
            {
                ToolStripMenuItem recent = Ui.Get<ToolStripMenuItem>(form, "mnuMRU");
                // ToolTipText carries the full path, so the entry can be found however its text is
                // shortened.
                ToolStripItem item = recent.DropDownItems.Cast<ToolStripItem>().First(i => i.ToolTipText == file);
                // The text keeps the first ten characters, three dots and the file name; for
                // example, C:\Temp\abc\recent.xml would show as C:\Temp\ab...recent.xml.
                Assert.Equal(file.Substring(0, 10) + "...recent.xml", item.Text);
                item.PerformClick();
                // Clicking the entry opens the saved project, which had a second container, and
                // selects the first skin node.
                Assert.Equal(2, Ui.Root(form).Nodes[1].Nodes.Count);
                Assert.Same(Ui.Root(form).Nodes[0].Nodes[0], form.treeView1.SelectedNode);
            }
        }

        [Fact]
        public void NewPackageAsksFirstWhenThereAreUnsavedChanges()
        {
            string first = Temp.File("first.xml");
            string second = Temp.File("second.xml");
            using (Form1 form = Ui.Start())
            {
                // The first file is saved with two skins, so it can be told apart from the second
                // file later by counting <Skin elements.
                Ui.Get<SaveFileDialog>(form, "saveFileDialog1").FileName = first;
                Ui.Click(form, "newSkinToolStripMenuItem");
                Ui.Click(form, "saveToolStripMenuItem");
                Ui.Edited(form);
                Assert.Equal("You have not saved the current changes.  Do you wish to save them now?",
                    Ui.Answer("Cancel", () => Ui.Click(form, "packageToolStripMenuItem")));
                // Cancel keeps the edited package, with both skins still in place.
                Assert.Equal(2, Ui.Root(form).Nodes[0].Nodes.Count);
                Ui.Answer("No", () => Ui.Click(form, "packageToolStripMenuItem"));
                // After No, the new package has a single skin and the XML view is empty.
                Assert.Single(Ui.Root(form).Nodes[0].Nodes);
                Assert.Equal("", Ui.Xml(form));
                // The new package is unsaved and unnamed: it asks nothing and saves to a new file.
                Assert.Null(Ui.Answer("No", () => Ui.Click(form, "packageToolStripMenuItem")));
                Ui.ChooseFile(second, "Save", () => Ui.Click(form, "saveToolStripMenuItem"));
                // The first file still holds two skins, so the last save went to the second file
                // and not back to the first.
                Assert.Equal(2, Regex.Matches(File.ReadAllText(first), "<Skin ").Count);
                Assert.Single(Regex.Matches(File.ReadAllText(second), "<Skin ").Cast<Match>());
            }
        }

        [Fact]
        public void OpeningAnotherFileAsksFirstAndReadsAProjectWithNoSkins()
        {
            string file = Temp.File("empty.xml");
            using (Form1 form = Ui.Start())
            {
                // Deleting the only skin leaves a project with no skins, which the second form
                // must still be able to open.
                Ui.Select(form, Ui.Root(form).Nodes[0].Nodes[0]);
                Ui.Click(form, "deleteSkinToolStripMenuItem");
                Ui.Get<SaveFileDialog>(form, "saveFileDialog1").FileName = file;
                Ui.Click(form, "saveToolStripMenuItem");
            }
            using (Form1 form = Ui.Start())
            {
                Ui.Click(form, "newSkinToolStripMenuItem");
                Ui.Edited(form);
                ToolStripItem recent = Ui.Get<ToolStripMenuItem>(form, "mnuMRU").DropDownItems.Cast<ToolStripItem>().First(i => i.ToolTipText == file);
                // The project is reached through the recent-files entry rather than the open
                // dialog, and the unsaved edit must prompt first.
                Assert.StartsWith("You have not saved", Ui.Answer("Cancel", () => recent.PerformClick()));
                Assert.Equal(2, Ui.Root(form).Nodes[0].Nodes.Count);
                Ui.Answer("No", () => recent.PerformClick());
                // After No, the empty project is loaded: no skins and one container.
                Assert.Empty(Ui.Root(form).Nodes[0].Nodes);
                Assert.Single(Ui.Root(form).Nodes[1].Nodes);
                // The menu entry is fetched again after the open instead of reusing the earlier
                // item.
                recent = Ui.Get<ToolStripMenuItem>(form, "mnuMRU").DropDownItems.Cast<ToolStripItem>().First(i => i.ToolTipText == file);
                // Nothing has been edited since the open, so clicking the entry again raises no
                // prompt.
                Assert.Null(Ui.Answer("Cancel", () => recent.PerformClick()));
            }
        }
    }
}
