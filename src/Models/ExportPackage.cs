/*
 * Builds a settings zip for one MegaCAD installation. Export picks the target folder, then empties
 * a fixed staging folder under the temp path. It copies each chosen .dat file and, if chosen, the
 * partslist folder from the installation into staging, then zips staging into the target folder.
 * The staging folder is shared by every export.
 */
using System;
using System.IO;
using System.IO.Compression;
using settings_exchanger.Properties;
using settings_exchanger.Structs;

namespace settings_exchanger.Models
{
    /// <summary>
    /// Writes the chosen settings items of one MegaCAD version into a zip package.
    /// </summary>
    public class ExportPackage
    {
        public MegaCad Cad;
        public SettingsToExport ToExport;

        public ExportPackage(MegaCad cad, SettingsToExport settings)
        {
            Cad = cad;
            ToExport = settings;
        }

        /// <summary>
        /// Writes the package into the given folder, or into the default export folder when it is
        /// null, and returns the folder used. Chosen items the installation lacks are left out.
        /// </summary>
        public string Export(string path)
        {
            // Only the default folder is created here, so a caller-given path must already exist
            // for the zip to be written.
            if (path == null)
            {
                path = Settings.Default.defaultExportPath;
                Directory.CreateDirectory(path);
            }

            var staging = Path.Combine(Path.GetTempPath(), "Mcc-Settings-Exchanger");
            Directory.CreateDirectory(staging);
            // Emptying staging keeps files from an earlier export out of this zip.
            Miscellaneous.DeleteFolderContent(staging);

            var files = new (bool Chosen, string Name)[]
            {
                (ToExport.Allstl, "allstl.dat"),
                (ToExport.Dimval, "dimval.dat"),
                (ToExport.Keymapping, "keymapping.dat"),
                (ToExport.LastMacFactor, "lastmacfactor.dat"),
                (ToExport.Laygrp, "laygrp.dat"),
                (ToExport.LaygrpSw, "laygrp_sw.dat"),
                (ToExport.Linetyp, "linetyp.dat"),
                (ToExport.Lstyle, "lstyle.dat"),
                (ToExport.Material, "material.dat"),
                (ToExport.Txtval, "txtval.dat"),
                (ToExport.Menu, "menu.dat"),
                (ToExport.Views, "views.dat"),
                (ToExport.Xhatch, "xhatch.dat"),
            };
            foreach (var file in files)
            {
                var source = Path.Combine(Cad.InstallationPath, file.Name);
                // Items that are chosen but absent from the installation are skipped without any
                // error.
                if (file.Chosen && File.Exists(source))
                    File.Copy(source, Path.Combine(staging, file.Name));
            }

            var partsList = Path.Combine(Cad.InstallationPath, "partslist");
            if (ToExport.PartsList && Directory.Exists(partsList))
                Miscellaneous.DirectoryCopy(partsList, Path.Combine(staging, "partslist"), true);

            // The name joins the version folder name with the current local time, down to the
            // second.
            var zipName = $"{Cad.Version}_{DateTime.Now:yyyy-MM-dd_HH-mm-ss}.zip";
            ZipFile.CreateFromDirectory(staging, Path.Combine(path, zipName));
            // This returns the folder, not the path of the zip file.
            return path;
        }
    }
}
