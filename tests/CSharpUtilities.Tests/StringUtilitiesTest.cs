/*
 * Checks that StringUtilities.StrCmpLogicalW compares runs of digits by their numeric value, and
 * that a name sorts before a longer name it is a prefix of.
 */
using NUnit.Framework;

namespace CSharpUtilities
{
    /// <summary>
    /// The order the explorers sort names in (ExplorerNodesComparer).
    /// </summary>
    [TestFixture]
    public class StringUtilitiesTest
    {
        [Test]
        public void TestStrCmpLogicalWOrdersNumbersByValue()
        {
            Assert.IsTrue(StringUtilities.StrCmpLogicalW("Box2", "Box10") < 0);
            // Letter case does not decide ahead of the number: 10 against 9 still orders the
            // uppercase name after the lowercase one.
            Assert.IsTrue(StringUtilities.StrCmpLogicalW("Box10", "box9") > 0);
            Assert.IsTrue(StringUtilities.StrCmpLogicalW("Box", "Box1") < 0);
        }
    }
}
