/*
 * Connector with a ConnectorType, linked BIM content ids, the family symbol it maps to by unique
 * id and name, and manufacturer, serie and McCode data; McVersion may be null.
 */
using Bridania.Revit.Dto;
using System.Collections.Generic;

namespace Bridania.Revit.Dto.Addin
{
    public sealed class ConnectorDto
    {
        public string Name { get; set; }
        public ConnectorType ConnectorType { get; set; }
        public List<int> BimContentIds { get; set; }
        public string FamilySymbolUniqueId { get; set; }
        public string FamilySymbolName { get; set; }
        public string Manufacturer { get; set; }
        public string Serie { get; set; }
        public string McCode { get; set; }
        public int? McVersion { get; set; }
    }
}
