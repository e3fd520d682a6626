/*
 * Holds one price list entry: the price of an assembly action for a connection, keyed by material,
 * connection type and size, each given both as readable text and as a value code.
 */
namespace Bridania.Revit.Dto
{
    public sealed class AssemblyPricelistDto
    {
        public int Id { get; set; }
        public string AssemblyBuilder { get; set; }
        public string MaterialValueCode { get; set; }
        public string MaterialConnection { get; set; }
        public string ConnectionValueCode { get; set; }
        public string ConnectionType { get; set; }
        public string Size { get; set; }
        public AssemblyActionType Action { get; set; }
        public decimal Price { get; set; }
    }
}
