using System;
using NUnit.Framework;

namespace CSharpUtilities
{
    /// <summary>
    /// Test for the DelegateCaller functioanlity.
    /// </summary>
    [TestFixture]
    public class DelegateCallerTest
    {
        #region Public Methods

        /// <summary>
        /// Setup to call before each test method is executed.
        /// </summary>
        [SetUp]
        public void SetUp()
        {
            // The same fixture instance runs every test, so handlers and flags from the previous
            // test must be cleared.
            MockEvent = null;
            mOneCalled = false;
            mTwoCalled = false;
        }

        /// <summary>
        /// Test calling null event handler. 
        /// </summary>
        [Test]
        public void TestCallEmptyDelegate()
        {
            // Calling with a null delegate must do nothing and must not throw.
            DelegateCaller.Call(MockEvent, this, EventArgs.Empty);
            Assert.IsFalse(mOneCalled);
            Assert.IsFalse(mTwoCalled);
        }

        /// <summary>
        /// Test valid call.
        /// </summary>
        [Test]
        public void TestCallValid()
        {
            MockEvent += HandleEventOne;
            DelegateCaller.Call(MockEvent, this, EventArgs.Empty);
            Assert.IsTrue(mOneCalled);
            Assert.IsFalse(mTwoCalled);
        }

        /// <summary>
        /// Test call with multiple event handlers.
        /// </summary>
        [Test]
        public void TestCallMultiple()
        {
            MockEvent += HandleEventOne;
            MockEvent += HandleEventTwo;
            // Every delegate in the invocation list must run, not just the last one added.
            DelegateCaller.Call(MockEvent, this, EventArgs.Empty);

            Assert.IsTrue(mOneCalled);
            Assert.IsTrue(mTwoCalled);
        }

        #endregion 

        #region Private Methods

        /// <summary>
        /// First mock event handler.
        /// </summary>
        void HandleEventOne(object sender, EventArgs e)
        {
            // AreSame checks that the sender and args reach each handler by reference, unchanged.
            Assert.AreSame(this, sender);
            Assert.AreSame(EventArgs.Empty, e);
            mOneCalled = true;
        }

        /// <summary>
        /// Second mock event handler.
        /// </summary>
        void HandleEventTwo(object sender, EventArgs e)
        {
            Assert.AreSame(this, sender);
            Assert.AreSame(EventArgs.Empty, e);
            mTwoCalled = true;
        }

        #endregion

        #region Private Variables

        /// <summary>
        /// Mock event to test calling.
        /// </summary>
        event EventHandler MockEvent;

        /// <summary>
        /// Boolean to track if mock delegate one is called.
        /// </summary>
        bool mOneCalled;

        /// <summary>
        /// Boolean to track if mock delegate two is called.
        /// </summary>
        bool mTwoCalled;

        #endregion
    }
}
