/*
 * Tests finding, exporting and importing settings packages on temp copies of the stubs MegaCAD
 * 2021 folder. Two tests change process-wide state, the ProgramFiles variable and
 * Settings.Default.defaultExportPath, and restore the old value in a finally block. An export is
 * checked through the zip it leaves in the target folder, which is found by the pattern
 * "<version>_*.zip". An import is checked by comparing file contents between a source and a target
 * installation.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using settings_exchanger.Models;
using settings_exchanger.Properties;
using settings_exchanger.Structs;
using Xunit;

namespace settings_exchanger.Tests
{
    public class PackageTests
    {
        [Fact]
        public void InstalledVersionsAreTheMegaCadFoldersInProgramFiles()
        {
            // The old value is kept so the finally block can restore it even when an assertion
            // fails.
            var old = Environment.GetEnvironmentVariable("ProgramFiles");
            var root = TestFolders.NewTemp();
            try
            {
                TestFolders.CopyStandIn(root, "MegaCAD 2021");
                TestFolders.CopyStandIn(root, "MegaCAD 2023");
                // "Other" does not match the MegaCAD* pattern, so only the two MegaCAD folders are
                // expected.
                Directory.CreateDirectory(Path.Combine(root, "Other"));
                Environment.SetEnvironmentVariable("ProgramFiles", root);
                // Sorted because Directory.GetDirectories gives no fixed order.
                var versions = MegaCad.getInstalledMccVersions().Select(c => c.Version).OrderBy(v => v);
                Assert.Equal(new[] { "MegaCAD 2021", "MegaCAD 2023" }, versions);

                // A folder that does not exist takes the early return in getInstalledMccVersions,
                // giving an empty list.
                Environment.SetEnvironmentVariable("ProgramFiles", Path.Combine(root, "missing"));
                Assert.Empty(MegaCad.getInstalledMccVersions());
            }
            finally
            {
                Environment.SetEnvironmentVariable("ProgramFiles", old);
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void ExportWritesTheChosenItemsIntoTheGivenFolder()
        {
            var root = TestFolders.NewTemp();
            var cad = new MegaCad(TestFolders.CopyStandIn(root, "MegaCAD 2021"));
            // The nested file checks that subfolders are packed; menu.dat is then deleted, so the
            // chosen Menu item has no file and the expected entry list holds no menu entry.
            Directory.CreateDirectory(Path.Combine(cad.InstallationPath, "partslist", "sub"));
            File.WriteAllText(Path.Combine(cad.InstallationPath, "partslist", "sub", "deep.txt"), "deep");
            File.Delete(Path.Combine(cad.InstallationPath, "menu.dat"));
            var stte = new SettingsToExport();
            // A default struct has every flag false, so AnyActivated starts false.
            Assert.False(stte.AnyActivated());
            stte.Allstl = true;
            stte.PartsList = true;
            stte.Menu = true;
            Assert.True(stte.AnyActivated());
            var target = Path.Combine(root, "out");
            Directory.CreateDirectory(target);

            // Export returns the folder it wrote to, which here must be the given target.
            Assert.Equal(target, new ExportPackage(cad, stte).Export(target));

            using (var zip = ZipFile.OpenRead(Directory.GetFiles(target, "MegaCAD 2021_*.zip").Single()))
            {
                // Ordinal order keeps the comparison independent of culture, and the expected
                // names use forward slashes.
                var names = zip.Entries.Select(e => e.FullName).OrderBy(n => n, StringComparer.Ordinal);
                Assert.Equal(new[] { "allstl.dat", "partslist/parts.txt", "partslist/sub/deep.txt" }, names);
                using (var reader = new StreamReader(zip.GetEntry("allstl.dat").Open()))
                    Assert.Equal(File.ReadAllText(Path.Combine(cad.InstallationPath, "allstl.dat")), reader.ReadToEnd());
                using (var reader = new StreamReader(zip.GetEntry("partslist/sub/deep.txt").Open()))
                    Assert.Equal("deep", reader.ReadToEnd());
            }
            Directory.Delete(root, true);
        }

        [Fact]
        public void ExportWithoutFolderCreatesAndUsesTheDefaultExportFolder()
        {
            var old = Settings.Default.defaultExportPath;
            var root = TestFolders.NewTemp();
            try
            {
                var cad = new MegaCad(TestFolders.CopyStandIn(root, "MegaCAD 2021"));
                Settings.Default.defaultExportPath = Path.Combine(root, "exports");
                var stte = new SettingsToExport();
                stte.Dimval = true;

                // With a null folder, the configured default path is expected as the result; the
                // test does not create it beforehand, and the zip must appear there.
                Assert.Equal(Settings.Default.defaultExportPath, new ExportPackage(cad, stte).Export(null));
                Assert.Single(Directory.GetFiles(Settings.Default.defaultExportPath, "MegaCAD 2021_*.zip"));
            }
            finally
            {
                Settings.Default.defaultExportPath = old;
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void ImportReplacesThePackagedItemsAndKeepsTheOthers()
        {
            var root = TestFolders.NewTemp();
            var source = new MegaCad(TestFolders.CopyStandIn(Path.Combine(root, "a"), "MegaCAD 2021"));
            var target = new MegaCad(TestFolders.CopyStandIn(Path.Combine(root, "b"), "MegaCAD 2021"));
            // Every target file gets a marker text, so any file the import does not replace still
            // reads "target's own".
            foreach (var file in Directory.GetFiles(target.InstallationPath, "*", SearchOption.AllDirectories))
                File.WriteAllText(file, "target's own");
            var stte = new SettingsToExport();
            stte.Allstl = true;
            stte.PartsList = true;
            var folder = new ExportPackage(source, stte).Export(root);

            new ImportPackage(target, Directory.GetFiles(folder, "*.zip").Single()).Import();

            foreach (var item in new[] { "allstl.dat", Path.Combine("partslist", "parts.txt") })
                Assert.Equal(File.ReadAllText(Path.Combine(source.InstallationPath, item)),
                    File.ReadAllText(Path.Combine(target.InstallationPath, item)));
            // Dimval was not chosen for the package, so dimval.dat keeps the marker text.
            Assert.Equal("target's own", File.ReadAllText(Path.Combine(target.InstallationPath, "dimval.dat")));
            Directory.Delete(root, true);
        }
    }
}
