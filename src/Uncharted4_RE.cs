using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

#pragma warning disable 1591 // to suppress missing XML documentation for public/internal members
#pragma warning disable 1572, 1573 // to suppress missing XML documentation for spceific arguments

/// <summary>
/// Represents a four dimensional mathematical quaternion.
/// </summary>
[DebuggerDisplay("real = {Real}, i = {ImagI}, j = {ImagJ}, k = {ImagK}")]
public class Quaternion
{
    public float Real;
    public float ImagI;
    public float ImagJ;
    public float ImagK;

    /// <summary>
    /// Gets or sets the vector part of this quaternion.
    /// </summary>
    public Vector3 Vector
    {
        get { return new Vector3 { X = ImagI, Y = ImagJ, Z = ImagK }; }
        set { ImagI = value.X; ImagJ = value.Y; ImagK = value.Z; }
    }

    /// <summary>
    /// Returns the length of this quaternion.
    /// </summary>
    public float Magnitude => MathF.Sqrt(MagnitudeSquared);

    /// <summary>
    /// Returns the squared length of this quaternion.
    /// </summary>
    public float MagnitudeSquared => Real * Real + ImagI * ImagI + ImagJ * ImagJ + ImagK * ImagK;
}

/// <summary>
/// Represents a three dimensional mathematical vector.
/// </summary>
[DebuggerDisplay("X = {X}, Y = {Y}, Z = {Z}")]
public class Vector3
{
    public float X;
    public float Y;
    public float Z;

    /// <summary>
    /// Vector3 is a class, so readonly fixes only the reference. X, Y and Z of these shared
    /// instances can still be assigned, and every user would see the change.
    /// </summary>
    public static readonly Vector3 Zero = new Vector3();

    public static readonly Vector3 One = new Vector3 { X = 1, Y = 1, Z = 1 };

    public static readonly Vector3 UnitX = new Vector3 { X = 1 };

    public static readonly Vector3 UnitY = new Vector3 { Y = 1 };

    public static readonly Vector3 UnitZ = new Vector3 { Z = 1 };

    /// <summary> Gets or sets the component at the specified index.</summary>
    /// <value>The value of the X, Y, or Z component, depending on the index.</value>
    /// <param name="index">The index of the component to access. Use 0 for the X component, 1 for the Y component, and 2 for the Z component.</param>
    /// <returns>The value of the component at the specified index.</returns>
    [IndexerName("Item")]
    public float this[int index]
    {
        get
        {
            // Only 0, 1 and 2 map to X, Y and Z. Any other index, negative ones included, throws
            // ArgumentOutOfRangeException.
            switch (index)
            {
                case 0:
                    return X;
                case 1:
                    return Y;
                case 2:
                    return Z;
                default:
                    throw new ArgumentOutOfRangeException("index");
            }
        }
        set
        {
            // This uses the same mapping as the getter, and an index outside 0 to 2 throws before
            // any component is written.
            switch (index)
            {
                case 0:
                    X = value;
                    break;
                case 1:
                    Y = value;
                    break;
                case 2:
                    Z = value;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("index");
            }
        }
    }

    /// <summary>Calculates the length of the vector.</summary>
    /// <value>The length of the vector.</value>
    public float Length => MathF.Sqrt(X * X + Y * Y + Z * Z);
}

internal class Scratch
{
    private static int[] Values;

    private static int Count;

    private static int Index;
}

