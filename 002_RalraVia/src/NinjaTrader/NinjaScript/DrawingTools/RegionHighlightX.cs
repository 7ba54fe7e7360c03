/*
 * Region highlight drawing tool in X mode; RegionHighlightBase supplies the behaviour, and this
 * class only sets its name and mode.
 */
#region Using declarations
using System;
using System.Xml.Serialization;
using NinjaTrader.Gui.DrawingTools;
using SharpDX;
using SharpDX.Direct2D1;
#endregion

namespace NinjaTrader.NinjaScript.DrawingTools
{
	[CLSCompliant(false)]
	public class RegionHighlightX : RegionHighlightBase
	{
		protected override void OnStateChange()
		{
			// Called first so the name and mode below replace any the base sets.
			base.OnStateChange();
			if (State == State.SetDefaults)
			{
				Name	= NinjaTrader.Custom.Resource.NinjaScriptDrawingToolRegionHiglightX;
				Mode	= HighlightModes.HighlightMode.X;
			}
		}
	}
}
