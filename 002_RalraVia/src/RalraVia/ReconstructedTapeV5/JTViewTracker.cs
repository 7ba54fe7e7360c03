using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RalraVia.ReconstructedTapeV5
{
	/// <summary>
	/// Holds every open tape view so a reset taken in one strength meter is applied to all of them.
	/// </summary>
	public static class JTViewTracker
	{
		//Static
		private static List<JTRTMainView> instances;
		
		static JTViewTracker()
		{
			instances = new List<JTRTMainView>();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Register(JTRTMainView instance)
		{
			instances.Add(instance);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DeRegister(JTRTMainView instance)
		{
			instances.Remove(instance);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ResetAllStrength()
		{
			foreach(JTRTMainView instance in instances)
				instance.ResetStrength();
		}
	}
}
