// Stand-in for Autodesk Revit API (not Revit): in-memory UI objects (UIApplication, UIControlledApplication with its ribbon
// tabs, panels and buttons, UIDocument, Selection, TaskDialog, external command/application interfaces), for running the add-in without Revit.
// Public members beyond reference/revit-api-usage.txt, for a host and tests:
//   new UIApplication(Application) with a settable ActiveUIDocument; new UIControlledApplication(UIApplication) (it shares
//   the UIApplication's ribbon); new UIDocument(Document); new ExternalCommandData(); new ElementSet();
//   PushButton.AssemblyName / ClassName (the command a button names, as in Revit).
// Also declared for the add-in's SelectionChangedWatcher: UIControlledApplication.Idling and
// IdlingEventArgs; the stand-in raises Idling (sender: the UIApplication) after every Selection.SetElementIds.
// And for DocumentHelper: TaskDialogCommonButtons.Yes/No and TaskDialogResult.Yes/No.
// CreateRibbonTab returns true (void in Revit): Menu.cs discards its result with `_ =`.
// Setting UIDocument.ActiveView raises UIControlledApplication.ViewActivated. ShowElements and PostRequestForElementTypePlacement
// do nothing here. Added for LoadFamilyHelper (Revit's members): UIDocument.PromptForFamilyInstancePlacement(FamilySymbol)
// places, as the user would, UIDocument.PlacementClicks instances (a stand-in property, default 1) of the symbol in its
// category on the active view's level, each in its own committed transaction, then ends as Esc does in Revit: with
// Autodesk.Revit.Exceptions.OperationCanceledException. Like Revit it refuses to run inside an open transaction.
// TaskDialog.Show writes its texts to the console and returns its DefaultButton (Ok when none is set).
using System.Collections;
using System.Windows.Media;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Events;

namespace Autodesk.Revit.DB
{
    public class ElementSet : APIObject, IEnumerable
    {
        /// <summary>
        /// The list is never filled: this stub has no Insert, Size or IsEmpty, so an ElementSet
        /// here always enumerates nothing, unlike Revit's ElementSet, which can be added to and
        /// counted.
        /// </summary>
        private readonly List<Element> elements = new();
        public ElementSet() { }
        public IEnumerator GetEnumerator() => elements.GetEnumerator();
    }
}

namespace Autodesk.Revit.UI
{
    public enum Result { Failed = -1, Succeeded = 0, Cancelled = 1 }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public class ExternalCommandData
    {
        public UIApplication Application { get; set; }
    }

    public class UIApplication : IDisposable
    {
        internal readonly Dictionary<string, List<RibbonPanel>> Tabs = new();

        public UIApplication(Application application)
        {
            Application = application ?? throw new ArgumentNullException(nameof(application));
            application.UIApplication = this;
        }

        public Application Application { get; }
        public UIDocument ActiveUIDocument { get; set; }

        public List<RibbonPanel> GetRibbonPanels(string tabName) =>
            Tabs.TryGetValue(tabName, out var panels) ? panels.ToList() : throw new ArgumentException($"The tab '{tabName}' does not exist.", nameof(tabName));

        public void Dispose() { }
    }

    public class UIControlledApplication
    {
        public UIControlledApplication(UIApplication uiApplication)
        {
            UIApplication = uiApplication ?? throw new ArgumentNullException(nameof(uiApplication));
            ControlledApplication = new ControlledApplication(uiApplication.Application);
        }

        internal UIApplication UIApplication { get; }
        public ControlledApplication ControlledApplication { get; }

        public event EventHandler<ViewActivatedEventArgs> ViewActivated
        {
            add => UIApplication.Application.ViewActivatedHandlers += value;
            remove => UIApplication.Application.ViewActivatedHandlers -= value;
        }

        public event EventHandler<IdlingEventArgs> Idling
        {
            add => UIApplication.Application.IdlingHandlers += value;
            remove => UIApplication.Application.IdlingHandlers -= value;
        }

