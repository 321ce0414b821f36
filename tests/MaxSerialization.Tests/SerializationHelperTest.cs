/*
 * Writes a settings object with ShowAtStartup set to false to a new temporary file and reads it
 * back through SerializationHelper. It also checks that reading a missing file or a cut-off XML
 * document throws.
 */
using System;
using System.IO;
using NUnit.Framework;

namespace MaxSerialization
{
    /// <summary>
    /// The welcome screen's settings file as WelcomeMax's App saves it on exit and loads it at start.
    /// </summary>
    [TestFixture]
    public class SerializationHelperTest
    {
        private string mPath;

        [SetUp]
        public void SetUp()
        {
            // GetTempFileName creates an empty file, so every test starts with a real file at
            // mPath.
            mPath = Path.GetTempFileName();
        }

        [TearDown]
        public void TearDown()
        {
            File.Delete(mPath);
        }

        [Test]
        public void TestSavedSettingsReadBack()
        {
            ApplicationProperties settings = new ApplicationProperties();
            settings.ShowAtStartup = false;

            SerializationHelper.SerializeObject(settings, mPath);

            Assert.IsFalse(SerializationHelper.DeserializeObject(mPath).ShowAtStartup);
        }

        [Test]
        public void TestMissingOrCorruptFileThrows()
        {
            // The second delete in TearDown is harmless because File.Delete does not throw when
            // the file is already gone.
            File.Delete(mPath);
            Assert.Throws<FileNotFoundException>(() => SerializationHelper.DeserializeObject(mPath));

            // The XML is cut off after an opening element, so reading it fails as a parse error,
            // not as a file error.
            File.WriteAllText(mPath, "<ApplicationProperties><ShowAtStartup>");
            Assert.Throws<InvalidOperationException>(() => SerializationHelper.DeserializeObject(mPath));
        }
    }
}
