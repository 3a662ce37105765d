/*
 * Converts a Gradient to and from one semicolon-separated line, "start; end; mode; height; width",
 * for showing and editing in a property grid. As an ExpandableObjectConverter it also lists the
 * sub-properties, and CreateInstance rebuilds the object when one of them changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace SkinCreator
{
	/// <summary>
	/// This converter converts a string to a gradient object created from the value passed in.
	/// </summary>
	public class GradientConverter : ExpandableObjectConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(string))
			{
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context,
			System.Globalization.CultureInfo info, object value)
		{
			// "MidnightBlue; White; Vertical; 50; 5" splits into five parts, and "R, G, B" colours
			// stay whole because they hold no semicolons. int.Parse accepts the space left before
			// the sizes.
			if (value is string)
			{
				try
				{
					string s = (string)value;
					GradientModeConverter gm = new GradientModeConverter();
					string[] v = s.Split(new char[] { ';' });
					// Colours are read with the Color converter, which takes names and the
					// "R, G, B" strings produced by ConvertTo alike.
					TypeConverter cc = TypeDescriptor.GetConverter(typeof(Color));
					return new Gradient((Color)cc.ConvertFromInvariantString(v[0].Trim()),
						(Color)cc.ConvertFromInvariantString(v[1].Trim()), (GradientMode)gm.ConvertFrom(v[2].Trim()), int.Parse(v[3]), int.Parse(v[4]));
				}
				catch
				{
					// Any failure, such as fewer than five parts or an unreadable colour, mode or
					// number, surfaces as this single exception.
					throw new ArgumentException("The arguments were not valid.");
				}
			}
			return base.ConvertFrom(context, info, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context,
			System.Globalization.CultureInfo culture, object value,
			Type destinationType)
		{
			if (value is Gradient)
			{
				if (destinationType == typeof(string))
				{
					Gradient gr = (Gradient)value;

					string start, end, mode;
					// Named colours are written by name and others as decimal "R, G, B", both
					// forms ConvertFrom reads back.
					if (!gr.StartColor.IsNamedColor)
						start = gr.StartColor.R + ", " + gr.StartColor.G + ", " + gr.StartColor.B;
					else
						start = gr.StartColor.Name;
					if (!gr.EndColor.IsNamedColor)
						end = gr.EndColor.R + ", " + gr.EndColor.G + ", " + gr.EndColor.B;
					else
						end = gr.EndColor.Name;
					mode = gr.Mode.ToString();
					return string.Format("{0}; {1}; {2}; {3}; {4}", start, end, mode, gr.ImageHeight, gr.ImageWidth);
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override bool GetCreateInstanceSupported(
			ITypeDescriptorContext context)
		{
			return true;
		}

		public override object CreateInstance(ITypeDescriptorContext context,
			System.Collections.IDictionary propertyValues)
		{
			// Going through the constructor keeps the grid's sizes instead of letting the Mode
			// setter reset them.
			return new Gradient((Color)propertyValues["StartColor"],
				(Color)propertyValues["EndColor"], (GradientMode)propertyValues["Mode"], (int)propertyValues["ImageHeight"], (int)propertyValues["ImageWidth"]);
		}
	}
}
