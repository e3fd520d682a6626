/*
 * Two explicit values; the default, 0, is Order.
 */
namespace Bridania.Revit.Dto
{
    public enum OrderState
    {
        Order = 0,

        UseInStock = 1
    }
}
