using System;
using System.Text.Json.Serialization;

namespace Bridania.Revit.Dto.Addin
{
    /// <summary>
    /// Each property is left out of written JSON while it holds its default (null, Guid.Empty,
    /// false), so readers must treat a missing field as that default.
    /// </summary>
    public sealed class AssemblyInstanceDto
    {
        /// <summary>
        /// pointed element unique Id
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string UniqueId { get; set; }

        /// <summary>
        /// The version guid of the assembly format (assembly session) that was used to create with the assembly.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public Guid VersionGuid { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public bool AllowsAssemblyViewCreation { get; set; }
    }
}
