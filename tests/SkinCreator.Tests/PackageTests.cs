/*
 * Builds skin packages with the Create Package menu item and inspects the zip that results. The
 * outer zip holds skins.zip and containers.zip; Read unpacks both levels into a map from inner
 * archive name to file name to bytes, using Entries for each level. Tests check the file lists,
 * the thumbnail and gradient images, and the controls registered and placed in the markup. They
 * also check that every prefixed class used in the markup has a rule in the style sheet. One test
 * changes the Settings.Default thumbnail size and sets it back in finally.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using SkinCreator.Properties;
using Xunit;

namespace SkinCreator.Tests
{
    public class PackageTests
    {
        [Fact]
        public void CreatePackageLeavesOnlyTheZipWithSkinsAndContainers()
        {
            string zip = Temp.File("site.zip");
            string logo = Temp.File("logo.png");
            new Bitmap(4, 4).Save(logo);
            // The thumbnail size is read from these settings; the thumbnail jpg below must be 120
            // by 90.
            Settings.Default.ThumbWidth = 120;
            Settings.Default.ThumbHeight = 90;
            try
            {
                using (Form1 form = Ui.Start())
                {
                    ((Package)Ui.Root(form).Tag).SavePath = zip;
                    Skin skin = (Skin)Ui.Root(form).Nodes[0].Nodes[0].Tag;
                    skin.TitleStyle.BackgroundType = BackgroundType.Gradient;
                    skin.TitleStyle.Gradient = new Gradient(Color.Black, Color.White, GradientMode.Vertical, 40, 40);
                    skin.Logo.LogoType = LogoType.Image;
                    skin.Logo.Path = logo;
                    Assert.Equal("Created Skin Package!", Ui.Answer("OK", () => Ui.Click(form, "createPackageToolStripMenuItem")));
                }
                // Only the zip is left in its folder, so any working folders made while building
                // must have been removed.
                Assert.Equal(new[] { zip }, Directory.GetFileSystemEntries(Path.GetDirectoryName(zip)));
                Dictionary<string, Dictionary<string, byte[]>> package = Read(zip);
                Assert.Equal(new[] { "containers.zip", "skins.zip" }, package.Keys.OrderBy(k => k));
                // The skin archive holds the ascx, a thumbnail jpg named after the skin, a
                // gradient image named from the skin and style with spaces turned to underscores
                // (Fixed Width and TitleStyle give Fixed_Width_TitleStyle.jpg), the logo and the
                // style sheet.
                Assert.Equal(new[] { "Fixed Width.ascx", "Fixed Width.jpg", "Fixed_Width_TitleStyle.jpg", "logo.png", "skin.css" },
                    package["skins.zip"].Keys.OrderBy(k => k));
                // The container archive holds its markup, a thumbnail and container.css.
                Assert.Equal(new[] { "Container 1.ascx", "Container 1.jpg", "container.css" }, package["containers.zip"].Keys.OrderBy(k => k));
                using (Bitmap thumbnail = new Bitmap(new MemoryStream(package["skins.zip"]["Fixed Width.jpg"])))
                    Assert.Equal(new Size(120, 90), thumbnail.Size);
                // A vertical gradient is even across each row and runs from top to bottom.
                using (Bitmap gradient = new Bitmap(new MemoryStream(package["skins.zip"]["Fixed_Width_TitleStyle.jpg"])))
                {
                    // The gradient runs black to white over 40 pixels. Row 20 may differ in red by
                    // at most 20 between columns 0 and 39, while red must rise by 150 or more from
                    // row 0 to row 39; the margins allow for JPEG loss.
                    Assert.InRange(gradient.GetPixel(0, 20).R - gradient.GetPixel(39, 20).R, -20, 20);
                    Assert.InRange(gradient.GetPixel(20, 39).R - gradient.GetPixel(20, 0).R, 150, 255);
                }
                // Class prefixes are the item name with spaces turned to underscores, followed by
                // an underscore.
                AssertStyled(package["skins.zip"], "Fixed Width.ascx", "skin.css", "Fixed_Width_");
                AssertStyled(package["containers.zip"], "Container 1.ascx", "container.css", "Container_1_");
            }
            finally
            {
                // Set back to 100 by 100 whether or not the assertions passed, so later tests see
                // these sizes.
                Settings.Default.ThumbWidth = 100;
                Settings.Default.ThumbHeight = 100;
            }
        }

        [Fact]
        public void SkinControlsPlaceTheLogoAndDateTheyRegister()
        {
            string zip = Temp.File("controls.zip");
            using (Form1 form = Ui.Start())
            {
                ((Package)Ui.Root(form).Tag).SavePath = zip;
                ((Skin)Ui.Root(form).Nodes[0].Nodes[0].Tag).Logo.LogoType = LogoType.DNN;
                Ui.Click(form, "newSkinToolStripMenuItem");
                // The second skin uses another layout and turns off login and breadcrumbs, so the
                // logo and date controls must appear whatever else the skin shows.
                Skin dateOnly = (Skin)Ui.Root(form).Nodes[0].Nodes[1].Tag;
                dateOnly.LayoutType = LayoutType.VerticalMenuTwoPane;
                dateOnly.Logo.LogoType = LogoType.DNN;
                dateOnly.ShowLogin = false;
                dateOnly.ShowBreadcrumbs = false;
                Ui.Answer("OK", () => Ui.Click(form, "createPackageToolStripMenuItem"));
            }
            Dictionary<string, byte[]> skins = Read(zip)["skins.zip"];
            foreach (string name in new[] { "Fixed Width.ascx", "Skin 2.ascx" })
            {
                string ascx = Text(skins, name);
                // Each control must be both registered by TagName and placed as a dnn: tag with a
                // server id.
                Assert.Contains("TagName=\"LOGO\"", ascx);
                Assert.Contains("TagName=\"CURRENTDATE\"", ascx);
                Assert.Contains("<dnn:LOGO runat=\"server\" id=\"dnnLOGO\" />", ascx);
                Assert.Contains("<dnn:CURRENTDATE runat=\"server\" id=\"dnnCURRENTDATE\" />", ascx);
            }
        }

        [Fact]
        public void ProjectSettingsChooseTheHtmlAndAscxFiles()
        {
            string zip = Temp.File("pages.zip");
            string project = Temp.File("pages.xml");
            using (Form1 form = Ui.Start())
            {
                ((Package)Ui.Root(form).Tag).SavePath = zip;
                Ui.Click(form, "newSkinToolStripMenuItem");
                ((Skin)Ui.Root(form).Nodes[0].Nodes[1].Tag).LayoutType = LayoutType.VerticalMenuTwoPane;
                Ui.Get<System.Windows.Forms.SaveFileDialog>(form, "saveFileDialog1").FileName = project;
                Ui.Click(form, "saveToolStripMenuItem");
            }
            // The saved XML is edited as plain text to turn ASCX output off and HTML output on,
            // then reopened, so the package must take these flags from the project file.
            File.WriteAllText(project, File.ReadAllText(project)
                .Replace("<CreateASCX>True", "<CreateASCX>False").Replace("<CreateHTML>False", "<CreateHTML>True"));
            using (Form1 form = Ui.Start())
            {
                Ui.ChooseFile(project, "Open", () => Ui.Click(form, "openToolStripMenuItem"));
                Ui.Answer("OK", () => Ui.Click(form, "createPackageToolStripMenuItem"));
            }
            Dictionary<string, Dictionary<string, byte[]>> package = Read(zip);
            // Both skins get .htm files in place of .ascx, and the containers get no markup file
            // at all, only the thumbnail and the style sheet.
            Assert.Equal(new[] { "Fixed Width.htm", "Fixed Width.jpg", "Skin 2.htm", "Skin 2.jpg", "skin.css" }, package["skins.zip"].Keys.OrderBy(k => k));
            Assert.Equal(new[] { "Container 1.jpg", "container.css" }, package["containers.zip"].Keys.OrderBy(k => k));
            AssertStyled(package["skins.zip"], "Fixed Width.htm", "skin.css", "Fixed_Width_");
            // The second skin's layout must also produce only classes that skin.css defines.
            AssertStyled(package["skins.zip"], "Skin 2.htm", "skin.css", "Skin_2_");
        }

        [Fact]
        public void CreatePackageStopsWhenTheWorkFolderCannotBeMade()
        {
            string zip = Temp.File("blocked.zip");
            // A file named Skins next to the zip takes the path the package build needs for its
            // folder, so that folder cannot be created.
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(zip), "Skins"), "");
            using (Form1 form = Ui.Start())
            {
                ((Package)Ui.Root(form).Tag).SavePath = zip;
                // The build must report the clear-directory error, and no zip must be written.
                Assert.StartsWith("Could not clear Package directory.", Ui.Answer("OK", () => Ui.Click(form, "createPackageToolStripMenuItem")));
            }
            Assert.False(File.Exists(zip));
        }

        [Fact]
        public void ControlsFollowTheLogoAlignmentMenuClassAndContainerFlags()
        {
            string zip = Temp.File("flags.zip");
            using (Form1 form = Ui.Start())
            {
                ((Package)Ui.Root(form).Tag).SavePath = zip;
                Container container = (Container)Ui.Root(form).Nodes[1].Nodes[0].Tag;
                // With the icon and the bottom rule turned off, one <HR> is left, and it must come
                // before the content pane in both the preview and the ascx.
                container.ShowIcon = false;
                container.ShowHorizonalRuleBottom = false;
                Ui.Click(form, "newSkinToolStripMenuItem");
                ((Skin)Ui.Root(form).Nodes[0].Nodes[1].Tag).Logo.LogoType = LogoType.Image;
                Ui.Select(form, Ui.Root(form).Nodes[0].Nodes[0]);
                // The logo text is placed in a cell with align and valign attributes, and the
                // preview and the ascx must agree.
                Assert.Matches("align=\\w+ valign=\\w+>My Site<", Ui.Html(form));
                Ui.Select(form, Ui.Root(form).Nodes[1].Nodes[0]);
                AssertRuleUnderTitle(Ui.Html(form), "Content Pane");
                Ui.Answer("OK", () => Ui.Click(form, "createPackageToolStripMenuItem"));
            }
            Dictionary<string, Dictionary<string, byte[]>> package = Read(zip);
            string skin = Text(package["skins.zip"], "Fixed Width.ascx");
            Assert.Matches("align=\\w+ valign=\\w+>My Site<", skin);
            // The menu cell must carry the skin's prefixed MenuContainerStyle class.
            Assert.Contains("<td class=\"Fixed_Width_MenuContainerStyle\" >", skin);
            // An image logo with no file chosen yet places no image.
            Assert.DoesNotContain("<img", Text(package["skins.zip"], "Skin 2.ascx"));
            string ascx = Text(package["containers.zip"], "Container 1.ascx");
            Assert.DoesNotContain("<dnn:ICON", ascx);
            // The preview labels the pane Content Pane, while the ascx names it ContentPane.
            AssertRuleUnderTitle(ascx, "ContentPane");
        }

        /// <summary>
        /// The markup holds one rule, and it stands above the content.
        /// </summary>
        private static void AssertRuleUnderTitle(string markup, string content)
        {
            // Single fails unless exactly one <HR> is found; IndexOf returns -1 when the content
            // is missing, and the order check then fails as well.
            Assert.Single(Regex.Matches(markup, "<HR>").Cast<Match>());
            Assert.True(markup.IndexOf("<HR>") < markup.IndexOf(content));
        }

        /// <summary>
        /// Every class of the markup that carries the item's prefix has a rule in the style sheet.
        /// </summary>
        private static void AssertStyled(Dictionary<string, byte[]> files, string markup, string css, string prefix)
        {
            // Captures classes that begin with the prefix, whether quoted with ' or " or unquoted;
            // class="Fixed_Width_TitleStyle" yields Fixed_Width_TitleStyle.
            string[] classes = Regex.Matches(Text(files, markup), "class=['\"]?(" + prefix + "\\w+)").Cast<Match>().Select(m => m.Groups[1].Value).Distinct().ToArray();
            // An empty set would make the Except check pass without checking anything, so at least
            // one class is required.
            Assert.NotEmpty(classes);
            // Selectors are taken only from lines holding nothing but a dot and a name, so the
            // style sheet must put each selector alone on its own line.
            string[] selectors = Regex.Matches(Text(files, css), "^\\.(\\w+)$", RegexOptions.Multiline).Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            // Except leaves every class that has no matching rule, and that list must be empty.
            Assert.Empty(classes.Except(selectors));
        }

        private static string Text(Dictionary<string, byte[]> files, string name)
        {
            // Entry bytes are decoded as UTF-8.
            return System.Text.Encoding.UTF8.GetString(files[name]);
        }

        private static Dictionary<string, Dictionary<string, byte[]>> Read(string zip)
        {
            Dictionary<string, Dictionary<string, byte[]>> package = new Dictionary<string, Dictionary<string, byte[]>>();
            // Each entry of the outer zip is itself unpacked as a zip; an entry that is not a zip
            // makes ZipArchive throw.
            foreach (KeyValuePair<string, byte[]> inner in Entries(File.ReadAllBytes(zip)))
                package[inner.Key] = Entries(inner.Value);
            return package;
        }

        private static Dictionary<string, byte[]> Entries(byte[] zip)
        {
            Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>();
            using (ZipArchive archive = new ZipArchive(new MemoryStream(zip)))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    // The content is copied out while the archive is still open, since entry
                    // streams cannot be read once it is disposed.
                    MemoryStream content = new MemoryStream();
                    using (Stream s = entry.Open())
                        s.CopyTo(content);
                    // Keys are full entry names, so a later entry with the same name replaces an
                    // earlier one.
                    entries[entry.FullName] = content.ToArray();
                }
            }
            return entries;
        }
    }
}
