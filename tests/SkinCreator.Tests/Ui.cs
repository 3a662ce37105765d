using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SkinCreator.Tests
{
    /// <summary>
    /// Drives Form1 the way its user does: through its menu items, tree and grid events.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Form1 as Program.Main creates it, shown so that its Load handler builds the package.
        /// </summary>
        public static Form1 Start()
        {
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Click(Form form, string item)
        {
            Get<ToolStripItem>(form, item).PerformClick();
        }

        public static TreeNode Root(Form1 form)
        {
            return form.treeView1.Nodes[0];
        }

        /// <summary>
        /// A left click on the node, raised through the tree's NodeMouseClick event.
        /// </summary>
        public static void Select(Form1 form, TreeNode node)
        {
            typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form.treeView1, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
        }

        /// <summary>
        /// Tells Form1 that the grid changed a value of its selected object.
        /// </summary>
        public static void Edited(Form1 form)
        {
            PropertyGrid grid = Get<PropertyGrid>(form, "propertyGrid1");
            typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new PropertyValueChangedEventArgs(null, null) });
        }

        public static object Grid(Form1 form)
        {
            return Get<PropertyGrid>(form, "propertyGrid1").SelectedObject;
        }

        public static string Html(Form1 form)
        {
            return Get<RichTextBox>(form, "txtHTML").Text;
        }

        public static string Xml(Form1 form)
        {
            return Get<RichTextBox>(form, "txtXML").Text;
        }

        /// <summary>
        /// Runs the action and hands the modal window it opens to onShown, which must close it.
        /// When onShown fails, the window is cancelled and the failure rethrown.
        /// </summary>
        public static void Modal(Action<Form> onShown, Action action)
        {
            Exception failure = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.Modal && f.Visible)
                    {
                        timer.Stop();
                        try
                        {
                            onShown(f);
                        }
                        catch (Exception e)
                        {
                            failure = e;
                            f.DialogResult = DialogResult.Cancel;
                        }
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            if (failure != null)
                throw failure;
        }

        /// <summary>
        /// Runs the action, answers the message box it shows with the button, and returns the
        /// message, or null when none was shown.
        /// </summary>
        public static string Answer(string button, Action action)
        {
            string message = null;
            Modal(delegate(Form box)
            {
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                message = text == null ? box.Text : (string)text.GetValue(box);
                Press(box, button);
            }, action);
            return message;
        }

        /// <summary>
        /// Runs the action and types the path into the file dialog it opens.
        /// </summary>
        public static void ChooseFile(string path, string button, Action action)
        {
            Modal(delegate(Form dialog)
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Press(dialog, button);
            }, action);
        }

        public static void Press(Form form, string button)
        {
            foreach (Control c in form.Controls)
            {
                if (c is Button && c.Text.Replace("&", "") == button)
                {
                    ((Button)c).PerformClick();
                    return;
                }
            }
            throw new InvalidOperationException("No button " + button + " on " + form.Text);
        }
    }
}
