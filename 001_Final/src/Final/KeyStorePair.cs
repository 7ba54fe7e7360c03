/*
 * Holds a key, a session key and session arguments as public fields; every constructor runs
 * PrepareRuntime and InitializeInstance before any field is assigned.
 */
namespace Final
{
	public partial class KeyStorePair
	{
		public string key;

		public string sessionKey;

		public string sessionArgs;

		/// <summary>
		/// Runs once before the type is first used, so EnsureInitialized precedes every
		/// constructor.
		/// </summary>
		static KeyStorePair()
		{
			InitializeKeyStore();
		}

		public KeyStorePair()
		{
			PrepareRuntime();
			InitializeInstance(this);
		}

		public KeyStorePair(string key, string sessionKey, string sessionArgs)
		{
			PrepareRuntime();
			InitializeInstance(this);
			this.key = key;
			this.sessionKey = sessionKey;
			this.sessionArgs = sessionArgs;
		}

		internal static void PrepareRuntime()
		{
			ComponentStartup.Hooks.eb();
		}

		internal static void InitializeKeyStore()
		{
			EmbeddedResources.EmbeddedAssemblyResolver.EnsureInitialized();
		}
	}
}
