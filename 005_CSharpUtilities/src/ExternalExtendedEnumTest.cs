using NUnit.Framework;
using System;

namespace CSharpUtilities
{
    [System.Reflection.Obfuscation(Exclude = true)]
    internal class ExternalBall : ExtendedEnum<ExternalBall, string>
    {
        public ExternalBall(string testString) : base(testString) { }

        public static readonly ExternalBall GolfBall = new ExternalBall("GolfBall");

        public static readonly ExternalBall BasketBall = new ExternalBall("BasketBall");
    }

    internal class TestIntEnum : ExtendedEnum<TestIntEnum, int>
    {
        public TestIntEnum(int testInt) : base(testInt) { }
        public static readonly TestIntEnum TestInt1 = new TestIntEnum(0);
    }

    /// <summary>
    /// This is a separate type whose value set must not mix with ExternalBall's, even though the
    /// names look alike.
    /// </summary>
    internal class DuplicatedExternalBall : ExtendedEnum<DuplicatedExternalBall, string>
    {
        public DuplicatedExternalBall(string ballName) : base(ballName) { }

        public static readonly DuplicatedExternalBall DuplicatedGolfBall = new DuplicatedExternalBall("GolfBall2");

        public static readonly DuplicatedExternalBall DuplicatedBasketBall = new DuplicatedExternalBall("BasketBall2");
    }

    /// <summary>
    /// Values of this subclass are counted under ExternalBall, which gives ExternalBall three
    /// values instead of two.
    /// </summary>
    internal class DerivedExternalBall : ExternalBall
    {
        public DerivedExternalBall(string ballName) : base(ballName) { }

        public static readonly DerivedExternalBall DerivedGolfBall = new DerivedExternalBall("DerivedGolfBall2");
    }

    //intentionally create value during static constructor
    internal class BallWithStaticConstructor : ExtendedEnum<BallWithStaticConstructor, string>
    {
        public BallWithStaticConstructor(string name) : base(name) { }

        /// <summary>
        /// The value is created in the static constructor without being kept in a field, and it
        /// must still be registered.
        /// </summary>
        static BallWithStaticConstructor()
        {
            new BallWithStaticConstructor("Ball1");
        }
    }
    
    [TestFixture]
    public class ExternalExtendeEnumTest
    {
        [Test]
        public void TestStaticConstrutor()
        {
            //1 value is created in static constructor
            Assert.AreEqual(ExtendedEnum<BallWithStaticConstructor, string>.Values.Length, 1);
        }
        
        [Test]
        public void TestIsDefined()
        {
            // IsDefined accepts either an instance or its raw underlying value.
            Assert.IsTrue(ExtendedEnum<ExternalBall, string>.IsDefined("GolfBall"));
            Assert.IsTrue(ExtendedEnum<ExternalBall, string>.IsDefined(ExternalBall.GolfBall));
            Assert.IsTrue(ExtendedEnum<TestIntEnum, int>.IsDefined(TestIntEnum.TestInt1));
            // Here 0 is the raw int value, not an instance.
            Assert.IsTrue(ExtendedEnum<TestIntEnum, int>.IsDefined(0));
            Assert.IsFalse(ExtendedEnum<ExternalBall, string>.IsDefined("SomeBall"));
        }

        [Test]
        public void TestGetExtendedEnum()
        {
            Assert.IsNotNull(ExtendedEnum<ExternalBall, string>.GetExtendedEnum("GolfBall"));
            Assert.IsNull(ExtendedEnum<ExternalBall, string>.GetExtendedEnum("SomeBall"));
        }

        [Test]
        public void TestDerivedExternalExtendedEnum()
        {
            Assert.IsNotNull(DerivedExternalBall.DerivedGolfBall);
            // The count includes the derived value, which makes 3.
            Assert.AreEqual(ExtendedEnum<ExternalBall, string>.Values.Length, 3);
        }

        [Test]
        public void TestExtendedEnumDuplication()
        {
            // The same count of 3 is expected here without touching DerivedExternalBall, so the
            // registration must not depend on test order.
            Assert.AreEqual(ExtendedEnum<ExternalBall, string>.Values.Length, 3);
            Assert.AreEqual(ExtendedEnum<DuplicatedExternalBall, string>.Values.Length, 2);
        }

        [Test]
        public void TestCompareExtendedEnums()
        {
            Assert.AreEqual(ExternalBall.GolfBall, ExternalBall.GolfBall);
            Assert.AreNotEqual(ExternalBall.GolfBall, ExternalBall.BasketBall);
        }

        [Test]
        public void TestEqualsExtendedEnums()
        {
            // Equals matches an instance against its raw underlying value as well as against
            // instances. An unrelated object is never equal.
            Assert.IsTrue(ExternalBall.BasketBall.Equals("BasketBall"));
            Assert.IsTrue(ExternalBall.GolfBall.Equals(ExternalBall.GolfBall));
            Assert.IsFalse(ExternalBall.BasketBall.Equals("SomeUndefinedBall"));    
            Assert.IsFalse(ExternalBall.BasketBall.Equals(new object()));

            Assert.IsTrue(TestIntEnum.TestInt1.Equals(TestIntEnum.TestInt1));
            Assert.IsTrue(TestIntEnum.TestInt1.Equals(0));
            Assert.IsFalse(TestIntEnum.TestInt1.Equals(1));
        }
    }
}
