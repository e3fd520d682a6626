/*
 * Carries an integer Id and a Name string, nothing else.
 */
namespace Bridania.Revit.Dto
{
    public sealed class LabelNameValueDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
