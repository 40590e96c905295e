/*
 * Uses xUnit to check the src/ library's Half, Vector3 and Quaternion types. Most Half checks
 * convert back with Convert.ToSingle and compare float values, covering constants, conversion from
 * float, equality, ordering, formatting and Convert. The vector tests cover length, the shared
 * vectors, the indexer's range, and how a quaternion's vector part maps to its imaginary
 * components.
 */
using System;
using System.Globalization;
using System.Linq;
using Xunit;

public class HalfTests
{
    [Fact]
    public void ConstantsHoldTheirNumbers()
    {
        Assert.Equal(5.9604645E-08f, Convert.ToSingle(Half.Epsilon));
        Assert.Equal(65504f, Convert.ToSingle(Half.MaxValue));
        Assert.Equal(-65504f, Convert.ToSingle(Half.MinValue));
        Assert.True(float.IsNaN(Convert.ToSingle(Half.NaN)));
        Assert.Equal(float.NegativeInfinity, Convert.ToSingle(Half.NegativeInfinity));
        Assert.Equal(float.PositiveInfinity, Convert.ToSingle(Half.PositiveInfinity));
    }

    /// <summary>
    /// 1e-6 is 16.78 times Epsilon, yet the expected value is 16 × 5.9604645E-08 =
    /// 9.5367431640625E-07, so the fraction is dropped rather than rounded to 17. 1e-9 becomes 0,
    /// and -1e6, past -65504, becomes negative infinity.
    /// </summary>
    [Theory]
    [InlineData(1.5f, 1.5f)]
    [InlineData(-1e6f, float.NegativeInfinity)]
    [InlineData(1e-6f, 9.5367431640625E-07f)]
    [InlineData(1e-9f, 0f)]
    [InlineData(float.NaN, float.NaN)]
    public void FloatGoesThroughHalfAndBack(float value, float expected)
    {
        Assert.Equal(expected, Convert.ToSingle(new Half(value)));
    }

    [Fact]
    public void CompareToAndEqualsFollowFloat()
    {
        Half zero = new Half(0f), negativeZero = new Half(-0f);
        // NaN equals itself here, as float.Equals behaves and float's == does not; 0 and -0 also
        // count as equal.
        Assert.True(Half.NaN.Equals(Half.NaN));
        Assert.True(zero.Equals(negativeZero));
        Assert.False(zero.Equals(Half.Epsilon));
        Assert.Equal(0, zero.CompareTo(negativeZero));
        // NaN sorts below everything, even negative infinity, matching float.CompareTo.
        Assert.Equal(-1, Half.NaN.CompareTo(Half.NegativeInfinity));
    }

    [Fact]
    public void CompareToObjectSortsNullBelowAndRejectsOtherTypes()
    {
        // Null sorts below every Half, even MinValue. A boxed float is rejected with
        // ArgumentException, not converted to Half.
        Assert.Equal(1, Half.MinValue.CompareTo(null));
        Assert.Equal(-1, Half.MinValue.CompareTo((object)Half.MaxValue));
        Assert.Throws<ArgumentException>(() => Half.MinValue.CompareTo(1f));
    }

    [Fact]
    public void FormatsAsFloat()
    {
        var german = CultureInfo.GetCultureInfo("de-DE");
        // de-DE groups thousands with '.' and writes decimals after ',', so -65504 with N2 reads
        // -65.504,00.
        Assert.Equal("-65.504,00", Half.MinValue.ToString("N2", german));
        Assert.Equal("1,5", Convert.ToString(new Half(1.5f), german));
    }

    [Fact]
    public void ConvertsAsConvertConvertsFloat()
    {
        var half = new Half(2.5f);
        // ToInt32 gives 2, not 3, for 2.5 because Convert rounds halves to even, as it does for
        // float.
        Assert.Equal(TypeCode.Object, Convert.GetTypeCode(half));
        Assert.Equal(2, Convert.ToInt32(half));
        Assert.Equal(2.5m, Convert.ChangeType(half, typeof(decimal)));
        // 65504 exceeds byte's 255, so ToByte overflows; ToChar is refused outright, as for float.
        Assert.Throws<OverflowException>(() => Convert.ToByte(Half.MaxValue));
        Assert.Throws<InvalidCastException>(() => Convert.ToChar(half));
    }
}

public class VectorTests
{
    [Fact]
    public void LengthIsTheSquareRootOfTheSquares()
    {
        // sqrt(4 + 9 + 36) = sqrt(49) = 7.
        Assert.Equal(7f, new Vector3 { X = 2, Y = -3, Z = 6 }.Length);
    }

    [Fact]
    public void SharedVectorsHoldTheirComponents()
    {
        // Expected values are X, Y, Z of Zero, One, UnitX, UnitY and UnitZ, in that order,
        // flattened by SelectMany.
        Assert.Equal(new[] { 0f, 0f, 0f, 1f, 1f, 1f, 1f, 0f, 0f, 0f, 1f, 0f, 0f, 0f, 1f },
            new[] { Vector3.Zero, Vector3.One, Vector3.UnitX, Vector3.UnitY, Vector3.UnitZ }.SelectMany(v => new[] { v.X, v.Y, v.Z }));
    }

    [Fact]
    public void IndexerMapsZeroToTwoAndRejectsOthers()
    {
        var vector = new Vector3();
        vector[2] = 5;
        Assert.Equal(5f, vector.Z);
        Assert.Equal(5f, vector[2]);
        // Only indexes 0 to 2 are valid: 3 fails when read and -1 when written.
        Assert.Throws<ArgumentOutOfRangeException>(() => vector[3]);
        Assert.Throws<ArgumentOutOfRangeException>(() => vector[-1] = 1);
    }

    [Fact]
    public void QuaternionVectorIsItsImaginaryPart()
    {
        var quaternion = new Quaternion { ImagI = 1, ImagJ = 2, ImagK = 3 };
        var vector = quaternion.Vector;
        Assert.Equal(new[] { 1f, 2f, 3f }, new[] { vector.X, vector.Y, vector.Z });
        // Assigning Vector writes its X, Y and Z into ImagI, ImagJ and ImagK.
        quaternion.Vector = new Vector3 { X = 4, Y = 5, Z = 6 };
        Assert.Equal(new[] { 4f, 5f, 6f }, new[] { quaternion.ImagI, quaternion.ImagJ, quaternion.ImagK });
    }

    [Fact]
    public void QuaternionMagnitude()
    {
        // The real part counts too: 1 + 4 + 4 + 16 = 25, and its square root 5 is the magnitude.
        var quaternion = new Quaternion { Real = 1, ImagI = 2, ImagJ = 2, ImagK = 4 };
        Assert.Equal(25f, quaternion.MagnitudeSquared);
        Assert.Equal(5f, quaternion.Magnitude);
    }
}
