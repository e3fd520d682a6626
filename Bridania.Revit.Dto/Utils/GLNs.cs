/*
 * Exposes three 13-digit GLN strings as const fields, so their values are compiled directly into
 * any code that uses them.
 */
namespace Bridania.Revit.Dto.Utils
{
    public static class GLNs
    {
        public const string BridaniaGLN = "8714252011609";

        public const string BravadexGLN = "8714252013603";

        public const string BelvodorGLN = "8712148000003";

    }
}
