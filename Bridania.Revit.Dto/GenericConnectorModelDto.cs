/*
 * Join row linking a generic connector id to a generic model id.
 */
namespace Bridania.Revit.Dto
{
    public sealed class GenericConnectorModelDto
    {
        public int Id { get; set; }
        public int GenericConnectorId { get; set; }
        public int GenericModelId { get; set; }
    }
}
