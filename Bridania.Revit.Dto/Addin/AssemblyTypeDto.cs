/*
 * Assembly type identified by unique id, with version guid, names and the instances placed from
 * it. Properties marked WhenWritingDefault are left out of System.Text.Json output when they hold
 * 0, null, Guid.Empty or false.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using System;

namespace Bridania.Revit.Dto.Addin
{
    public sealed class AssemblyTypeDto
    {
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public int Id { get; set; }
        /// <summary>
        /// Component's unique id. Used to retrieve assembly type object.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string UniqueId { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public Guid VersionGuid { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string Name { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public string FamilyName { get; set; }

        /// <summary>
        /// Has no JsonIgnore attribute, so it is written even when null.
        /// </summary>
        public IEnumerable<AssemblyInstanceDto> AssemblyInstances { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public bool ForceUpdate { get; set; }
    }
}
