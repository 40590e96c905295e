/*
 * Prints a sample of the src/ library: Half constants, conversion from float, culture formatting,
 * comparison, equality and Convert conversions, then a Vector3 length, the shared UnitY vector,
 * and a Quaternion's vector part and magnitude.
 */
using System;
using System.Globalization;

// Each line shows jobs of the library in src/ and their results.
var german = CultureInfo.GetCultureInfo("de-DE");
Half small = new Half(1.5f), huge = new Half(1e6f), tiny = new Half(1e-6f);
Console.WriteLine($"MaxValue {Half.MaxValue.ToString("N1", german)}, Epsilon {Half.Epsilon.ToString("E3", german)}");
// The interpolation formats huge with no format and tiny with E3 under the current culture, not
// german; only the explicit ToString calls use german.
Console.WriteLine($"1.5f -> {small.ToString("F2", german)}, 1e6f -> {huge}, 1e-6f -> {tiny:E3}");
Console.WriteLine($"1.5 vs MaxValue {small.CompareTo(Half.MaxValue)}, NaN equals NaN {Half.NaN.Equals(Half.NaN)}, 0 equals -0 {new Half(0f).Equals(new Half(-0f))}");
Console.WriteLine($"1.5 as int {Convert.ToInt32(small)}, as double {Convert.ToDouble(small)}");
var unit = Vector3.UnitY;
// Z is not set, so the text shows the vector as (3, 4, 0), whose length is sqrt(9 + 16) = 5.
Console.WriteLine($"Length of (3, 4, 0) {new Vector3 { X = 3, Y = 4 }.Length}, UnitY ({unit.X}, {unit.Y}, {unit.Z})");
var quaternion = new Quaternion { Real = 1, Vector = Vector3.One };
var vector = quaternion.Vector;
Console.WriteLine($"Quaternion vector part ({vector.X}, {vector.Y}, {vector.Z}), magnitude {quaternion.Magnitude}");
