using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;

using NUnit.Framework;


namespace CSharpUtilities
{
    /// <summary>
    /// SetUp creates a fresh zero-byte file for each test with GetTempFileName. TearDown removes it
    /// along with the subdirectory file.
    /// </summary>
    [TestFixture]
    public class FileUtilitiesTest
    {
        /// <summary>
        /// The directory is never created here, so SafeWriteText has to create missing parent
        /// directories.
        /// </summary>
        static string TempDirectory = Path.Combine(Path.GetTempPath(), "FileUtilitiesTest");
        static string TempDirectoryFile = Path.Combine(TempDirectory, "tmp0000.tmp");

        private string TempFile { get; set; }

        private string Content { get; set; }


        [SetUp]
        public void SetUp()
        {
            TempFile = Path.GetTempFileName();
            // The current time is used as content so that text left over from an earlier run does
            // not match.
            Content = DateTime.Now.ToString();
        }

        [TearDown]
        public void TearDown()
        {
            if (File.Exists(TempFile))
            {
                // Clear ReadOnly, which the locked-file test sets, or File.Delete throws
                // UnauthorizedAccessException.
                File.SetAttributes(TempFile, FileAttributes.Normal);
                File.Delete(TempFile);
            }

            // Delete the file before the directory, because a non-recursive Directory.Delete
            // throws on a non-empty directory.
            if (File.Exists(TempDirectoryFile))
            {
                File.Delete(TempDirectoryFile);
            }
            
            if (Directory.Exists(TempDirectory))
            {
                Directory.Delete(TempDirectory);
            }
        }

        [Test]
        public void TestSafeWriteToWriteableFile()
        {
            Assert.IsTrue(File.Exists(TempFile));

            FileUtilities.SafeWriteText(TempFile, delegate(StreamWriter writer)
            {
                writer.Write(Content);
            });
            Assert.IsTrue(File.Exists(TempFile));

            var newContent = File.ReadAllText(TempFile);
            Assert.AreEqual(Content, newContent);
        }

        [Test]
        public void TestSafeWriteToNewFile()
        {
            File.Delete(TempFile);
            Assert.IsFalse(File.Exists(TempFile));

            FileUtilities.SafeWriteText(TempFile, delegate(StreamWriter writer)
            {
                writer.Write(Content);
            });
            Assert.IsTrue(File.Exists(TempFile));

            var newContent = File.ReadAllText(TempFile);
            Assert.AreEqual(Content, newContent);
        }

        [Test]
        public void TestSafeWriteToSubdirectoryFile()
        {
            // This depends on TearDown having removed the directory after any earlier run.
            Assert.IsFalse(Directory.Exists(TempDirectory));

            FileUtilities.SafeWriteText(TempDirectoryFile, delegate(StreamWriter writer)
            {
                writer.Write(Content);
            });
            Assert.IsTrue(File.Exists(TempDirectoryFile));

            var newContent = File.ReadAllText(TempDirectoryFile);
            Assert.AreEqual(Content, newContent);
        }

        [Test]
        public void TestSafeWriteLockedFileException()
        {
            try
            {
                File.SetAttributes(TempFile, FileAttributes.ReadOnly);
                FileUtilities.SafeWriteText(TempFile, delegate(StreamWriter writer)
                {
                    writer.Write(Content);
                });
                Assert.Fail("Should not be able to write to read-only file.");
            } 
            catch
            {
                // A failed write must leave the original file as it was, which here is the
                // zero-byte content from GetTempFileName.
                var newContent = File.ReadAllText(TempFile);
                Assert.AreEqual(string.Empty, newContent);
            }
        }

        [Test]
        public void TestSafeWriteXml()
        {
            var element = new XElement("Test");

            FileUtilities.SafeWriteXml(TempFile, delegate(XmlWriter writer)
            {
                element.Save(writer);
            });
            Assert.IsTrue(File.Exists(TempFile));

            var newContent = File.ReadAllText(TempFile);
            // The expected text fixes the exact declaration, encoding name and CRLF that the
            // writer emits.
            Assert.AreEqual("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<Test />", newContent);
        }

        [Test]
        public void TestSafeWriteXmlToDesktop()
        {
            // Some OSs do not support assigning extended file attributes when the file is written inside the %TEMP% folder.
            // If the file attributes can not be set, the test fails.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "tmp0000.tmp");
            var element = new XElement("Test");

            FileUtilities.SafeWriteXml(path, delegate(XmlWriter writer)
            {
                element.Save(writer);
            });
            Assert.IsTrue(File.Exists(path));

            var newContent = File.ReadAllText(path);
            Assert.AreEqual("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<Test />", newContent);

            // TearDown does not cover this path, so the test removes the file itself.
            File.Delete(path); 
            Assert.IsFalse(File.Exists(path));
        }
    }
}
