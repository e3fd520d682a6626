/*
 * Removes every whitespace character from a string, not only at its ends; null, empty or all-blank
 * input comes back unchanged.
 */
using System.Linq;

namespace Bridania.Revit.AddIn.V5;

public static class StringExtensions
{
    public static string TrimSpaces(this string input)
    {
        if (string.IsNullOrWhiteSpace(input))
            return input;

        return new string(input.Where(c => !char.IsWhiteSpace(c)).ToArray()).Trim();
    }
}
