/*
 * Assembly template tied to a project by ProjectGuid, with string lists of sheets, scales and view
 * templates; only the sheet view templates are BomAssemblySheetDto objects. No list is
 * initialised, so each can be null.
 */
using System;
using System.Collections.Generic;

namespace Bridania.Revit.Dto.Addin
{
    public sealed class AssemblyTemplateDto
    {
        public int Id { get; set; }
        public Guid ProjectGuid { get; set; }
        public int ProjectAssemblyTemplateId { get; set; }
        public string Name { get; set; }
        public List<string> SheetList { get; set; }
        public List<string> ScaleList { get; set; }
        public List<string> ViewTemplateList3DOrthographic { get; set; }
        public List<string> ViewTemplateListDetailSection { get; set; }
        public List<string> ViewTemplateListPartList { get; set; }
        public List<BomAssemblySheetDto> ViewTemplateListSheet { get; set; }
    }
}
