/*
 * Describes a tag or schedule family of a family category, with its picture and file as raw bytes,
 * a picture URL, and the category both as id and as object.
 */
namespace Bridania.Revit.Dto
{
    public sealed class BimTagAndScheduleDto
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public BimTagAndScheduleType Type { get; set; }

        public int FamilyCategoryId { get; set; }

        public byte[] Picture { get; set; }

        public byte[] File { get; set; }

        public FamilyCategoryDto FamilyCategory { get; set; }

        public string PictureUrl { get; set; }

        public string FamilyName { get; set; }
    }
}
