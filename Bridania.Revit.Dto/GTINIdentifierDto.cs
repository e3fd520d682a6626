/*
 * Normalises a GTIN on read; IsValid needs exactly 14 characters.
 */
namespace Bridania.Revit.Dto
{
    public sealed class GTINIdentifierDto
    {
        private string _gtin;

        public string GTIN
        {
            get
            {
                if (string.IsNullOrEmpty(_gtin))
                {
                    return null;
                }

                _gtin = _gtin.Trim();
                // The trimmed value is written back to the field, and a 13-character value gains a
                // leading 0 to reach 14 characters.
                return _gtin.Length == 13 ? $"0{_gtin}" : _gtin;
            }
            set => _gtin = value;
        }

        public bool IsValid => GTIN != null && GTIN.Length == 14;
    }
}
