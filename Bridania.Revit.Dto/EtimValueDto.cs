/*
 * ETIM value code and description; Deprecated may be unknown (null).
 */
namespace Bridania.Revit.Dto
{
    public sealed class EtimValueDto
    {
        public string Code { get; set; }
        public bool? Deprecated { get; set; }
        public string Description { get; set; }
    }
}
