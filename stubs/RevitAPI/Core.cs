// Stand-in for Autodesk Revit API (not Revit): ids, enums, units and geometry values, in memory, for running the add-in without Revit.
// Only the members the add-in calls (reference/revit-api-usage.txt). Beyond that list, for hosts and tests:
// XYZ(x, y, z), LocationPoint(XYZ), LocationCurve(Curve), Curve(XYZ, XYZ) (a straight segment) and ElementId.IntegerValue.
// Enum values: BuiltInCategory uses Revit's negative ids; CategoryType, StorageType, ViewType and TransactionStatus
// carry Revit's numbers (the few values the add-in does not name but the stand-in returns are noted there).
// Added for the new helpers (AssemblyHelper, ScheduleHelper, LoadFamilyHelper): BuiltInCategory.OST_TitleBlocks,
// ViewType.ThreeD/Section (Revit's numbers), AssemblyDetailViewOrientation.ElevationTop, TagMode.TM_ADDBY_CATEGORY,
// TagOrientation.Horizontal (each the value Revit numbers 0) and Reference(Element).
using System.Globalization;

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode { Manual = 1, ReadOnly = 2 }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode) => Mode = mode;
        internal TransactionMode Mode { get; }
    }
}

namespace Autodesk.Revit.DB
{
    public class APIObject : IDisposable
    {
        public void Dispose() { }
    }

    public class ElementId : IEquatable<ElementId>
    {
        public ElementId(long id) => Value = id;
        public ElementId(BuiltInParameter parameterId) => Value = (long)parameterId;

        public long Value { get; }
        public int IntegerValue => (int)Value;
        public static ElementId InvalidElementId { get; } = new ElementId(-1L);

