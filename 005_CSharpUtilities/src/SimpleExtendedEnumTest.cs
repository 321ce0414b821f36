using System;

using NUnit.Framework;

namespace CSharpUtilities
{
	#region SimpleExtendedEnumTest

	[TestFixture]
	public class SimpleExtendedEnumTest
	{
		[Test]
		public void TestStaticConstrutor()
		{
			// Values is read before any BallNotYetReferenced member has been touched. The expected
			// count of 1 matches its single static field.
			Assert.AreEqual(
				ExtendedEnum<BallNotYetReferenced>.Values.Length, 1);
		}

		[Test]
		public void TestDerivedBall()
		{
			// 4 is the three Ball fields plus DerivedBall.BaseBall, so instances of a derived
			// class count toward ExtendedEnum<Ball>.Values.
			Assert.AreEqual(ExtendedEnum<Ball>.Values.Length, 4);
			Assert.IsNotNull(DerivedBall.BaseBall);
		}

		[Test]
		public void GetUnderlyingValue()
		{
			Assert.IsNotNull(Ball.GolfBall.UnderlyingValue);
		}

		[Test]
		public void TestGetExtendedEnun()
		{
			Assert.IsNotNull(
				ExtendedEnum<Ball>.GetExtendedEnum(Ball.BasketBall));

			// A null argument gives null rather than an exception.
			Assert.IsNull(ExtendedEnum<Ball>.GetExtendedEnum(null));
		}

		[Test]
		public void TestEquals()
		{
			Assert.IsTrue(Ball.GolfBall.Equals(Ball.GolfBall));
			// Equals also accepts the underlying value, not just the ExtendedEnum instance.
			Assert.IsTrue(Ball.SoccerBall.Equals(Ball.SoccerBall.UnderlyingValue));

			Assert.IsFalse(Ball.GolfBall.Equals(Ball.BasketBall));
			Assert.IsFalse(Ball.GolfBall.Equals(Ball.SoccerBall.UnderlyingValue));
		}
	}

	#endregion

	#region Ball

	internal class Ball : ExtendedEnum<Ball>
	{
		public static readonly Ball GolfBall = new Ball("GolfBall");
		public static readonly Ball SoccerBall = new Ball("SoccerBall");
		public static readonly Ball BasketBall = new Ball("BasketBall");

		private string mBallName;

		public Ball(string ballName)
		{
			mBallName = ballName;
		}

		public string GetName()
		{
			return mBallName;
		}
	}

	#endregion

	#region BallNotYetReferenced

	internal class BallNotYetReferenced : ExtendedEnum<BallNotYetReferenced>
	{
		public static readonly BallNotYetReferenced GolfBall =
			new BallNotYetReferenced("GolfBall");

		private string mBallName;

		public BallNotYetReferenced(string ballName)
		{
			mBallName = ballName;
		}

		public string GetName()
		{
			return mBallName;
		}
	}

	#endregion

	#region DerivedBall

	internal class DerivedBall : Ball
	{

		public static readonly DerivedBall BaseBall =
			new DerivedBall("BaseBall");

		public DerivedBall(string ballName) : base(ballName)
		{
		}
	}

	#endregion

}
