/*
 * Checks editing in the main form. Changing a skin through the grid's selected object renames its
 * tree node and shows up in the HTML preview and the XML view. A background image in the working
 * folder is referenced by its file name alone. The Gradient type converter turns a gradient into
 * text and back, and rejects text with missing fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SkinCreator.Tests
{
    public class EditTests
    {
        [Fact]
        public void GridEditsRenameTheNodeAndRefreshThePreview()
        {
            using (Form1 form = Ui.Start())
            {
                TreeNode node = Ui.Root(form).Nodes[0].Nodes[0];
                Ui.Select(form, node);
                // The grid's selected object is the Skin behind the chosen node. Its properties
                // are set on the object itself, and node text, preview and XML are checked only
                // after the edit step that follows.
                Skin skin = (Skin)Ui.Grid(form);
                skin.Name = "Blue Sky";
                skin.TitleStyle.ForeColor = Color.Red;
                Ui.Edited(form);
                Assert.Equal("Blue Sky", node.Text);
                Assert.Contains("color:Red;", Ui.Html(form));
                Assert.Contains("<Skin Name=\"Blue Sky\">", Ui.Xml(form));
            }
        }

        [Fact]
        public void PreviewKeepsABackgroundImageThatLiesInTheWorkingFolder()
        {
            // GetFullPath resolves against the current directory, so the image lies in the working
            // folder; the preview must then use only its file name, as in url('tile.png').
            string tile = Path.GetFullPath("tile.png");
            new Bitmap(2, 2).Save(tile);
            try
            {
                using (Form1 form = Ui.Start())
                {
                    Package pkg = (Package)Ui.Root(form).Tag;
                    pkg.Normal.BackgroundType = BackgroundType.Image;
                    pkg.Normal.Image = tile;
                    Ui.Select(form, Ui.Root(form).Nodes[0].Nodes[0]);
                    Assert.Contains("background-image:url('tile.png');", Ui.Html(form));
                }
            }
            finally
            {
                // Deleted in finally so that a failed assertion does not leave the file behind.
                File.Delete(tile);
            }
        }

        [Fact]
        public void GradientTextRoundTripsAndRejectsMissingFields()
        {
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(Gradient));
            Gradient gradient = new Gradient(Color.FromArgb(255, 128, 0), Color.MidnightBlue, GradientMode.Vertical, 40, 8);
            string text = converter.ConvertToString(gradient);
            // The fields are start color, end color, mode and then the two numbers, separated by
            // semicolons; a color with no name is written as its red, green and blue parts.
            Assert.Equal("255, 128, 0; MidnightBlue; Vertical; 40; 8", text);
            Gradient back = (Gradient)converter.ConvertFromString(text);
            // The start color is compared by ARGB, since a parsed Color need not equal the
            // original Color even when the channels match.
            Assert.Equal(Color.FromArgb(255, 128, 0).ToArgb(), back.StartColor.ToArgb());
            Assert.Equal(Color.MidnightBlue, back.EndColor);
            Assert.Equal(GradientMode.Vertical, back.Mode);
            // The fourth field becomes ImageHeight (40) and the fifth ImageWidth (8).
            Assert.Equal(new[] { 40, 8 }, new[] { back.ImageHeight, back.ImageWidth });
            // Three fields instead of five must raise ArgumentException.
            Assert.Throws<ArgumentException>(() => converter.ConvertFromString("Red; White; Vertical"));
        }
    }
}
