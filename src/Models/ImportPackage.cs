using System.IO.Compression;

namespace settings_exchanger.Models
{
    /// <summary>
    /// Imports a zip package into one MegaCAD version's installation folder.
    /// </summary>
    public class ImportPackage
    {
        public MegaCad Cad;
        public string PackagePath;

        public ImportPackage(MegaCad cad, string path)
        {
            Cad = cad;
            PackagePath = path;
        }

        /// <summary>
        /// Files of the same name are replaced; files the package does not hold stay as they are.
        /// </summary>
        public void Import()
        {
            ZipFile.ExtractToDirectory(PackagePath, Cad.InstallationPath, true);
        }
    }
}
