/*
 * A command paired with its shortcut text and a path.
 */
namespace Bridania.Revit.Dto
{
    public sealed class KeyboardShortcutDto
    {
        public string Command { get; set; }
        public string Shortcut { get; set; }
        public string Path { get; set; }
    }
}
