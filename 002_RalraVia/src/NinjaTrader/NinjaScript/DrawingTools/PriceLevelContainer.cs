/*
 * Abstract drawing-tool base that holds a list of price levels, disposes each level along with the
 * tool, copies the levels into another script and gives every level's stroke the tool's render
 * target. CopyTo finds the target's list by reflection, so any script with a PriceLevels property
 * holding an IList receives clones.
 */
#region Using declarations
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using NinjaTrader.Cbi;
using NinjaTrader.Custom;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
#endregion

namespace NinjaTrader.NinjaScript.DrawingTools
{
	public abstract class PriceLevelContainer : DrawingTool
	{
		
		[SkipOnCopyTo(true), PropertyEditor("NinjaTrader.Gui.Tools.CollectionEditor"), Display(ResourceType = typeof(Custom.Resource), Name = "NinjaScriptDrawingToolsPriceLevels", Prompt = "NinjaScriptDrawingToolsPriceLevelsPrompt", GroupName = "NinjaScriptLines", Order = 99)]
		public List<PriceLevel> PriceLevels { get; set; }
		
		protected override void Dispose(bool disposing)
		{
			// The setter is public, so the list may have been set to null.
			if (PriceLevels != null)
			{
				foreach (PriceLevel priceLevel in PriceLevels)
				{
					priceLevel.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		public override void CopyTo(NinjaScript ninjaScript)
		{
			base.CopyTo(ninjaScript);

			Type ninjaScriptType = ninjaScript.GetType();
			PropertyInfo property = ninjaScriptType.GetProperty("PriceLevels");
			if (property == null)
				return;

			// try to grab the list to populate from the target.  If unable to grab, return (otherwise will throw exception later)
			IList ninjaScriptPriceLevels = property.GetValue(ninjaScript) as IList;
			if (ninjaScriptPriceLevels == null)
				return;
			
			// Clearing first leaves the target with exactly this tool's levels rather than adding
			// them to its own.
			ninjaScriptPriceLevels.Clear();

			foreach(var priceLevel in PriceLevels)
			{
			    // A level that fails to clone or copy is skipped silently and the loop goes on
			    // with the rest.
			    try 
			    { 
			        var priceLevelClone = MemberwiseClone(priceLevel); 
			        if (priceLevelClone != null)
			        { 
			            IStrokeProvider strokeProvider = priceLevelClone as IStrokeProvider;
			            
			            if (strokeProvider != null)
			            { 
			                // The clone gets its own new Stroke carrying the original's settings,
			                // so the two tools never share one Stroke object.
			                Stroke stroke 			        = strokeProvider.Stroke;
			                strokeProvider.Stroke 		    = new Stroke();
			                stroke.CopyTo(strokeProvider.Stroke); 
			            } 
			 
			            ninjaScriptPriceLevels.Add(priceLevelClone);
			        } 
			    } 
                catch { }
			}
		}
		
		protected PriceLevelContainer()
		{
			PriceLevels = new List<PriceLevel>();
		}
		
		public void SetAllPriceLevelsRenderTarget()
		{
			if (PriceLevels == null)
				return;

			// Levels without a Stroke are skipped.
			foreach (PriceLevel priceLevel in PriceLevels.Where(a => a.Stroke != null))
				priceLevel.Stroke.RenderTarget = RenderTarget;
		}
	}
}
