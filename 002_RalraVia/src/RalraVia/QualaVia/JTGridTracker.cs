/*
 * Keeps one process-wide list of JTGrid objects and passes each broadcast call to every grid in
 * it, in registration order. A grid receives broadcasts only between its RegisterGrid and
 * DeRegisterGrid calls. The static constructor creates the list before any member runs, so it is
 * never null.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RalraVia.QualaVia
{
	public static class JTGridTracker
	{
		//Static
		private static List<JTGrid> instances;
		
		static JTGridTracker()
		{
			instances = new List<JTGrid>();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterGrid(JTGrid instance)
		{
			// Duplicates are not checked, so a grid registered twice receives every broadcast
			// twice.
			instances.Add(instance);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DeRegisterGrid(JTGrid instance)
		{
			// Only the first matching entry is removed, and removing a grid that was never
			// registered does nothing.
			instances.Remove(instance);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void AutoCenterAll()
		{
			// A callback that registers or deregisters a grid changes the list during this
			// foreach, and List enumeration then throws InvalidOperationException; the same holds
			// for every loop below.
			foreach(JTGrid instance in instances)
				instance.AutoCenter();
			
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ClearAll()
		{
			// This passes false and ClearAllAll passes true; that flag is the only difference
			// between the two broadcasts.
			foreach(JTGrid instance in instances)
				instance.ClearTotalColumns(false);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ClearAllAll()
		{
			foreach(JTGrid instance in instances)
				instance.ClearTotalColumns(true);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ClearUpAll()
		{
			// ClearUpAll passes true and ClearDownAll passes false to the same ClearTempTotals
			// call.
			foreach(JTGrid instance in instances)
				instance.ClearTempTotals(true);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ClearDownAll()
		{
			foreach(JTGrid instance in instances)
				instance.ClearTempTotals(false);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ClearTotalTradesUp()
		{
			foreach(JTGrid instance in instances)
				instance.ClearTotalTradesUpDown(true);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ClearTotalTradesDown()
		{
			foreach(JTGrid instance in instances)
				instance.ClearTotalTradesUpDown(false);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ClearAllAlerts()
		{
			foreach(JTGrid instance in instances)
				instance.ClearAlerts();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ClearAllVolumeProfiles()
		{
			foreach(JTGrid instance in instances)
				instance.ClearVolumeProfile();

			
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ResetAllTradeStrength()
		{
			// Grids whose StrengthMeter is null are skipped.
			foreach(JTGrid instance in instances)
				if(instance.StrengthMeter!=null) instance.StrengthMeter.ResetTradeStrength();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void NotifySchemeUpdate(string name, JTGridData data, JTGrid sender)
		{
			// The sender is passed to every grid, itself included if it is registered.
			foreach(JTGrid instance in instances)
				instance.UpdateSchemes(name, data, sender);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void NotifySchemeDeletion(string scheme, JTGrid instance)
		{
			foreach(JTGrid l_instance in instances)
				l_instance.SynchSchemeDeletion(scheme, instance);
		}
	}
}
