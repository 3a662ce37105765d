/*
 * Exercises the main form's dialogs: the power editor, which two menu items open, the About box,
 * and the prompt shown when closing with unsaved changes. Each test makes its own Form1 in a using
 * block, so the form is disposed even when an assertion fails. The power editor test reads the
 * editor's property grid while the editor is open and writes one fore color to every selected
 * style. It then checks the set of objects that were selected and the preview markup those objects
 * produce.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace SkinCreator.Tests
{
    public class DialogTests
    {
        [Fact]
        public void PowerEditorSetsAValueOnEveryStyleOfThePackage()
        {
            using (Form1 form = Ui.Start())
            {
                // Adding a container here gives the package two containers, which is where the 2 *
                // 2 term below comes from.
                Ui.Click(form, "newContainerToolStripMenuItem");
                Ui.Select(form, Ui.Root(form).Nodes[0].Nodes[0]);
                // Filled inside the editor callback so the checks can run after the editor closes;
                // if the editor never opened, it would stay null and Distinct would throw.
                object[] styles = null;
                Ui.Modal(delegate(Form editor)
                {
                    styles = Ui.Get<PropertyGrid>(editor, "propertyGrid1").SelectedObjects;
                    // Writing through TypeDescriptor uses the same property descriptors a
                    // PropertyGrid works with, rather than a direct property assignment.
                    foreach (object style in styles)
                        TypeDescriptor.GetProperties(style)["ForeColor"].SetValue(style, Color.FromArgb(255, 128, 0));
                    Ui.Press(editor, "OK");
                }, () => Ui.Click(form, "powerEditorToolStripMenuItem"));

                // Ten package styles, eleven of the skin with its logo, two of each container.
                Assert.Equal(10 + 11 + 2 * 2, styles.Distinct().Count());
                // Every selected object must be a SectionStyle, so the editor gathers only styles,
                // not the skins or containers that own them.
                Assert.All(styles, s => Assert.IsType<SectionStyle>(s));
                Skin skin = (Skin)Ui.Root(form).Nodes[0].Nodes[0].Tag;
                Assert.Contains(skin.Logo.Style, styles);
                Assert.Contains(((Container)Ui.Root(form).Nodes[1].Nodes[1].Tag).BodyStyle, styles);
                // The negative lookbehind skips hyphenated names such as background-color, so any
                // plain color: in the preview with a value other than #FF8000 fails the test.
                Assert.DoesNotMatch(new Regex("(?<!-)color:(?!#FF8000)"), Ui.Html(form));
                // 255, 128, 0 is written as hex #FF8000 (FF, 80, 00).
                Assert.Contains("color:#FF8000; background-color:MidnightBlue;", Ui.Html(form));
            }
        }

        /// <summary>
        /// A second menu item must open the same editor, identified here by the title read inside
        /// the callback.
        /// </summary>
        [Fact]
        public void FormatAllStylesOpensThePowerEditor()
        {
            using (Form1 form = Ui.Start())
            {
                string title = null;
                Ui.Modal(delegate(Form editor)
                {
                    title = editor.Text;
                    Ui.Press(editor, "OK");
                }, () => Ui.Click(form, "formatAllStylesToolStripMenuItem"));
                Assert.Equal("Power Editor", title);
            }
        }

        [Fact]
        public void AboutShowsNameAndVersionAndOkClosesIt()
        {
            using (Form1 form = Ui.Start())
            {
                Ui.Click(form, "aboutToolStripMenuItem");
                // Single throws if no About form is open or if two are open, so exactly one About
                // window must appear.
                Form about = Application.OpenForms.Cast<Form>().Single(f => f is About);
                Assert.Equal("About Basic Skin Creator", about.Text);
                string label = about.Controls.OfType<Label>().Single().Text;
                Assert.Contains("Basic Skin Creator", label);
                // The label must hold the version of the assembly that contains Form1, as reported
                // by reflection.
                Assert.Contains(typeof(Form1).Assembly.GetName().Version.ToString(), label);
                Ui.Press(about, "OK");
                // OK must dispose the About form and leave the main form visible.
                Assert.True(about.IsDisposed);
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void ClosingWithUnsavedChangesAsksFirst()
        {
            using (Form1 form = Ui.Start())
            {
                // A freshly started form has no unsaved changes, so Close disposes it without any
                // prompt.
                form.Close();
                Assert.True(form.IsDisposed);
            }
            using (Form1 form = Ui.Start())
            {
                Ui.Edited(form);
                // The cut key in an editor tab is the text box's, not a way out.
                RichTextBox html = Ui.Get<RichTextBox>(form, "txtHTML");
                // ProcessCmdKey is protected on Control, so reflection is used to deliver Ctrl+X
                // as a command key to the text box.
                MethodInfo processKey = typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic);
                // 0x100 is WM_KEYDOWN. No prompt text is expected, because the key belongs to the
                // text box.
                Assert.Null(Ui.Answer("Cancel", () => processKey.Invoke(html, new object[] { Message.Create(html.Handle, 0x100, (IntPtr)Keys.X, IntPtr.Zero), Keys.Control | Keys.X })));
                Assert.StartsWith("You have not saved", Ui.Answer("Cancel", () => Ui.Click(form, "exitToolStripMenuItem")));
                // Cancel must keep the form open both after the Exit menu item and after a direct
                // Close call.
                Assert.StartsWith("You have not saved", Ui.Answer("Cancel", () => form.Close()));
                Assert.True(form.Visible);
                // Answering No drops the changes and lets the close complete.
                Ui.Answer("No", () => form.Close());
                Assert.True(form.IsDisposed);
            }
        }
    }
}