        public bool Equals(ElementId other) => other is not null && other.Value == Value;
        public override bool Equals(object obj) => Equals(obj as ElementId);
        public override int GetHashCode() => Value.GetHashCode();
        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture);
        public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ElementId a, ElementId b) => !(a == b);
    }

    public enum BuiltInCategory
    {
        OST_Areas = -2003200,
        OST_Assemblies = -2000267,
        OST_DetailComponents = -2002000,
        OST_DuctCurves = -2008000,
        OST_DuctInsulations = -2008123,
        OST_FlexDuctCurves = -2008020,
        OST_FlexPipeCurves = -2008050,
        OST_Grids = -2000220,
        OST_HVAC_Zones = -2008107,
        OST_IOSModelGroups = -2000095,
        OST_Levels = -2000240,
        OST_Mass = -2003400,
        OST_PipeCurves = -2008044,
        OST_PipeInsulations = -2008122,
        OST_ProjectInformation = -2003101,
        OST_Rooms = -2000160,
        OST_Sheets = -2003100,
        OST_TitleBlocks = -2000280,
        OST_Toposolid = -2001352,
    }

    public enum BuiltInParameter
    {
        FLEX_PIPE_DIAM_PARAM = -1140220,
        IFC_GUID = -1019000,
        RBS_CURVE_DIAMETER_PARAM = -1114133,
        RBS_CURVE_HEIGHT_PARAM = -1114131,
        RBS_CURVE_WIDTH_PARAM = -1114132,
        RBS_PIPE_DIAMETER_PARAM = -1140221,
    }

    // Revit's other values (Annotation = 2, ...) exist in Revit; here Levels, Grids, Sheets and Title Blocks carry (CategoryType)2.
    public enum CategoryType { Model = 1 }

    // Revit numbers. Parameters of other storage types (Integer, ElementId) are not used by the add-in.
    public enum StorageType { Double = 2, String = 3 }

    public enum ConnectorProfileType { Round = 0, Rectangular = 1, Oval = 2 }

    // Revit numbers; a ViewSheet carries Revit's DrawingSheet number (6), not named here.
    public enum ViewType { FloorPlan = 1, ThreeD = 4, Schedule = 5, Section = 117 }

    public enum AssemblyDetailViewOrientation { ElevationTop = 0 }

    public enum TagMode { TM_ADDBY_CATEGORY = 0 }

    public enum TagOrientation { Horizontal = 0 }

    public enum ViewFamily { FloorPlan = 109 }

    // Uninitialized and RolledBack are returned by the stand-in (as by Revit) though the add-in names only Started and Committed.
    public enum TransactionStatus { Uninitialized = 0, Started = 1, RolledBack = 2, Committed = 3 }

    public enum PreferredJunctionType { Tee = 0 }

    public enum RoutingPreferenceRuleGroupType
    {
        Undefined = -1, Segments = 0, Elbows = 1, Junctions = 2, Crosses = 3, Transitions = 4, Unions = 5, Caps = 7,
    }

    public class ForgeTypeId
    {
        internal ForgeTypeId(string typeId) => TypeId = typeId;
        internal string TypeId { get; }
        public override string ToString() => TypeId;
        public override bool Equals(object obj) => obj is ForgeTypeId other && other.TypeId == TypeId;
        public override int GetHashCode() => TypeId.GetHashCode();
    }

    public static class SpecTypeId
    {
        public static ForgeTypeId Length { get; } = new("autodesk.spec.aec:length-2.0.0");
        public static ForgeTypeId AirFlow { get; } = new("autodesk.spec.aec.hvac:airFlow-2.0.0");

        public static class String
        {
            public static ForgeTypeId Text { get; } = new("autodesk.spec:spec.string-2.0.0");
        }
    }

    public static class GroupTypeId
    {
        public static ForgeTypeId Data { get; } = new("autodesk.parameter.group:data-1.0.0");
    }

    public static class UnitTypeId
    {
        public static ForgeTypeId Feet { get; } = new("autodesk.unit.unit:feet-1.0.1");
        public static ForgeTypeId Millimeters { get; } = new("autodesk.unit.unit:millimeters-1.0.1");
    }

    // Internal units are Revit's: feet for lengths, cubic feet per second for air flow.
    public static class UnitUtils
    {
        private static double FeetPer(ForgeTypeId unit)
        {
            if (unit == null) { throw new ArgumentNullException(nameof(unit)); }
            if (unit.Equals(UnitTypeId.Feet)) { return 1.0; }
            if (unit.Equals(UnitTypeId.Millimeters)) { return 1.0 / 304.8; }
            throw new ArgumentException("Unknown unit " + unit, nameof(unit));
        }

        public static double Convert(double value, ForgeTypeId currentUnit, ForgeTypeId desiredUnit) =>
            value * FeetPer(currentUnit) / FeetPer(desiredUnit);

        public static double ConvertFromInternalUnits(double value, ForgeTypeId unit) => value / FeetPer(unit);
    }

    public class XYZ
    {
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
        internal double X { get; }
        internal double Y { get; }
        internal double Z { get; }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F9}, {1:F9}, {2:F9})", X, Y, Z);
    }

    // A reference to a whole element.
    public class Reference : APIObject
    {
        public Reference(Element element) => ElementId = element.Id;
        internal ElementId ElementId { get; }
    }

    public class Location : APIObject { }

    public class LocationPoint : Location
    {
        public LocationPoint(XYZ point) => Point = point;
        public XYZ Point { get; }
    }

    public class LocationCurve : Location
    {
        public LocationCurve(Curve curve) => Curve = curve;
        public Curve Curve { get; }
    }

    // A straight segment from start to end (Revit's Line); Evaluate takes a normalized or raw (length) parameter.
    public class Curve : APIObject
    {
        private readonly XYZ start;
        private readonly XYZ end;

        public Curve(XYZ start, XYZ end) { this.start = start; this.end = end; }

        public XYZ Evaluate(double parameter, bool normalized)
        {
            var length = Math.Sqrt(Math.Pow(end.X - start.X, 2) + Math.Pow(end.Y - start.Y, 2) + Math.Pow(end.Z - start.Z, 2));
            var t = normalized || length == 0 ? parameter : parameter / length;
            return new XYZ(start.X + (end.X - start.X) * t, start.Y + (end.Y - start.Y) * t, start.Z + (end.Z - start.Z) * t);
        }
    }
}

// Namespaces the add-in imports without naming any of their types.
namespace Autodesk.Revit.DB.Structure { internal static class NamespaceMarker { } }
namespace Autodesk.Revit.DB.ExtensibleStorage { internal static class NamespaceMarker { } }
