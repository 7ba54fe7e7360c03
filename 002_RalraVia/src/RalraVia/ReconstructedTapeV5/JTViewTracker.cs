using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RalraVia.ReconstructedTapeV5
{
	/// <summary>
	/// Holds every live tape view so an action taken in one view is applied to all of them.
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
		public static void RegisterView(JTRTMainView instance)
		{
			instances.Add(instance);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DeRegisterView(JTRTMainView instance)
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
