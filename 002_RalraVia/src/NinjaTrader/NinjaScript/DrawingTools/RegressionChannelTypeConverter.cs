#region Using declarations
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.Gui;
using NinjaTrader.Gui.DrawingTools;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
#endregion

namespace NinjaTrader.NinjaScript.DrawingTools
{
	/// <summary>
	/// The type converter controls display of drawing tool properties in the user interface based on the
	/// the configuration of the drawing tool object. This converter makes the optional Price1 and Price2
	/// prices read-only unless the channel is a Standard Deviation Channel.
	/// </summary>
	public class RegressionChannelTypeConverter : DrawingToolPropertiesConverter
	{
		// Override the GetPropertiesSupported method
		public override bool GetPropertiesSupported(ITypeDescriptorContext context) { return true; }

		// Override the GetProperties method
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			// Get the standard collection of properties from the base class wrapper method
			PropertyDescriptorCollection propCol = base.GetPropertiesSupported(context) ? base.GetProperties(context, value, attributes) : TypeDescriptor.GetProperties(value, attributes);

			// Obtain a reference to the drawing tool instance this type converter is displaying proeprties of
			RegressionChannel drawingTool = (RegressionChannel) value;
			// The cast assumes this converter is only attached to RegressionChannel; any other
			// value type would throw here.
			RegressionChannel.RegressionChannelType type = drawingTool.ChannelType;

			// If the drawing tool is using the default Standard Deviation Channel, return the same properties collection
			if (type == RegressionChannel.RegressionChannelType.StandardDeviation)
				return propCol;
			else // Else create a new properties collection and copy everything, with the Price1 and Price2 properties made read-only.
			{
				// A new collection is built so the collection returned by the base call is left
				// unchanged.
				PropertyDescriptorCollection newPropCol = new PropertyDescriptorCollection(null);
				foreach (PropertyDescriptor prop in propCol)
				{
					// Properties are matched by their localized display-name resource, so a
					// renamed resource string would stop these two from being made read-only.
					if (prop.Name == Custom.Resource.DrawPrice1 || prop.Name == Custom.Resource.DrawPrice2)
						newPropCol.Add(new PropertyDescriptorExtended(prop, o => value, null, new ReadOnlyAttribute(true)));
					else
						newPropCol.Add(prop);
				}
				// Property order is kept the same as the source collection.
				return newPropCol;
			}
		}
	}
}
