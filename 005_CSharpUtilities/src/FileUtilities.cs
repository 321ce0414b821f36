using System;
using System.IO;
using System.Text;
using System.Xml;

namespace CSharpUtilities
{
    /// <summary>
    /// Writes files so that a failed write never leaves a half-written target: the content goes to
    /// a temporary file beside the target, which then replaces the target and is checked against it.
    /// </summary>
    public static class FileUtilities
    {
        public static void SafeWriteText(string path, Action<StreamWriter> write)
        {
            SafeWrite(path, delegate(string tempFile)
            {
                using (StreamWriter writer = new StreamWriter(tempFile))
                {
                    write(writer);
                }
            }, HasSameContent);
        }

        /// <summary>
        /// Writes indented UTF-8 XML with CRLF line ends.
        /// </summary>
        public static void SafeWriteXml(string path, Action<XmlWriter> write)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineChars = "\r\n";
            settings.Encoding = new UTF8Encoding(false);

            SafeWrite(path, delegate(string tempFile)
            {
                using (XmlWriter writer = XmlWriter.Create(tempFile, settings))
                {
                    write(writer);
                }
            }, HasSameContent);
        }

        /// <summary>
        /// Creates the target's folder when missing, refuses a read-only target (leaving it as it
        /// was), writes the temporary file, copies it over the target and validates the result.
        /// </summary>
        private static void SafeWrite(string path, Action<string> writeTempFile, ValidateMethod validate)
        {
            string fullPath = Path.GetFullPath(path);
            string directory = Path.GetDirectoryName(fullPath);
            Directory.CreateDirectory(directory);

            if (File.Exists(fullPath) && (File.GetAttributes(fullPath) & FileAttributes.ReadOnly) != 0)
            {
                throw new UnauthorizedAccessException("The file is read-only: " + fullPath);
            }

            string tempFile = Path.Combine(directory, Path.GetRandomFileName());
            try
            {
                writeTempFile(tempFile);
                File.Copy(tempFile, fullPath, true);
                if (!validate(tempFile, fullPath))
                {
                    throw new IOException("The written file does not match its content: " + fullPath);
                }
            }
            finally
            {
                if (File.Exists(tempFile))
                {
                    File.Delete(tempFile);
                }
            }
        }

        private static bool HasSameContent(string tempFileName, string destinationFileName)
        {
            byte[] expected = File.ReadAllBytes(tempFileName);
            byte[] actual = File.ReadAllBytes(destinationFileName);
            if (expected.Length != actual.Length)
            {
                return false;
            }
            for (int i = 0; i < expected.Length; i++)
            {
                if (expected[i] != actual[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
