/*
 * Describes one assembly type for a detail view: its name, type, date and instance count, the
 * articles it holds, and an optional IFC id and date.
 */
using System;
using System.Collections.Generic;

namespace Bridania.Revit.Dto
{
    public sealed class BomAssemblyDetailsDto
    {
        public int AssemblyTypeId { get; set; }

        public DateTime Date { get; set; }

        public string AssemblyName { get; set; }

        public string AssemblyType { get; set; }

        public int AssemblyInstanceCount { get; set; }

        public List<BomArticleDto> BomArticles { get; set; }

        /// <summary>
        /// IfcId and IfcDate are nullable, so an assembly without IFC data keeps both null.
        /// </summary>
        public int? IfcId { get; set; }

        public DateTime? IfcDate { get; set; }
    }
}
