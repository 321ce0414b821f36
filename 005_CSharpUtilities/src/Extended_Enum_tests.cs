using NUnit.Framework;
using System;
using System.Collections;

namespace CSharpUtilities
{
    #region BaseEnumsForTest
    /// <summary>
    /// The values are the three static readonly fields, and GetValues is expected to return exactly
    /// these.
    /// </summary>
    internal class TestSingleEnum : ExtendedEnum<TestSingleEnum>
    {
        private string mTestString;
        public TestSingleEnum(string testString)
        {
            mTestString = testString;
        }

        public string GetTestString
        {
            get { return mTestString; }
        }
        public static readonly TestSingleEnum Test1 = new TestSingleEnum("Test1");
        public static readonly TestSingleEnum Test2 = new TestSingleEnum("Test2");
        public static readonly TestSingleEnum Test3 = new TestSingleEnum("Test3");
    }

    /// <summary>
    /// The wrapped enum members have the values 0, 1 and 2, the same as their declaration order.
    /// </summary>
    internal class TestDoubleEnum : ExtendedEnum<TestDoubleEnum, Enum>
    {
        public TestDoubleEnum(Enum testRealEnum) : base(testRealEnum) {}

        public static readonly TestDoubleEnum Test1 = new TestDoubleEnum(longWeekend.Friday);
        public static readonly TestDoubleEnum Test2 = new TestDoubleEnum(longWeekend.Saturday);
        public static readonly TestDoubleEnum Test3 = new TestDoubleEnum(longWeekend.Sunday);

        private enum longWeekend
        {
            Friday,
            Saturday,
            Sunday
        }
    }

    #endregion

    [TestFixture]
    public class ExtenedeEnumBaseTest
    {
        [Test]
        public void TestGetValuesFromIncorrectType()
        {
            bool res = false;
            try
            {
                // A type that is not an extended enum must raise ArgumentException. Any other
                // exception escapes and fails the test.
                Array dummyArray = ExtendedEnumBase.GetValues(typeof(string));
            }
            catch (ArgumentException)
            {
                res = true;
            }
            NUnit.Framework.Assert.IsTrue(res);
        }
        
        [Test]
        public void TestGetValuesFromExtendedEnumType()
        {
            Array testEnum = ExtendedEnumBase.GetValues(typeof(TestSingleEnum));
            Assert.IsNotNull(testEnum);
            Assert.AreEqual(((ICollection)testEnum).Count, 3);
            foreach(TestSingleEnum enu in testEnum)
            {
                Assert.IsTrue(enu.GetTestString.Contains("Test"));
            }
        }
        
        [Test]
        public void TestGetValuesFromChild()
        {
            // The runtime type of an instance must give the same value set as the declared type.
            Array testEnum = ExtendedEnumBase.GetValues(TestSingleEnum.Test1.GetType());
            Assert.IsNotNull(testEnum);
            Assert.AreEqual(((ICollection)testEnum).Count, 3);
        }

        [Test]
        public void TestIds()
        {
            // These Ids match both the creation order and the underlying longWeekend values, so
            // this test cannot tell which one is used.
            Assert.AreEqual(TestDoubleEnum.Test1.Id, 0);
            Assert.AreEqual(TestDoubleEnum.Test2.Id, 1);
            Assert.AreEqual(TestDoubleEnum.Test3.Id, 2);
        }
    
    }
}
