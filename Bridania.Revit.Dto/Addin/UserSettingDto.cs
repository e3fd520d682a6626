/*
 * Holds a user's id, auto-save flag and keyboard shortcut list.
 */
using System.Collections.Generic;

namespace Bridania.Revit.Dto.Addin
{
    public sealed class UserSettingDto
    {
        public int UserId { get; set; }

        public bool HasAutoSaveEnabled { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can add shortcuts without a null check unless null
        /// is assigned later.
        /// </summary>
        public List<KeyboardShortcutDto> KeyboardShortcuts { get; set; } = new();
    }
}
