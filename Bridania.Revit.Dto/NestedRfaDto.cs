/*
 * Gives a nested RFA entry an integer Id, a Name and Image bytes.
 */
namespace Bridania.Revit.Dto
{
    public sealed class NestedRfaDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public byte[] Image { get; set; }
    }
}
