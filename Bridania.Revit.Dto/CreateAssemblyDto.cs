/*
 * Tracks the creation of one assembly from a unique id and template id, with separate
 * ExecutionStatus values for parameter update, prefab creation and IFC export, plus an error text.
 */
namespace Bridania.Revit.Dto
{
    public sealed class CreateAssemblyDto
    {
        public string UniqueId { get; set; }
        public string AssemblyName { get; set; }
        public string AssemblyNumber { get; set; }
        public bool IsNewAssembly { get; set; }
        public int AssemblyTemplateId { get; set; }
        public ExecutionStatus UpdatingParametersStatus { get; set; }
        public ExecutionStatus CreatingPrefabStatus { get; set; }
        public ExecutionStatus ExportIfcStatus { get; set; }
        public string AssemblyCreationError { get; set; }
    }
}
