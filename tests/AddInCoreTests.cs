using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using Bridania.Revit.AddIn.V5;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Models;
using Bridania.Revit.Dto;

namespace Bridania.Revit.Tests
{
    // Common.User is process-wide: tests that set it share this collection.
    [Collection("Add-in state")]
    public class AddInCoreTests
    {
        private const BuiltInCategory PipeFittings = (BuiltInCategory)(-2008049);

        [Fact]
        public void UserDataAndSettingsRoundTripAndTheTokenIsNotStoredInPlainText()
        {
            LocalStorageHelper.SaveUserData("{\"id\":7,\"token\":\"secret-token\",\"userLabel\":\"Jan\",\"isSsoSignIn\":true}");
            LocalStorageHelper.SaveUserSetting("{\"userId\":7,\"hasAutoSaveEnabled\":true,\"keyboardShortcuts\":[{\"command\":\"Quick Scan\",\"shortcut\":\"QS\"}]}");

            var user = LocalStorageHelper.GetUserData();
            var setting = LocalStorageHelper.GetUserSetting();

            Assert.Equal((7, "secret-token", "Jan", true), (user.Id, user.Token, user.UserLabel, user.IsSsoSignIn));
            Assert.Equal((7, true, "QS"), (setting.UserId, setting.HasAutoSaveEnabled, setting.KeyboardShortcuts.Single().Shortcut));
            Assert.DoesNotContain(Directory.GetFiles(LocalStorageHelper.GetFolder()), f => File.ReadAllText(f).Contains("secret-token"));
        }

        [Fact]
        public void SigningOutDeletesTheStoredUser()
        {
            LocalStorageHelper.SaveUserData("{\"id\":3,\"token\":\"t\"}");
            Common.SetUser(LocalStorageHelper.GetUserData());

            Common.SetUser(null);

            Assert.Null(LocalStorageHelper.GetUserData());
        }

        private sealed class Model
        {
            public readonly Document Document = new();
            public readonly UIDocument UIDocument;
            public readonly Element Pipe, Insulation, Duct, Fitting, Nested, FittingType;

            public Model()
            {
                var level = Document.Add(new Level());
                UIDocument = new UIDocument(Document) { ActiveView = Document.Add(new ViewPlan(), levelId: level.Id) };
                Pipe = Document.Add(new Pipe(), levelId: level.Id);
                Insulation = Document.Add(new PipeInsulation(Pipe.Id), levelId: level.Id);
                Duct = Document.Add(new Duct(), levelId: Document.Add(new Level()).Id);
                FittingType = Document.Add(new FamilySymbol(Document.Add(new Family())), PipeFittings);
                var fitting = Document.Add(new FamilyInstance(), PipeFittings, FittingType.Id, level.Id);
                Fitting = fitting;
                Nested = Document.Add(new FamilyInstance(superComponent: fitting), PipeFittings, levelId: level.Id);
                Document.Add(new FamilyInstance(), BuiltInCategory.OST_DetailComponents, levelId: level.Id);
                Document.Add(new PipeType());
            }
        }

        private static IEnumerable<Element> Ids(params Element[] elements) => elements.OrderBy(e => e.Id.Value);

        [Fact]
        public void GetAllTakesPlacedPipesDuctsInsulationAndFamilyInstancesButNoTypesOrDetailItems()
        {
            var model = new Model();

            Assert.Equal(Ids(model.Pipe, model.Insulation, model.Duct, model.Fitting, model.Nested), ElementHelper.GetAll(model.Document).OrderBy(e => e.Id.Value));
        }

        [Fact]
        public void GetOnViewLeavesOutWhatTheActiveViewDoesNotShow()
        {
            var model = new Model();

            Assert.Equal(Ids(model.Pipe, model.Insulation, model.Fitting, model.Nested), ElementHelper.GetOnView(model.Document).OrderBy(e => e.Id.Value));
        }

        [Fact]
        public void GetSelectedAddsTheInsulationOfASelectedPipeAndTheNestedFamiliesOfASelectedFamily()
        {
            var model = new Model();
            model.UIDocument.Selection.SetElementIds(new List<ElementId> { model.Pipe.Id, model.Fitting.Id });

            Assert.Equal(Ids(model.Pipe, model.Insulation, model.Fitting, model.Nested), ElementHelper.GetSelected(model.UIDocument).OrderBy(e => e.Id.Value));
        }

        [Fact]
        public void SetProjectDetailsCreatesTheProjectParametersAndWritesTheProject()
        {
            var document = new Document();
            var project = new BomProjectDto { ProjectGuid = Guid.NewGuid(), WorkNumber = "W-1", ProjectName = "Tower", ProjectNumber = "P-9", ZipCode = "1234 AB", City = "Utrecht", AddressPlusNumber = "Main 1" };

            Assert.True(ParameterHelper.SetProjectDetails(document, project));

            Assert.Equal(project.ProjectGuid, document.GetProjectGuidValue());
            Assert.Equal("Tower", ParameterHelper.Get(document, Parameters.RFC_Project_Name.Guid));
            Assert.Equal("Main 1", ParameterHelper.Get(document, Parameters.RFC_Address_Number.Guid));
            Assert.Equal("RFC Work number", document.ProjectInformation.get_Parameter(new Guid(Parameters.RFC_Work_Number.Guid)).Definition.Name);
        }

        [Fact]
        public void SpecialArticleParametersAreCreatedOnModelElementsAndWritten()
        {
            var document = new Document();
            var pipe = document.Add(new Pipe());
            var level = document.Add(new Level());
            var article = new BomArticleDto { IsSpecial = true, Manufacturer = "Acme", Description = "Valve", ReferenceNumber = "R-1", ElementUniqueIds = pipe.UniqueId };

            Assert.True(ParameterHelper.UpdateParametersForSpecialArticleElements(document, new List<BomArticleDto> { article }));

            Assert.Equal("Yes", ParameterHelper.GetParameterValueAsString(pipe, Parameters.RFC_Special));
            Assert.Equal("Valve", ParameterHelper.GetParameterValueAsString(pipe, Parameters.RFC_Description));
            Assert.Null(level.get_Parameter(new Guid(Parameters.RFC_Special.Guid)));
        }
    }
}
