/*
 * Reads and writes a Vector3 as one JSON string "x,y,z" using invariant culture, so (1.5, 0, -2)
 * becomes "1.5,0,-2". The dot decimal separator keeps commas free to separate the components.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Numerics;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Bridania.Revit.Utility.Json
{
    public sealed class Vector3Converter : JsonConverter<Vector3>
    {
        public override Vector3 Read(ref Utf8JsonReader reader, System.Type typeToConvert,
            JsonSerializerOptions options)
        {
            // The token must be a string with at least three comma-separated parts. Any extra
            // parts are ignored.
            var xyz = reader.GetString().Split(',');
            return new Vector3(
                float.Parse(xyz[0], CultureInfo.InvariantCulture),
                float.Parse(xyz[1], CultureInfo.InvariantCulture),
                float.Parse(xyz[2], CultureInfo.InvariantCulture));
        }

        public override void Write(Utf8JsonWriter writer, Vector3 value, JsonSerializerOptions options)
        {
            writer.WriteStringValue(string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", value.X, value.Y, value.Z));
        }
    }
}
