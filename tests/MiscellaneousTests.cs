/*
 * Checks that Miscellaneous.DirectoryCopy copies files and nested folders into a new destination,
 * and that DeleteFolderContent empties a folder without removing it.
 */
using System.IO;
using Xunit;

namespace settings_exchanger.Tests
{
    public class MiscellaneousTests
    {
        [Fact]
        public void DirectoryCopyCopiesSubfoldersWithoutOverwritingAndDeleteFolderContentKeepsTheFolder()
        {
            var root = TestFolders.NewTemp();
            var source = Path.Combine(root, "source");
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.WriteAllText(Path.Combine(source, "a.txt"), "a");
            File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "b");
            // dest is not created beforehand, so DirectoryCopy has to create it.
            var dest = Path.Combine(root, "dest");

            Miscellaneous.DirectoryCopy(source, dest, true);
            Assert.Equal("a", File.ReadAllText(Path.Combine(dest, "a.txt")));
            Assert.Equal("b", File.ReadAllText(Path.Combine(dest, "sub", "b.txt")));
            // A second copy into the now filled destination must throw IOException, since existing
            // files are not overwritten.
            Assert.Throws<IOException>(() => Miscellaneous.DirectoryCopy(source, dest, true));

            Miscellaneous.DeleteFolderContent(dest);
            Assert.True(Directory.Exists(dest));
            Assert.Empty(Directory.EnumerateFileSystemEntries(dest));
            // Removes the whole temp root, source included.
            Directory.Delete(root, true);
        }
    }
}
