/*
 * Carries a material value code, family category, size, connection and cutting counts, a decimal
 * price and a BomAssemblyTypeId as one record.
 */
namespace Bridania.Revit.Dto.Addin
{
    public sealed class AssemblyActionDto
    {
        public string MaterialValueCode { get; set; }
        public string FamilyCategory { get; set; }
        public string Size { get; set; }
        public int ConnectionCount { get; set; }
        public int CuttingCount { get; set; }
        public decimal Price { get; set; }
        public int BomAssemblyTypeId { get; set; }
    }
}
