/*
 * Holds a file's name, its DocumentType and its raw bytes in Content.
 */
namespace Bridania.Revit.Dto
{
    public sealed class DocumentDto
    {
        public string FileName { get; set; }
        public DocumentType DocumentType { get; set; }
        public byte[] Content { get; set; }
    }
}
