/*
 * Row tying an McCode and an EF code with an integer port code to an EV code and its description.
 */
namespace Bridania.Revit.Dto
{
    public sealed class McEvCodeDto
    {
        public long Id { get; set; }
        public string McCode { get; set; }
        public string EfCode { get; set; }
        public int EfPortcode { get; set; }
        public string EvCode { get; set; }
        public string EvDescription { get; set; }
    }
}
