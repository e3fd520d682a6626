/*
 * One cart line: a supplier article number and an amount.
 */
namespace Bridania.Revit.Dto
{
    public sealed class CartItemDto
    {
        public string SupplierArticleNumber { get; set; }
        public int Amount { get; set; }
    }
}
