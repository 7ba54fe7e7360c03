// The start-up hooks each class calls first (static constructors, constructors). The assembly embeds no other
// assemblies and has nothing to prepare, so they do nothing.
namespace EmbeddedResources
{
    internal static class EmbeddedAssemblyResolver
    {
        internal static void EnsureInitialized()
        {
        }
    }
}

namespace ComponentStartup
{
    internal static class Hooks
    {
        internal static void eb()
        {
        }
    }
}

namespace Final.Licensing
{
    public partial class LicenseCheck
    {
        private static void InitializeInstance(LicenseCheck instance)
        {
        }
    }
}

namespace Final
{
    public partial class KeyStorePair
    {
        private static void InitializeInstance(KeyStorePair instance)
        {
        }
    }
}

namespace LicenseEvaluation
{
    internal partial class EvaluationForm
    {
        private static void au(EvaluationForm form)
        {
        }
    }
}

namespace PromptDialogs
{
    internal partial class PromptDialog
    {
        private static void bct80ok4GPFMfCv9HnR(PromptDialog dialog)
        {
        }
    }
}
