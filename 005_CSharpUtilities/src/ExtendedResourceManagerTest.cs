using NUnit.Framework;
using System;
using System.Resources;
using System.Drawing.Imaging;

namespace CSharpUtilities
{
    [TestFixture]
    public class ExtendedResourceManagerTest
    {
        [Test]
        public void TestGetNull()
        {
            bool success = false;
            try
            {
                mEmptyManager.GetObject(null);
            }
            catch (ArgumentNullException)
            {
                success = true;
            }
            
            // Passes only if an ArgumentNullException escapes; any other exception type fails the
            // test rather than setting the flag.
            Assert.IsTrue(success);
        }

        [Test]
        public void TestGetInvalidKey()
        {
            bool success = false;
            try
            {
                // The manager built without a type has no resources to look up, so this call is
                // expected to throw ArgumentNullException, not return null.
                mEmptyManager.GetObject("TestString");
            }
            catch (ArgumentNullException)
            {
                success = true;
            }

            Assert.IsTrue(success);
        }

        [Test]
        public void TestGetString()
        {
            Assert.AreEqual("Test test test", mResourceManager.GetString("TestString"));
        }

        [Test]
        public void TestGetMultiIcon()
        {
            Assert.IsNotNull(mResourceManager.GetMultiIcon("TestMultiIcon"));
            Assert.IsNotNull(mResourceManager.GetMultiIcon("TestSingleIcon"));
            // An unknown key must yield null rather than throw, unlike the manager built without a
            // type.
            Assert.IsNull(mResourceManager.GetMultiIcon("InvalidKey"));
        }

        [Test]
        public void TestGetIcon()
        {
            Assert.IsNotNull(mResourceManager.GetIcon("TestSingleIcon"));
            Assert.IsNull(mResourceManager.GetIcon("InvalidKey"));
        }

        [Test]
        public void TestGetImage()
        {
            Assert.IsNotNull(mResourceManager.GetImage("TestSingleIcon"));
            Assert.IsNull(mResourceManager.GetImage("InvalidKey"));
        }

        private ExtendedResourceManager mEmptyManager = new ExtendedResourceManager();
        /// <summary>
        /// The empty marker class only supplies the type used to locate the test resources.
        /// </summary>
        private ExtendedResourceManager mResourceManager = new ExtendedResourceManager(typeof(ExtendedResourceManagerTestResources));
    }

    internal class ExtendedResourceManagerTestResources
    { }
}
