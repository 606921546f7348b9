using System;
using System.Collections.Generic;
using System.IO;

namespace settings_exchanger
{
    public static class Miscellaneous
    {
        /// <summary>
        /// Recursive copy; file copies never overwrite, so a file already present in the
        /// destination throws IOException.
        /// </summary>
        public static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            // Subdirectories are read before the destination is created, so copying into a folder
            // inside the source does not pick up the new folder.
            DirectoryInfo[] dirs = dir.GetDirectories();

            // If the destination directory doesn't exist, create it.
            Directory.CreateDirectory(destDirName);

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);
                file.CopyTo(temppath, false);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

        /// <summary>
        /// Empties the folder but keeps the folder itself; subfolders are deleted recursively with
        /// all their content.
        /// </summary>
        public static void DeleteFolderContent(string folder)
        {
            //Delete Files
            DirectoryInfo directoryInfo = new DirectoryInfo(folder);
            var files = directoryInfo.GetFiles();
            foreach (var file in files)
            {
                file.Delete();
            }
            //Delete Folders
            var folders = directoryInfo.GetDirectories();
            foreach (var dir in folders)
            {
                Directory.Delete(dir.FullName, true);
            }
        }
    }
}
