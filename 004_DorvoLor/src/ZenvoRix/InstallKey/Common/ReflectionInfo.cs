namespace ZenvoRix.InstallKey.Common
{
    /// <summary>
    /// Names of the assemblies that StrongNameCallDemand lets through without a strong name check.
    /// </summary>
    public static class ReflectionInfo
    {
        public static readonly string AssemblyName = typeof(ReflectionInfo).Assembly.GetName().Name;

        public const string VisualStudioQualityToolsUnitTestingClassLibrary = "Microsoft.VisualStudio.QualityTools.UnitTestFramework";
    }
}
