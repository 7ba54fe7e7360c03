/*
 * Loads a license checker by reflection from an assembly embedded as a resource and turns its
 * integer status into a bool. The first construction caches the loaded type and the machine info
 * in statics, so later instances reuse them. Each instance builds the checker with the product
 * name, the machine info and its six caller strings.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using RalraVia.QualaVia;

namespace AssemblyBridge
{
    class LicenseClient
    {
        internal static bool UseStrictResult = false;
        private static Type loaderType = null;
        private static string machineInfo;
        
        private object instance;
        private MethodInfo checkMethod;
        private MethodInfo messageMethod;
        private object[] noArgs = new object[] { };
        private bool messageShown = false;
        
        /// <summary>
        /// Read once when the type is initialized, so a missing resource makes every use of this
        /// class fail.
        /// </summary>
        private static byte[] embeddedAssembly = ReadEmbeddedAssembly();

        // The built Final.dll, embedded in this assembly as the resource "Final.dll".
        private static byte[] ReadEmbeddedAssembly()
        {
            using (Stream stream = typeof(LicenseClient).Assembly.GetManifestResourceStream("Final.dll"))
            using (MemoryStream bytes = new MemoryStream())
            {
                stream.CopyTo(bytes);
                return bytes.ToArray();
            }
        }

        public LicenseClient(string a, string b, string c, string d, string e, string f)
        {
            if (loaderType == null)
            {
                // Machine name and License.MachineId joined by a tab, e.g. "PC1\tAB12...".
                machineInfo = Environment.MachineName + "\t" + License.MachineId;
                Assembly oAssembly = Assembly.Load(embeddedAssembly);
                loaderType = oAssembly.GetType("Final.Licensing.LicenseCheck");
            }

            Type[] p = new Type[]{
                typeof (string),
                typeof (string),
                typeof (string),
                typeof (string),
                typeof (string),
                typeof (string),
                typeof (string),
                typeof (string)
            };

            // Looks up the eight-string constructor that matches the argument array below.
            ConstructorInfo z = loaderType.GetConstructor(p);

            instance = z.Invoke(new object[] {
                "Depth Analyzer Pro",
                machineInfo,
                a,
                b,
                c,
                d,
                e,
                f
            });

            checkMethod = loaderType.GetMethod("GetStatus");
            messageMethod = loaderType.GetMethod("GetErrorMessage");
        }

        public bool TryCheck(out string message)
        {
            message = null;
            int r = (int)checkMethod.Invoke(instance, noArgs);
            // The error text is fetched only on the first -1 result per instance; later -1 results
            // leave message null.
            if (r == -1 && messageShown == false)
            {
                message = (string)messageMethod.Invoke(instance, noArgs);
                messageShown = true;
            }
            // in strict mode only a result of 1 counts as valid
            if (UseStrictResult == true)
            {
                // For example, status 2 gives false here but true in the non-strict branch; 0 and
                // -1 are false in both.
                return r == 1 ? true : false;
            }
            else
            {
                return r > 0 ? true : false;
            }
        }
    }
}
