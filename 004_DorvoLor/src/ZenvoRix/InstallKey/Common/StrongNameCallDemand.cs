/*
 * Restricts who may call a method. A method calls Demand, which compares that method's assembly
 * with its caller's assembly. It throws SecurityException unless they are the same, either is on
 * an allowed-name list, or both carry the same strong-name public key.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Security;
using System.Security.Policy;
using System.Text;

namespace ZenvoRix.InstallKey.Common
{
    public static class StrongNameCallDemand
    {
        public static void Demand()
        {
            // Frame 1 is the method that called Demand, and frame 2 is that method's caller.
            var stackFrame = new StackFrame(1);
            var declaringAssembly = stackFrame.GetMethod().Module.Assembly;

            stackFrame = new StackFrame(2);
            var originatingAssembly = stackFrame.GetMethod().Module.Assembly;

            ThrowIfUnauthorized(declaringAssembly, originatingAssembly);
        }

        private static void ThrowIfUnauthorized(Assembly declAssembly, Assembly origAssembly)
        {
            var allowedAssemblyNames = new List<string>
                                           {
                                               ReflectionInfo.AssemblyName,
                                               ReflectionInfo.VisualStudioQualityToolsUnitTestingClassLibrary,
                                           };

            var declName = declAssembly.GetName();
            var origName = origAssembly.GetName();

            // The checks run in order: identical full names first, then either simple name on the
            // allowed list, then equal public keys.
            if(origName.FullName == declName.FullName)
            {
                return;
            }

            if(allowedAssemblyNames.Contains(declName.Name))
            {
                return;
            }
            if(allowedAssemblyNames.Contains(origName.Name))
            {
                return;
            }
            
            // Both assemblies must be strong-name signed. An unsigned caller assembly throws here
            // before any comparison.
            var declPK = GetPublicKeyToken(origName);
            var origPK = GetPublicKeyToken(declName);
            if (declPK != origPK)
            {
                throw new SecurityException(ReflectionInfo.AssemblyName + " does NOT permit access to: " +
                                            origName.Name + " from: " + declName.Name);
            }
        }

        private static Assembly GetAssembly(object instance)
        {
            var type = instance.GetType();
            return type.Assembly;
        }

        /// <summary>
        /// Renders the full public key as lowercase hex, two characters per byte: byte 0x0A becomes
        /// "0a".
        /// </summary>
        private static string GetPublicKeyToken(AssemblyName assemblyName)
        {
            var publicKeyToken = assemblyName.GetPublicKey();
            if (publicKeyToken.Length == 0)
            {
                throw new SecurityException(assemblyName.Name + " is not Strong Name signed.");
            }
            // need to change the public key token value into a string...
            var sb = new StringBuilder(publicKeyToken.Length * 2);
            foreach (var b in publicKeyToken)
            {
                sb.Append(b.ToString("x2"));
            }
            var result = sb.ToString().ToLowerInvariant();
            return result;
        }

        private static Assembly GetParentAssemblyCall(Assembly instanceAssembly)
        {
            // Walks up the stack to the first frame in instanceAssembly, then past every
            // consecutive frame in it, and returns the first assembly outside that run.
            var stackTrace = new StackTrace(0);
            var frame = 0;
            var parentAssembly = stackTrace.GetFrame(frame).GetMethod().Module.Assembly;
            while (parentAssembly.FullName != instanceAssembly.FullName)
            {
                frame++;
                parentAssembly = stackTrace.GetFrame(frame).GetMethod().Module.Assembly;
            }
            while (instanceAssembly.FullName == parentAssembly.FullName)
            {
                frame++;
                parentAssembly = stackTrace.GetFrame(frame).GetMethod().Module.Assembly;
            }
            return parentAssembly;
        }
    }
}
