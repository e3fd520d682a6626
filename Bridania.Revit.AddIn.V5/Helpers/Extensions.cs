/*
 * Converts a Revit internal length to millimetres rounded up to two decimals: 12.3401 → 1234.01 →
 * 1235 → 12.35.
 */
using System;
using Autodesk.Revit.DB;

namespace Bridania.Revit.AddIn.V5.Helpers;

[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
internal static class Extensions
{
    internal static double AsMillimeters(this double value)
    {
        return Math.Ceiling(UnitUtils.ConvertFromInternalUnits(value, UnitTypeId.Millimeters) * 100) / 100;
    }
}
