/*
 * Explicit values 0 to 4; the default, 0, is Article, while Undefined is 4.
 */
namespace Bridania.Revit.Dto
{
    public enum FileType
    {
        Article = 0,

        Description = 1,

        Gtin = 2,

        McModel = 3,

        Undefined = 4
    }
}
