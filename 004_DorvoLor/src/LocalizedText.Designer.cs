/// <summary>
///   A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class LocalizedText
{


	private static global::System.Resources.ResourceManager _resourceManager;

	private static global::System.Globalization.CultureInfo _culture;

	/// <summary>
	///   Returns the cached ResourceManager instance used by this class.
	/// </summary>
	internal static global::System.Resources.ResourceManager GetResourceManager()
	{
		if (object.ReferenceEquals(_resourceManager, null))
		{
			var rm = new global::System.Resources.ResourceManager(StringTable.kx(1776921064), typeof(LocalizedText).Assembly);
			_resourceManager = rm;
		}
		return _resourceManager;
	}

	/// <summary>
	///   Overrides the current thread's CurrentUICulture property for all
	///   resource lookups using this strongly typed resource class.
	/// </summary>
	internal static global::System.Globalization.CultureInfo GetCulture()
	{
		return _culture;
	}

	internal static void SetCulture(global::System.Globalization.CultureInfo value)
	{
		_culture = value;
	}

	/// <summary>
	///   Looks up a localized string.
	/// </summary>
	internal static string GetResourceString()
	{
		return GetResourceManager().GetString(StringTable.kx(1776920994), _culture);
	}
}
