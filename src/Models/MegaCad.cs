using System;
using System.Collections.Generic;
using System.IO;

namespace settings_exchanger.Models
{
    /// <summary>
    /// One installed MegaCAD version, a folder named "MegaCAD ..." in the ProgramFiles folder.
    /// </summary>
    public class MegaCad
    {
        public string Version;
        public string InstallationPath;

        public MegaCad(string installationPath)
        {
            InstallationPath = installationPath;
            Version = Path.GetFileName(installationPath);
        }

        /// <summary>
        /// Without a ProgramFiles folder or a MegaCAD folder in it, the list is empty.
        /// </summary>
        public static List<MegaCad> getInstalledMccVersions()
        {
            var cads = new List<MegaCad>();
            var programFiles = Environment.GetEnvironmentVariable("ProgramFiles");
            if (string.IsNullOrEmpty(programFiles) || !Directory.Exists(programFiles))
                return cads;

            foreach (var folder in Directory.GetDirectories(programFiles, "MegaCAD*"))
            {
                cads.Add(new MegaCad(folder));
            }
            return cads;
        }
    }
}
