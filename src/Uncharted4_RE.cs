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
[DebuggerDisplay("real = {real}, i = {i}, j = {j}, k = {k}")]
public class Quaternion
{
    public float Real;
    public float ImagI;
    public float ImagJ;
    public float ImagK;

    /// <summary>
    /// Gets or sets the vector part of this quaternion.
    /// </summary>
    public Vector3 Vector {get; set;}

    /// <summary>
    /// Returns the length of this quaternion.
    /// </summary>
    public float Magnitude { get; }

    /// <summary>
    /// Returns the squared length of this quaternion.
    /// </summary>
    public float MagnitudeSquared { get; }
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
    public static readonly Vector3 Zero;

    public static readonly Vector3 One;

    public static readonly Vector3 UnitX;

    public static readonly Vector3 UnitY;

    public static readonly Vector3 UnitZ;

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
    public float Length { get; }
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
    public static readonly Half Epsilon;

    /// <summary>Represents the largest finite value of a <see cref="Half"/>.</summary>
    public static readonly Half MaxValue;

    /// <summary>Represents the smallest finite value of a <see cref="Half"/>.</summary>
    public static readonly Half MinValue;

    /// <summary>Represents a value that is not a number.</summary>
    public static readonly Half NaN;

    /// <summary>Represents negative infinity.</summary>
    public static readonly Half NegativeInfinity;

    /// <summary>Represents positive infinity.</summary>
    public static readonly Half PositiveInfinity;

    #endregion

    #region Fields

    /// <summary>
    /// Hidden from the debugger, this ushort is the whole 16-bit pattern. As the only field under
    /// sequential layout, it keeps Half two bytes wide, so adding fields changes its size.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal ushort value;

    #endregion // Fields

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
}
