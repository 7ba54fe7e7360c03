using System.IO;
using ZenvoRix.InstallKey.Common;

    /// <summary>
    /// Supplies one identifier per ready fixed disk, from its name, format and size.
    /// </summary>
    internal sealed class DiskIdentifierFinder : IdentifierFinderBase
    {
        public override void LoadIdentifiers()
        {
            this.Identifiers().Clear();

            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.DriveType == DriveType.Fixed && drive.IsReady)
                {
                    this.Identifiers().Add(new InstallIdentifier("DISK", drive.Name + "|" + drive.DriveFormat + "|" + drive.TotalSize));
                }
            }
        }
    }