        public bool CreateRibbonTab(string tabName)
        {
            if (string.IsNullOrEmpty(tabName)) { throw new ArgumentException("The tab name is empty.", nameof(tabName)); }
            if (UIApplication.Tabs.ContainsKey(tabName)) { throw new ArgumentException($"The tab '{tabName}' already exists.", nameof(tabName)); }
            UIApplication.Tabs[tabName] = new List<RibbonPanel>();
            return true;
        }

        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            if (!UIApplication.Tabs.TryGetValue(tabName, out var panels)) { throw new ArgumentException($"The tab '{tabName}' does not exist.", nameof(tabName)); }
            if (panels.Any(p => p.Name == panelName)) { throw new ArgumentException($"The panel '{panelName}' already exists.", nameof(panelName)); }
            var panel = new RibbonPanel(panelName);
            panels.Add(panel);
            return panel;
        }
    }

    public class UIDocument : IDisposable
    {
        public UIDocument(Document document) => Document = document ?? throw new ArgumentNullException(nameof(document));

        public Document Document { get; }
        public Selection.Selection Selection => selection ??= new Selection.Selection(Document.Application);
        private Selection.Selection selection;

        public View ActiveView
        {
            get => Document.ActiveView;
            set
            {
                Document.ActiveView = value;
                Document.Application.ViewActivatedHandlers?.Invoke(this, new ViewActivatedEventArgs(Document, value));
            }
        }

        public void ShowElements(ICollection<ElementId> elementIds) { }
        public void PostRequestForElementTypePlacement(ElementType elementType) { }

        public int PlacementClicks { get; set; } = 1;

        public void PromptForFamilyInstancePlacement(FamilySymbol familySymbol)
        {
            if (familySymbol?.doc != Document) { throw new ArgumentException("The family symbol is not in this document.", nameof(familySymbol)); }
            if (Document.OpenTransaction != null) { throw new InvalidOperationException("A transaction is open."); }
            for (var i = 0; i < PlacementClicks; i++)
            {
                using var transaction = new Transaction(Document, "Place Component");
                transaction.Start();
                Document.Create(new FamilyInstance { levelId = Document.ActiveView?.levelId ?? ElementId.InvalidElementId },
                    (BuiltInCategory?)familySymbol.category?.Id.Value, familySymbol.Id);
                transaction.Commit();
            }
            throw new Autodesk.Revit.Exceptions.OperationCanceledException("The user aborted the pick operation.");
        }

        public void Dispose() { }
    }

    public enum ContextualHelpType { Url = 2 }

    public class ContextualHelp
    {
        public ContextualHelp(ContextualHelpType helpType, string helpPath) { HelpType = helpType; HelpPath = helpPath; }
        internal ContextualHelpType HelpType { get; }
        internal string HelpPath { get; }
    }

    public abstract class RibbonItemData
    {
        private object toolTipImage;
        internal RibbonItemData(string name, string text) { Name = name; Text = text; }
        /// <summary>
        /// Name and Text are internal in this stub, so add-in code cannot read them from the item
        /// data, unlike Revit's RibbonItemData, where Name is public and Text is publicly readable
        /// and settable.
        /// </summary>
        internal string Name { get; }
        internal string Text { get; }
        public string ToolTip { get; set; }
        public string LongDescription { get; set; }
        public ImageSource ToolTipImage { get => (ImageSource)toolTipImage; set => toolTipImage = value; }
    }

    public abstract class ButtonData : RibbonItemData
    {
        private object image, largeImage;
        internal ButtonData(string name, string text, string assemblyName, string className) : base(name, text)
        {
            AssemblyName = assemblyName; ClassName = className;
        }

        internal string AssemblyName { get; }
        internal string ClassName { get; }
        public ImageSource Image { get => (ImageSource)image; set => image = value; }
        public ImageSource LargeImage { get => (ImageSource)largeImage; set => largeImage = value; }
    }

    public class PushButtonData : ButtonData
    {
        public PushButtonData(string name, string text, string assemblyName, string className) : base(name, text, assemblyName, className) { }
    }

    public class RibbonItem
    {
        internal RibbonItem(RibbonItemData data) { Name = data.Name; ItemText = data.Text; }
        internal ContextualHelp ContextualHelp { get; private set; }

        public string Name { get; }
        public string ItemText { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public void SetContextualHelp(ContextualHelp contextualHelp) => ContextualHelp = contextualHelp;
    }

    public class RibbonButton : RibbonItem
    {
        internal RibbonButton(RibbonItemData data) : base(data) { }
    }

    public class PushButton : RibbonButton
    {
        internal PushButton(PushButtonData data) : base(data) { AssemblyName = data.AssemblyName; ClassName = data.ClassName; }
        public string AssemblyName { get; }
        public string ClassName { get; }
    }

    public class RibbonPanel
    {
        private readonly List<RibbonItem> items = new();
        internal RibbonPanel(string name) { Name = name; Title = name; }

        public string Name { get; }
        public string Title { get; set; }
        public bool Visible { get; set; } = true;

        public RibbonItem AddItem(RibbonItemData itemData)
        {
            var item = Create(itemData);
            items.Add(item);
            return item;
        }

        public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2) => AddStacked(item1, item2);
        public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2, RibbonItemData item3) => AddStacked(item1, item2, item3);
        public IList<RibbonItem> GetItems() => items.ToList();

        private IList<RibbonItem> AddStacked(params RibbonItemData[] data)
        {
            var stacked = data.Select(Create).ToList();
            items.AddRange(stacked);
            return stacked;
        }

        private RibbonItem Create(RibbonItemData data)
        {
            if (data == null) { throw new ArgumentNullException(nameof(data)); }
            if (items.Any(i => i.Name == data.Name)) { throw new ArgumentException($"An item named '{data.Name}' already exists in the panel.", nameof(data)); }
            return data is PushButtonData push ? new PushButton(push) : new RibbonItem(data);
        }
    }

    public enum TaskDialogIcon { TaskDialogIconError = 2, TaskDialogIconInformation = 3 }
    [Flags] public enum TaskDialogCommonButtons { Ok = 1, Yes = 2, No = 4 }
    public enum TaskDialogCommandLinkId { CommandLink1 = 1001 }
    public enum TaskDialogResult { Ok = 1, Yes = 6, No = 7, CommandLink1 = 1001 }

    public class TaskDialog
    {
        private readonly string title;
        private readonly List<string> commandLinks = new();

        public TaskDialog(string title) => this.title = title;

        public TaskDialogIcon MainIcon { get; set; }
        public string MainInstruction { get; set; }
        public string MainContent { get; set; }
        public TaskDialogCommonButtons CommonButtons { get; set; }
        public TaskDialogResult DefaultButton { get; set; }

        public void AddCommandLink(TaskDialogCommandLinkId id, string mainContent) => commandLinks.Add($"[{id}] {mainContent}");

        public TaskDialogResult Show()
        {
            var result = DefaultButton == 0 ? TaskDialogResult.Ok : DefaultButton;
            Console.WriteLine($"TaskDialog '{title}': {MainInstruction}");
            if (!string.IsNullOrEmpty(MainContent)) { Console.WriteLine(MainContent); }
            foreach (var link in commandLinks) { Console.WriteLine(link); }
            Console.WriteLine($"-> {result}");
            return result;
        }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public class Selection : IDisposable
    {
        private readonly Autodesk.Revit.ApplicationServices.Application application;
        private List<ElementId> ids = new();
        internal Selection(Autodesk.Revit.ApplicationServices.Application application) => this.application = application;
        public ICollection<ElementId> GetElementIds() => ids.ToList();

        public void SetElementIds(ICollection<ElementId> elementIds)
        {
            ids = elementIds?.ToList() ?? throw new ArgumentNullException(nameof(elementIds));
            application.RaiseIdling();
        }
        public void Dispose() { }
    }
}

namespace Autodesk.Revit.UI.Events
{
    // Raised with the UIApplication as sender after Selection.SetElementIds (Revit raises it whenever it is idle).
    public class IdlingEventArgs : Autodesk.Revit.DB.Events.RevitAPISingleEventArgs
    {
        internal IdlingEventArgs() { }
    }

    public class ViewActivatedEventArgs : EventArgs
    {
        internal ViewActivatedEventArgs(Document document, View currentActiveView) { Document = document; CurrentActiveView = currentActiveView; }
        public Document Document { get; }
        /// <summary>
        /// CurrentActiveView is internal and PreviousActiveView is absent in this stub, so a
        /// ViewActivated handler in the add-in can read only Document, unlike Revit, where both
        /// views are public on the event arguments.
        /// </summary>
        internal View CurrentActiveView { get; }
    }
}

namespace Autodesk.Revit.Exceptions
{
    public class OperationCanceledException : System.ApplicationException
    {
        public OperationCanceledException(string message) : base(message) { }
    }
}