/// <summary>
/// Represents a Half (16 bit) floating point value.
/// </summary>
[Serializable, StructLayout(LayoutKind.Sequential)]
public partial struct Half : IComparable<Half>, IEquatable<Half>, IComparable,
    IFormattable, IConvertible
{
    #region Constants

    /// <summary>Represents the smallest positive <see cref="Half"/> value.</summary>
    public static readonly Half Epsilon = new Half { value = 0x0001 };

    /// <summary>Represents the largest finite value of a <see cref="Half"/>.</summary>
    public static readonly Half MaxValue = new Half { value = 0x7BFF };

    /// <summary>Represents the smallest finite value of a <see cref="Half"/>.</summary>
    public static readonly Half MinValue = new Half { value = 0xFBFF };

    /// <summary>Represents a value that is not a number.</summary>
    public static readonly Half NaN = new Half { value = 0x7E00 };

    /// <summary>Represents negative infinity.</summary>
    public static readonly Half NegativeInfinity = new Half { value = 0xFC00 };

    /// <summary>Represents positive infinity.</summary>
    public static readonly Half PositiveInfinity = new Half { value = 0x7C00 };

    #endregion

    #region Fields

    /// <summary>
    /// Hidden from the debugger, this ushort is the whole 16-bit pattern. As the only field under
    /// sequential layout, it keeps Half two bytes wide, so adding fields changes its size.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal ushort value;

    #endregion // Fields

    /// <summary>Initializes a <see cref="Half"/> to the given float, converted by <see cref="Buffers"/>.</summary>
    public Half(float value)
    {
        this.value = Buffers.SingleToHalf(value);
    }

    /// <summary>Compares this number with another, as <see cref="float"/> compares them.</summary>
    public int CompareTo(Half other) => Buffers.HalfToSingle(value).CompareTo(Buffers.HalfToSingle(other.value));

    /// <summary>Compares this number with a boxed <see cref="Half"/>; null sorts below.</summary>
    public int CompareTo(object obj)
    {
        if (obj == null)
        {
            return 1;
        }
        if (!(obj is Half))
        {
            throw new ArgumentException("Object must be of type Half.", "obj");
        }
        return CompareTo((Half)obj);
    }

    /// <summary>Tells whether both stand for the same number, as <see cref="float"/> tells it.</summary>
    public bool Equals(Half other) => Buffers.HalfToSingle(value).Equals(Buffers.HalfToSingle(other.value));

    /// <summary>Formats the number as <see cref="float"/> formats it.</summary>
    public string ToString(string format, IFormatProvider formatProvider) => Buffers.HalfToSingle(value).ToString(format, formatProvider);

    #region IConvertible

    TypeCode IConvertible.GetTypeCode() => TypeCode.Object;

    float IConvertible.ToSingle(IFormatProvider provider) => Buffers.HalfToSingle(value);

    string IConvertible.ToString(IFormatProvider provider) => Buffers.HalfToSingle(value).ToString(provider);

    object IConvertible.ToType(Type conversionType, IFormatProvider provider) => Convert.ChangeType(Buffers.HalfToSingle(value), conversionType, provider);

    bool IConvertible.ToBoolean(IFormatProvider provider) => Convert.ToBoolean(Buffers.HalfToSingle(value));

    byte IConvertible.ToByte(IFormatProvider provider) => Convert.ToByte(Buffers.HalfToSingle(value));

    char IConvertible.ToChar(IFormatProvider provider) => Convert.ToChar(Buffers.HalfToSingle(value));

    DateTime IConvertible.ToDateTime(IFormatProvider provider) => Convert.ToDateTime(Buffers.HalfToSingle(value));

    decimal IConvertible.ToDecimal(IFormatProvider provider) => Convert.ToDecimal(Buffers.HalfToSingle(value));

    double IConvertible.ToDouble(IFormatProvider provider) => Convert.ToDouble(Buffers.HalfToSingle(value));

    short IConvertible.ToInt16(IFormatProvider provider) => Convert.ToInt16(Buffers.HalfToSingle(value));

    int IConvertible.ToInt32(IFormatProvider provider) => Convert.ToInt32(Buffers.HalfToSingle(value));

    long IConvertible.ToInt64(IFormatProvider provider) => Convert.ToInt64(Buffers.HalfToSingle(value));

    sbyte IConvertible.ToSByte(IFormatProvider provider) => Convert.ToSByte(Buffers.HalfToSingle(value));

    ushort IConvertible.ToUInt16(IFormatProvider provider) => Convert.ToUInt16(Buffers.HalfToSingle(value));

    uint IConvertible.ToUInt32(IFormatProvider provider) => Convert.ToUInt32(Buffers.HalfToSingle(value));

    ulong IConvertible.ToUInt64(IFormatProvider provider) => Convert.ToUInt64(Buffers.HalfToSingle(value));

    #endregion // IConvertible
}

