/*
 * Pairs a group name with a ResultStatus describing its outcome.
 */
namespace Bridania.Revit.Dto
{
    public sealed class GroupToAssemblyResult
    {
        public ResultStatus ResultStatus { get; set; }
        public string GroupName { get; set; }
    }
}
