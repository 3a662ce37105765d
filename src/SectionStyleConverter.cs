/*
 * Lets a property grid expand a section style into its editable sub-properties, inheriting all
 * behavior.
 */
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Web.UI;


namespace SkinCreator
{
	public class SectionStyleConverter : ExpandableObjectConverter
	{
		public SectionStyleConverter()
		{
		}
	}
}
