/*
 * EV code and its description for one generic connector, plus a separate general description.
 */
namespace Bridania.Revit.Dto
{
    public sealed class GenericConnectorEVCodeDto
    {
        public int Id { get; set; }
        public int GenericConnectorId { get; set; }
        public string Description { get; set; }
        public string EVCode { get; set; }
        public string EVDescription { get; set; }
    }
}
