/*
 * Two orderings with implicit values 0 and 1; BrandMcModel is the default.
 */
namespace Bridania.Revit.Dto
{
    public enum SelectionOrder
    {
        BrandMcModel,

        McModelBrand,
    }
}
