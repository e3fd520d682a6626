/*
 * Turns a value into UTF-8 JSON bytes with System.Text.Json, or turns such bytes back into a
 * value.
 */
using System.Text;
using System.Text.Json;

namespace Bridania.Revit.Utility
{
    internal static class Conversion
    {
        public static byte[] To<T>(T source)
            => Encoding.UTF8.GetBytes(JsonSerializer.Serialize(source));

        public static T To<T>(byte[] source)
            => JsonSerializer.Deserialize<T>(Encoding.UTF8.GetString(source));
    }
}