internal static class Geometry
{
    /// <summary>
    /// This is declared as double, so comparing it with a float promotes the float first.
    /// </summary>
    private const double Epsilon = 0.00001;

    private enum Parity
    {
        Even,
        Odd
    }

    private enum Choice
    {
        No,
        Yes
    }

    private enum Kind
    {
        Scalar,
        Rotation
    }

    /// <summary>
    /// The members carry explicit numbers. Changing 4 or 6 alters every value that is stored or
    /// compared as an int.
    /// </summary>
    public enum PrimitiveTopology
    {
        TriList = 4,
        TriStrip = 6
    }

    public class Presets
    {
        public static float Weight;

        public static float Bias;

        public static float Gain;

        public static float Offset;

        public static float Threshold;

        public static float Damping;

        public static float Decay;
        public static Vector3 Origin;
    }
}

/// <summary>
/// Bit conversion routines for <see cref="Half"/>
/// </summary>
[ComVisible(false)]
internal static class Buffers
{
    /// <summary>
    /// These static tables are shared by every Half conversion in the process.
    /// </summary>
    private static uint[] MantissaTable;

    private static uint[] ExponentTable;

    private static ushort[] OffsetTable;

    private static ushort[] BaseTable;

    private static sbyte[] ShiftTable;

    /// <summary>Fills the tables once, when Buffers is first used.</summary>
    static Buffers()
    {
        MantissaTable = new uint[2048];
        ExponentTable = new uint[64];
        OffsetTable = new ushort[64];
        BaseTable = new ushort[512];
        ShiftTable = new sbyte[512];
        MantissaTable[1024] = 0x38000000;
        for (int i = 1; i < 1024; i++)
        {
            // A subnormal half is normalized.
            uint mantissa = (uint)i << 13, exponent = 0x38800000;
            while ((mantissa & 0x00800000) == 0)
            {
                mantissa <<= 1;
                exponent -= 0x00800000;
            }
            MantissaTable[i] = (mantissa & ~0x00800000u) | exponent;
            MantissaTable[i + 1024] = 0x38000000 + ((uint)i << 13);
        }
        for (int i = 1; i < 31; i++)
        {
            ExponentTable[i] = (uint)i << 23;
            ExponentTable[i + 32] = 0x80000000 + ((uint)i << 23);
            OffsetTable[i] = OffsetTable[i + 32] = 1024;
        }
        ExponentTable[31] = 0x47800000;
        ExponentTable[32] = 0x80000000;
        ExponentTable[63] = 0xC7800000;
        OffsetTable[31] = OffsetTable[63] = 1024;
        for (int i = 0; i < 256; i++)
        {
            int e = i - 127;
            ushort bits = (ushort)(e < -24 ? 0 : e < -14 ? 0x0400 >> (-e - 14) : e < 16 ? (e + 15) << 10 : Half.PositiveInfinity.value);
            BaseTable[i] = bits;
            BaseTable[i | 0x100] = (ushort)(bits | 0x8000);
            ShiftTable[i] = ShiftTable[i | 0x100] = (sbyte)(e < -24 || (e > 15 && e < 128) ? 24 : e < -14 ? -e - 1 : 13);
        }
    }

    /// <summary>Converts the bit pattern of a <see cref="Half"/> to the float it stands for.</summary>
    internal static float HalfToSingle(ushort half) => BitConverter.UInt32BitsToSingle(MantissaTable[OffsetTable[half >> 10] + (half & 0x3FF)] + ExponentTable[half >> 10]);

    /// <summary>Converts a float to the bit pattern of a <see cref="Half"/>, dropping mantissa bits that don't fit.</summary>
    internal static ushort SingleToHalf(float single)
    {
        uint bits = BitConverter.SingleToUInt32Bits(single);
        return (ushort)(BaseTable[bits >> 23] + ((bits & 0x007FFFFF) >> ShiftTable[bits >> 23]));
    }
}
