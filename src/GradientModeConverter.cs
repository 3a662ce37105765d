using System.ComponentModel;

namespace SkinCreator
{
	/// <summary>
	/// Turns the text of a GradientMode, such as "Vertical", into the enum.
	/// </summary>
	public class GradientModeConverter : EnumConverter
	{
		public GradientModeConverter() : base(typeof(GradientMode))
		{
		}
	}
}
