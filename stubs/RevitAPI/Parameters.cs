// Stand-in for Autodesk Revit API (not Revit): in-memory parameters (by name, Guid, BuiltInParameter and Definition),
// shared parameter files (a real file in Revit's shared parameter text format), definitions and category bindings,
// for running the add-in without Revit.
// Public member beyond reference/revit-api-usage.txt, for hosts and tests:
//   Element.AddParameter(name, storageType, value = null, builtInParameter = null, isReadOnly = false, sharedGuid = null)
//   adds an element's own parameter (a built-in one when builtInParameter is given, a shared one when sharedGuid is given).
// Bindings: Document.ParameterBindings.Insert/ReInsert(externalDefinition, instanceBinding, group) adds a SharedParameterElement
// (once per GUID) and makes the parameter appear on every non-type element of the bound categories, existing or added later.
// Values: doubles are in Revit's internal units (feet). AsValueString formats Length doubles as whole millimetres
// (Revit's default metric project units), AirFlow as L/s, other doubles invariantly; strings as they are; null when unset.
using System.Collections;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        public Parameter AddParameter(string name, StorageType storageType, object value = null,
            BuiltInParameter? builtInParameter = null, bool isReadOnly = false, Guid? sharedGuid = null)
        {
            var definition = new InternalDefinition(name, storageType == StorageType.Double ? SpecTypeId.Length : SpecTypeId.String.Text) { SharedGuidValue = sharedGuid };
            var id = builtInParameter != null ? new ElementId(builtInParameter.Value) : ElementId.InvalidElementId;
            var parameter = new Parameter(this, definition, storageType, null, builtInParameter, isReadOnly, id, sharedGuid != null);
            parameter.value = value == null ? null : storageType == StorageType.Double ? Convert.ToDouble(value, CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
            ownParameters.Add(parameter);
            return parameter;
        }

        internal IEnumerable<Parameter> AllParameters()
        {
            var result = ownParameters.ToList();
            if (doc == null || category == null || this is ElementType) { return result; }
            foreach (var entry in doc.ParameterBindings.Entries.Where(e => e.Binding.Categories.Contains(category.Id)))
            {
                if (!boundParameters.TryGetValue(entry.Definition.GUID, out var parameter))
                {
                    var storage = entry.Definition.Spec.Equals(SpecTypeId.String.Text) ? StorageType.String : StorageType.Double;
                    parameter = new Parameter(this, entry.Definition, storage, null, null, false, entry.Element.Id, true);
                    boundParameters[entry.Definition.GUID] = parameter;
                }
                result.Add(parameter);
            }
            return result;
        }

        public ParameterSet Parameters => new(AllParameters());
        public Parameter LookupParameter(string name) => AllParameters().FirstOrDefault(p => p.Definition.Name == name);
        public IList<Parameter> GetParameters(string name) => AllParameters().Where(p => p.Definition.Name == name).ToList();
        public Parameter get_Parameter(Guid guid) => AllParameters().FirstOrDefault(p => p.Guid == guid);
        public Parameter get_Parameter(BuiltInParameter parameterId) => AllParameters().FirstOrDefault(p => p.BuiltInParameter == parameterId);

        public Parameter get_Parameter(Definition definition) => definition == null ? null : AllParameters().FirstOrDefault(p =>
            p.Definition == definition || (definition.SharedGuid != null && p.Guid == definition.SharedGuid));
    }

    public class Parameter : APIObject
    {
        private readonly Element owner;
        internal object value;

        internal Parameter(Element owner, Definition definition, StorageType storageType, object value,
            BuiltInParameter? builtInParameter, bool isReadOnly, ElementId id, bool isShared)
        {
            this.owner = owner; Definition = definition; StorageType = storageType; this.value = value;
            BuiltInParameter = builtInParameter; IsReadOnly = isReadOnly; Id = id; IsShared = isShared;
        }

        public Definition Definition { get; }
        public StorageType StorageType { get; }
        public bool HasValue => value != null;
        public ElementId Id { get; }
        public bool IsReadOnly { get; }
        public bool IsShared { get; }
        internal BuiltInParameter? BuiltInParameter { get; }
        internal Guid? Guid => Definition.SharedGuid;

        public double AsDouble() => StorageType == StorageType.Double && value is double d ? d : 0.0;
        public string AsString() => StorageType == StorageType.String ? value as string : null;

        public string AsValueString()
        {
            if (value == null) { return null; }
            if (StorageType == StorageType.String) { return (string)value; }
            var d = (double)value;
            if (Definition.Spec.Equals(SpecTypeId.Length)) { return Math.Round(d * 304.8).ToString(CultureInfo.InvariantCulture); }
            if (Definition.Spec.Equals(SpecTypeId.AirFlow)) { return (d * 28.316846592).ToString("0.#", CultureInfo.InvariantCulture); }
            return d.ToString("0.###", CultureInfo.InvariantCulture);
        }

        public bool Set(double value) => StorageType == StorageType.Double && SetValue(value);
        public bool Set(string value) => StorageType == StorageType.String && SetValue(value);

        public bool ClearValue()
        {
            if (!IsShared || !(owner.doc?.GetElement(Id) is SharedParameterElement { hideWhenNoValue: true }))
            {
                throw new InvalidOperationException("Only shared parameters that are hidden when they have no value can be cleared.");
            }
            return SetValue(null);
        }

        private bool SetValue(object newValue)
        {
            if (IsReadOnly) { throw new InvalidOperationException("The parameter is read-only."); }
            var old = value;
            owner.Change(() => value = newValue, () => value = old);
            return true;
        }

        internal Parameter CopyFor(Element newOwner) =>
            new(newOwner, Definition, StorageType, value, BuiltInParameter, IsReadOnly, Id, IsShared);
    }

    public class ParameterSet : APIObject, IEnumerable
    {
        private readonly List<Parameter> parameters;
        internal ParameterSet(IEnumerable<Parameter> parameters) => this.parameters = parameters.ToList();
        public IEnumerator GetEnumerator() => parameters.GetEnumerator();
    }

    public abstract class Definition : APIObject
    {
        internal Definition(string name, ForgeTypeId spec) { Name = name; Spec = spec; }
        public string Name { get; }
        internal ForgeTypeId Spec { get; }
        internal abstract Guid? SharedGuid { get; }
    }

    public class InternalDefinition : Definition
    {
        internal InternalDefinition(string name, ForgeTypeId spec) : base(name, spec) { }
        internal Guid? SharedGuidValue;
        internal override Guid? SharedGuid => SharedGuidValue;
    }

    public class ExternalDefinition : Definition
    {
        internal ExternalDefinition(ExternalDefinitionCreationOptions options, DefinitionGroup group) : base(options.Name, options.Spec)
        {
            GUID = options.GUID == Guid.Empty ? Guid.NewGuid() : options.GUID;
            Visible = options.Visible; UserModifiable = options.UserModifiable; HideWhenNoValue = options.HideWhenNoValue;
            OwnerGroup = group;
        }

        internal Guid GUID { get; }
        internal bool Visible { get; }
        internal bool UserModifiable { get; }
        internal bool HideWhenNoValue { get; }
        internal DefinitionGroup OwnerGroup { get; }
        internal override Guid? SharedGuid => GUID;
        public bool IsValidObject => true;
    }

    public class ExternalDefinitionCreationOptions
    {
        public ExternalDefinitionCreationOptions(string name, ForgeTypeId dataType) { Name = name; Spec = dataType; }
        internal string Name { get; }
        internal ForgeTypeId Spec { get; }
        public Guid GUID { get; set; }
        public bool HideWhenNoValue { get; set; }
        public bool UserModifiable { get; set; } = true;
        public bool Visible { get; set; } = true;
    }

    // A shared parameter file, read from and written back to SharedParametersFilename in Revit's text format.
    public class DefinitionFile : APIObject
    {
        private const string Header = "# This is a Revit shared parameter file.\r\n# Do not edit manually.\r\n*META\tVERSION\tMINVERSION\r\nMETA\t2\t1\r\n";
        private static readonly Dictionary<string, ForgeTypeId> DataTypes = new()
        {
            ["TEXT"] = SpecTypeId.String.Text, ["LENGTH"] = SpecTypeId.Length, ["HVAC_AIR_FLOW"] = SpecTypeId.AirFlow,
        };

        private readonly string path;

        private DefinitionFile(string path) { this.path = path; Groups = new DefinitionGroups(this); }

        public DefinitionGroups Groups { get; }

        internal static DefinitionFile Open(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) { return null; }
            var file = new DefinitionFile(path);
            var groupsById = new Dictionary<string, DefinitionGroup>();
            foreach (var line in File.ReadAllLines(path))
            {
                var cells = line.Split('\t');
                if (cells[0] == "GROUP" && cells.Length >= 3)
                {
                    groupsById[cells[1]] = file.Groups.Add(cells[2]);
                }
                else if (cells[0] == "PARAM" && cells.Length >= 6 && groupsById.TryGetValue(cells[5], out var group))
                {
                    var spec = DataTypes.TryGetValue(cells[3], out var s) ? s : new ForgeTypeId(cells[3]);
                    var options = new ExternalDefinitionCreationOptions(cells[2], spec)
                    {
                        GUID = Guid.Parse(cells[1]),
                        Visible = cells.Length <= 6 || cells[6] != "0",
                        UserModifiable = cells.Length <= 8 || cells[8] != "0",
                        HideWhenNoValue = cells.Length > 9 && cells[9] == "1",
                    };
                    group.Definitions.Add(new ExternalDefinition(options, group));
                }
            }
            return file;
        }

        internal void Save()
        {
            var text = new System.Text.StringBuilder(Header);
            text.Append("*GROUP\tID\tNAME\r\n");
            var groups = Groups.Items;
            for (var i = 0; i < groups.Count; i++) { text.Append($"GROUP\t{i + 1}\t{groups[i].Name}\r\n"); }
            text.Append("*PARAM\tGUID\tNAME\tDATATYPE\tDATACATEGORY\tGROUP\tVISIBLE\tDESCRIPTION\tUSERMODIFIABLE\tHIDEWHENNOVALUE\r\n");
            for (var i = 0; i < groups.Count; i++)
            {
                foreach (var d in groups[i].Definitions.Items)
                {
                    var dataType = DataTypes.FirstOrDefault(kv => kv.Value.Equals(d.Spec)).Key ?? d.Spec.TypeId;
                    text.Append($"PARAM\t{d.GUID}\t{d.Name}\t{dataType}\t\t{i + 1}\t{(d.Visible ? 1 : 0)}\t\t{(d.UserModifiable ? 1 : 0)}\t{(d.HideWhenNoValue ? 1 : 0)}\r\n");
                }
            }
            File.WriteAllText(path, text.ToString());
        }
    }

    public class DefinitionGroups : IEnumerable
    {
        private readonly DefinitionFile file;
        internal readonly List<DefinitionGroup> Items = new();
        internal DefinitionGroups(DefinitionFile file) => this.file = file;

        public DefinitionGroup Create(string name)
        {
            if (Items.Any(g => g.Name == name)) { throw new ArgumentException($"The group '{name}' already exists.", nameof(name)); }
            var group = Add(name);
            file.Save();
            return group;
        }

        internal DefinitionGroup Add(string name)
        {
            var group = new DefinitionGroup(name, file);
            Items.Add(group);
            return group;
        }

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public class DefinitionGroup : APIObject
    {
        internal DefinitionGroup(string name, DefinitionFile file) { Name = name; Definitions = new Definitions(this, file); }
        internal string Name { get; }
        public Definitions Definitions { get; }
    }

    public class Definitions : IEnumerable
    {
        private readonly DefinitionGroup group;
        private readonly DefinitionFile file;
        internal readonly List<ExternalDefinition> Items = new();
        internal Definitions(DefinitionGroup group, DefinitionFile file) { this.group = group; this.file = file; }

        public Definition Create(ExternalDefinitionCreationOptions option)
        {
            if (Items.Any(d => d.Name == option.Name)) { throw new ArgumentException($"The definition '{option.Name}' already exists.", nameof(option)); }
            var definition = new ExternalDefinition(option, group);
            Add(definition);
            file.Save();
            return definition;
        }

        internal void Add(ExternalDefinition definition) => Items.Add(definition);
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public abstract class Binding : APIObject { }

    public abstract class ElementBinding : Binding
    {
        internal ElementBinding(CategorySet categories) => Categories = categories ?? new CategorySet();
        internal CategorySet Categories { get; }
    }

    public class InstanceBinding : ElementBinding
    {
        internal InstanceBinding(CategorySet categories) : base(categories) { }
    }

    public class BindingMap : IEnumerable
    {
        private readonly Document document;
        internal readonly List<BindingEntry> Entries = new();

        internal BindingMap(Document document) => this.document = document;

        public bool Contains(Definition key) => Find(key) != null;

        public bool Insert(Definition key, Binding item, ForgeTypeId parameterGroup)
        {
            if (Find(key) != null) { return false; }
            Bind(key, item);
            return true;
        }

        public bool ReInsert(Definition key, Binding item, ForgeTypeId parameterGroup)
        {
            Bind(key, item);
            return true;
        }

        private BindingEntry Find(Definition key) => key is ExternalDefinition external ? Entries.FirstOrDefault(e => e.Definition.GUID == external.GUID) : null;

        private void Bind(Definition key, Binding item)
        {
            if (key is not ExternalDefinition definition) { throw new ArgumentException("Only shared (external) definitions can be bound here.", nameof(key)); }
            if (item is not ElementBinding binding) { throw new ArgumentException("The binding must be an instance binding.", nameof(item)); }
            document.RequireTransaction();
            var element = document.Elements.OfType<SharedParameterElement>().FirstOrDefault(p => p.definition.SharedGuid == definition.GUID)
                ?? document.Create(new SharedParameterElement
                {
                    name = definition.Name,
                    hideWhenNoValue = definition.HideWhenNoValue,
                    definition = new InternalDefinition(definition.Name, definition.Spec) { SharedGuidValue = definition.GUID },
                });
            var old = Find(definition);
            var entry = new BindingEntry(definition, binding, element);
            element.Change(
                () => { if (old != null) { Entries[Entries.IndexOf(old)] = entry; } else { Entries.Add(entry); } },
                () => { if (old != null) { Entries[Entries.IndexOf(entry)] = old; } else { Entries.Remove(entry); } });
        }

        public IEnumerator GetEnumerator() => Entries.Select(e => e.Binding).ToList().GetEnumerator();

        internal sealed class BindingEntry
        {
            public BindingEntry(ExternalDefinition definition, ElementBinding binding, SharedParameterElement element)
            { Definition = definition; Binding = binding; Element = element; }
            public ExternalDefinition Definition { get; }
            public ElementBinding Binding { get; }
            public SharedParameterElement Element { get; }
        }
    }
}
