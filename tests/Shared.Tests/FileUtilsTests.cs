/*
 * Tests FileUtils against a temporary folder that each test sets as Application.RootPath. They
 * cover writing and reading back lines and bytes, rejecting a blank name, deleting, and image
 * lookup either in the Phone folder beside the test assemblies or in a skin subfolder of the root.
 */
using System;
using System.IO;
using System.Text;
using Shared;
using Shared.IO;
using Xunit;

namespace Shared.Tests
{
    public class FileUtilsTests
    {
        /// <summary>
        /// This is static, so both tests share one temporary folder created once for the class.
        /// </summary>
        static readonly string Root = Directory.CreateTempSubdirectory().FullName;

        public FileUtilsTests()
        {
            // xUnit builds a new instance for each test, so RootPath is reset before every test.
            Application.RootPath = Root;
        }

        [Fact]
        public void SavesAndLoadsFilesUnderRootPath()
        {
            Assert.True(FileUtils.WriteFileByBytes("lines.txt", Encoding.UTF8.GetBytes("one\ntwo")));
            // The padded name " bytes.bin " is read back as "bytes.bin", so names are trimmed; a
            // name of only spaces makes the write return false.
            Assert.True(FileUtils.WriteFileByInputStream(" bytes.bin ", new MemoryStream(new byte[] { 1, 2, 3 })));
            Assert.False(FileUtils.WriteFileByBytes("  ", new byte[] { 1 }));

            Assert.Equal(new[] { "one", "two" }, FileUtils.ReadStringList("lines.txt", Encoding.UTF8));
            Assert.Equal(new byte[] { 1, 2, 3 }, FileUtils.ReadFile("bytes.bin"));
            string path = Path.Combine(Root, "bytes.bin");
            using (Stream stream = FileUtils.GetStreamFromResource(path))
            {
                Assert.Equal(3, stream.Length);
            }
            FileUtils.DeleteFile(path);
            // After the delete, both reads return empty results instead of throwing.
            Assert.Empty(FileUtils.ReadFile("bytes.bin"));
            Assert.Empty(FileUtils.ReadStringList("bytes.bin", Encoding.UTF8));
        }

        [Fact]
        public void FindsImagesInThePhoneFolderOrTheSkin()
        {
            string bundled = Path.Combine(AppContext.BaseDirectory, "Phone", "icon.png");
            Directory.CreateDirectory(Path.GetDirectoryName(bundled));
            File.WriteAllBytes(bundled, new byte[] { 7 });
            string skinned = Path.Combine(Root, "Night", "icon.png");
            Directory.CreateDirectory(Path.GetDirectoryName(skinned));
            File.WriteAllBytes(skinned, new byte[] { 8 });

            // With no skin set, the Phone copy wins even though Root/Night also holds icon.png;
            // once Skin is "Night", the skin copy is preferred over the Phone copy.
            Assert.Equal(bundled, FileUtils.GetImageFilePath("icon.png"));
            Assert.Equal(new byte[] { 7 }, FileUtils.ReadImage1("icon.png"));
            Application.Skin = "Night";
            try
            {
                Assert.Equal(skinned, FileUtils.GetImageFilePath("icon.png"));
            }
            finally
            {
                // Application is static, so Skin is cleared even if the assert fails, to keep it
                // from leaking into later lookups.
                Application.Skin = null;
            }
            // A missing image gives an empty string, not null, and ReadImage1 gives an empty
            // array.
            Assert.Equal("", FileUtils.GetImageFilePath("missing.png"));
            Assert.Empty(FileUtils.ReadImage1("missing.png"));
        }
    }
}
