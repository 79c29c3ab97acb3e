using System;
using UnityEngine;
using Xunit;

public class QuaternionTests
{
	/// <summary>
	/// A quarter turn about z has a half-angle of 45°, so z = w = √0.5.
	/// </summary>
	private static readonly Quaternion QuarterTurn = new Quaternion ( 0, 0, MathF.Sqrt ( 0.5f ), MathF.Sqrt ( 0.5f ) );

	[Fact]
	public void SlerpHalfWayToAQuarterTurnIsAnEighthTurn()
	{
		Quaternion half = QuaternionExtension.Slerp ( Quaternion.identity, QuarterTurn, 0.5f, false );
		// Half-way is an eighth turn with half-angle π/8, giving z ≈ 0.3827 and w ≈ 0.9239. A
		// third of the way gives a half-angle of π/12.
		Assert.Equal ( MathF.Sin ( MathF.PI / 8 ), half.z, 5 );
		Assert.Equal ( MathF.Cos ( MathF.PI / 8 ), half.w, 5 );
		Assert.Equal ( MathF.Sin ( MathF.PI / 12 ), QuaternionExtension.Slerp ( Quaternion.identity, QuarterTurn, 1 / 3f, false ).z, 5 );
	}

	[Fact]
	public void TheShortWayFlipsTheFirstRotationWhenTheyLieInOppositeHemispheres()
	{
		// The negated identity is the same rotation in the other hemisphere: its dot with
		// QuarterTurn is -√0.5 < 0. With the short-way flag it is flipped and both results match;
		// without the flag they differ.
		Quaternion negatedIdentity = QuaternionExtension.ScalarMultiply ( Quaternion.identity, -1 );
		Assert.Equal ( QuaternionExtension.Slerp ( Quaternion.identity, QuarterTurn, 0.5f, true ), QuaternionExtension.Slerp ( negatedIdentity, QuarterTurn, 0.5f, true ) );
		Assert.NotEqual ( QuaternionExtension.Slerp ( Quaternion.identity, QuarterTurn, 0.5f, false ), QuaternionExtension.Slerp ( negatedIdentity, QuarterTurn, 0.5f, false ) );
		Assert.Equal ( Quaternion.identity, QuaternionExtension.Lerp ( negatedIdentity, Quaternion.identity, 0.5f, true ) );
	}

	[Fact]
	public void NearlyEqualRotationsFallBackToTheLerp()
	{
		// Equal rotations have an angle of 0, where dividing by sin 0 is impossible, yet the
		// result must still be the identity.
		Assert.Equal ( Quaternion.identity, QuaternionExtension.Slerp ( Quaternion.identity, Quaternion.identity, 0.5f, false ) );
	}

	[Fact]
	public void LerpIsComponentWise()
	{
		// Each component is averaged, for example (1 + 3) / 2 = 2.
		Assert.Equal ( new Quaternion ( 2, 3, 4, 5 ), QuaternionExtension.Lerp ( new Quaternion ( 1, 2, 3, 4 ), new Quaternion ( 3, 4, 5, 6 ), 0.5f, false ) );
	}
}
