/*
 * Lists four article states with explicit values 0 to 3; the default, 0, is Available.
 */
namespace Bridania.Revit.Dto
{
    public enum ArticleState
    {
        Available = 0,

        NotAvailable = 1,

        Unknown = 2,

        Special = 3,
    }
}
