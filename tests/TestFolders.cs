using System;
using System.IO;
using Xunit;

// Settings.Default, the environment and the export's temp folder are shared by all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace settings_exchanger.Tests
{
    /// <summary>
    /// Temp folders and copies of the stand-in installation in stubs/.
    /// </summary>
    public static class TestFolders
    {
        public static string NewTemp()
        {
            var path = Path.Combine(Path.GetTempPath(), "mcc-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Copies stubs/ProgramFiles/MegaCAD 2021 into the folder under the given name.
        /// </summary>
        public static string CopyStandIn(string programFiles, string name)
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
                dir = dir.Parent;
            var target = Path.Combine(programFiles, name);
            Miscellaneous.DirectoryCopy(Path.Combine(dir.FullName, "stubs", "ProgramFiles", "MegaCAD 2021"), target, true);
            return target;
        }
    }
}
