/*
 * Builds the add-in's ribbon tab in Revit. It later shows, hides, enables or disables the tab's
 * buttons according to sign-in state, project link and the active view. CreateMenu creates six
 * panels in a fixed order. Each panel is filled from PushButtonData factories that point Revit at
 * a command class in this assembly by its full type name and attach an icon rasterised from an
 * embedded SVG. Every created panel is kept in the static panels list, which UpdatePanels,
 * UpdateUserPanel and EnableOnSelection later search, so CreateMenu must run before them.
 * UpdatePanels and EnableOnSelection both write Enabled on the two selection buttons, so whichever
 * of them runs last decides their state.
 */
using Autodesk.Revit.UI;
using ImageMagick;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Media.Imaging;

using Bridania.Revit.AddIn.V5.Commands;
using Bridania.Revit.AddIn.V5.Helpers;
using Bridania.Revit.AddIn.V5.Models;
using Bridania.Revit.AddIn.V5.Services;

namespace Bridania.Revit.AddIn.V5
{
    [ExcludeFromCodeCoverage]
    public class Menu
    {
        /// <summary>
        /// IsInDevelopmentOrTest compares Urls.ApiUrl against these two: the first as a prefix, the
        /// second as an exact match.
        /// </summary>
        private const string ApiUrlDev = "https://localhost";
        private const string ApiUrlTest = "https://app-api-tst.example";

        /// <summary>
        /// Every panel is created under this tab name, so it must equal the name passed to
        /// CreateRibbonTab in CreateMenu.
        /// </summary>
        private const string RibbonTabName = "Bridania Family";

        /// <summary>
        /// Panels are matched later by RibbonPanel.Name, which is the name given at creation.
        /// UpdatePanels skips the user and help panels by these names.
        /// </summary>
        private const string UserPanelName = "User";
        private const string SettingPanelName = "Setting";
        private const string HelpPanelName = "Help";

        /// <summary>
        /// UpdatePanel switches on these string values. Create the button and write its case label
        /// from the same constant, or the button falls through to the default rule.
        /// </summary>
        private const string ScanModelButton = "ScanModelButton";

        private const string BccButton = "BccButton";
        private const string TagAndScheduleButton = "TagAndScheduleButton";
        private const string FavoriteListButton = "FavoriteListButton";
        private const string AddSystemFamilyButton = "AddSystemFamilyButton";
        private const string SettingButton = "SettingButton";
        private const string ScheduleInSheetButton = "SchduleInSheetButton";
        private const string CheckForBccUpdateButton = "CheckForBccUpdateButton";

        /// <summary>
        /// Each Create*Panel method adds its panel here, in creation order. The list is static, so
        /// it is shared by every caller and, through protected access, by subclasses.
        /// </summary>
        protected static readonly List<RibbonPanel> panels = new();
        /// <summary>
        /// EnableOnSelection sets Enabled on the buttons named here. Entries are compared with
        /// RibbonItem.Name, so each must equal the first argument of the matching PushButtonData.
        /// </summary>
        private static readonly List<string> EnableOnSelectionButtonNames = new()
        {
            "ScheduleSelectionButton",
            "AssemblyScanSelectionButton"
        };

        /// <summary>
        /// Creates the tab, then the panels in the call order below, which is also their order in
        /// the panels list.
        /// </summary>
        protected static void CreateMenu(UIControlledApplication application)
        {
            _ = application.CreateRibbonTab(RibbonTabName);

            CreateUserPanel(application);
            CreateBomOfficePanel(application);
            CreateToolboxPanel(application);
            CreateBccPanel(application);
            CreateSettingPanel(application);
            CreateHelpPanel(application);
        }

        private static void CreateUserPanel(UIControlledApplication application)
        {
            RibbonPanel userPanel = application.CreateRibbonPanel(RibbonTabName, UserPanelName);
            // Sign-in must stay at index 0 and sign-out at index 1, because UpdateUserPanel
            // toggles them by position.
            _ = userPanel.AddItem(GetSignInButton());
            _ = userPanel.AddItem(GetSignOutButton());

            panels.Add(userPanel);
        }

        private static void CreateBomOfficePanel(UIControlledApplication application)
        {
            RibbonPanel bomOfficePanel = application.CreateRibbonPanel(RibbonTabName, "BOM office");
            _ = bomOfficePanel.AddItem(GetScanButton());
            // The three schedule variants share one stacked column. Their factories set the small
            // Image rather than LargeImage for that reason.
            _ = bomOfficePanel.AddStackedItems(GetScheduleModelButton(), GetScheduleViewButton(), GetScheduleSelectionButton());
            _ = bomOfficePanel.AddItem(GetScheduleButton());
            _ = bomOfficePanel.AddItem(GetBomOfficeButton());

            panels.Add(bomOfficePanel);
        }

        private static void CreateToolboxPanel(UIControlledApplication application)
        {
            RibbonPanel toolboxPanel = application.CreateRibbonPanel(RibbonTabName, "Toolbox");
            _ = toolboxPanel.AddStackedItems(GetAssemblyModelButton(), GetAssemblyViewButton(), GetAssemblySelectionButton());
            _ = toolboxPanel.AddItem(GetQuickScanButton());
            _ = toolboxPanel.AddItem(GetGroupToAssemblyButton());
            _ = toolboxPanel.AddItem(GetInsertProductDataButton());
            _ = toolboxPanel.AddItem(GetScheduleInSheetButton());
            _ = toolboxPanel.AddItem(GetFloorPlanButton());
            _ = toolboxPanel.AddItem(GetUniqueIdSearchButton());
            _ = toolboxPanel.AddItem(GetActionButton());

            panels.Add(toolboxPanel);

            // The FAQ link is attached by position, to the item at index 2 of GetItems(). Adding,
            // removing or reordering items above it changes which item receives the help.
            ContextualHelp contextualHelp = new(ContextualHelpType.Url, Urls.FaqUrl);
            toolboxPanel.GetItems()[2].SetContextualHelp(contextualHelp);
        }

        private static void CreateBccPanel(UIControlledApplication application)
        {
            RibbonPanel bimContentCreatorPanel = application.CreateRibbonPanel(RibbonTabName, "BIM content creator");
            _ = bimContentCreatorPanel.AddItem(GetBccButton());
            _ = bimContentCreatorPanel.AddItem(GetTagAndScheduleButton());
            _ = bimContentCreatorPanel.AddItem(GetFavoriteListButton());
            _ = bimContentCreatorPanel.AddItem(GetAddSystemFamilyButton());
            _ = bimContentCreatorPanel.AddItem(GetCheckForBccUpdateButton());

            panels.Add(bimContentCreatorPanel);
        }

        private static void CreateSettingPanel(UIControlledApplication application)
        {
            RibbonPanel settingPanel = application.CreateRibbonPanel(RibbonTabName, SettingPanelName);
            _ = settingPanel.AddItem(GetSettingButton());

            panels.Add(settingPanel);
        }

        private static void CreateHelpPanel(UIControlledApplication application)
        {
            RibbonPanel helpPanel = application.CreateRibbonPanel(RibbonTabName, HelpPanelName);
            _ = helpPanel.AddStackedItems(GetAboutButton(), GetFaqButton());

            panels.Add(helpPanel);
        }

        private static PushButtonData GetSignInButton()
        {
            // The arguments are the internal name, the label, the assembly file Revit loads and
            // the full name of the command class it creates on click. LargeImage is the icon used
            // for a single large button.
            return new PushButtonData(
                "SignInButton",
                "Sign In",
                Common.AssemblyLocation,
                typeof(SignInCommand).FullName)
            {
                LargeImage = GetBitmapImageFromSvg("signIn-small.svg")
            };
        }

        private static PushButtonData GetSignOutButton()
        {
            return new PushButtonData(
                "SignOutButton",
                "Sign Out",
                Common.AssemblyLocation,
                typeof(SignOutCommand).FullName)
            {
                LargeImage = GetBitmapImageFromSvg("signIn-small.svg")
            };
        }

        private static PushButtonData GetScanButton()
        {
            // A \n in the label splits it over two ribbon lines. Created under ScanModelButton,
            // which UpdatePanel always enables, project link or not.
            return new PushButtonData(
                ScanModelButton,
                "Synchronize\nwith Model",
                Common.AssemblyLocation,
                typeof(ScanModelCommand).FullName)
            {
                LargeImage = GetBitmapImageFromSvg("synchronize-model.svg"),
                ToolTip = "With this function you will synchronize the Revit model with the web version."
            };
        }

        private static PushButtonData GetScheduleModelButton()
        {
            // Sets Image rather than LargeImage because the button sits in a stack.
            return new PushButtonData(
                "ScheduleModelButton",
                "Schedule Entire Model",
                Common.AssemblyLocation,
                typeof(ScheduleModelCommand).FullName)
            {
                Image = GetBitmapImageFromSvg("schedule-model.svg"),
                ToolTip = "Create a schedule of entire model of the project.",
                LongDescription = "The schedule list the component information corresponds to the article information in BIM Content Creator. The schedule will be saved in the BOM Office."
            };
        }

        private static PushButtonData GetScheduleViewButton()
        {
            return new PushButtonData(
                "ScheduleViewButton",
                "Schedule Current View",
                Common.AssemblyLocation,
                typeof(ScheduleViewCommand).FullName)
            {
                Image = GetBitmapImageFromSvg("schedule-view.svg"),
                ToolTip = "Create a schedule within the current view.",
                LongDescription = "The schedule list the component information corresponds to the article information in BIM Content Creator. The schedule will be saved in the BOM Office."
            };
        }

        private static PushButtonData GetScheduleSelectionButton()
        {
            // Its name is in EnableOnSelectionButtonNames, so EnableOnSelection also drives its
            // Enabled state, besides the default rule in UpdatePanel.
            return new PushButtonData(
                "ScheduleSelectionButton",
                "Schedule Selection",
                Common.AssemblyLocation,
                typeof(ScheduleSelectionCommand).FullName)
            {
                Image = GetBitmapImageFromSvg("schedule-select.svg"),
                ToolTip = "Create a schedule by selecting element.",
                LongDescription = "The schedule list the component information corresponds to the article information in BIM Content Creator. The schedule will be saved in the BOM Office."
            };
        }

        private static PushButtonData GetScheduleButton()
        {
            return new PushButtonData(
                "ScheduleButton",
                "Schedule\nList",
                Common.AssemblyLocation,
                typeof(ScheduleCommand).FullName)
            {
                LargeImage = GetBitmapImageFromSvg("schedule-list.svg")
            };
        }

        private static PushButtonData GetBomOfficeButton()
        {
            return new PushButtonData(
                "BomOfficeButton",
                "Online",
                Common.AssemblyLocation,
                typeof(BomCommand).FullName)
            {
                LargeImage = GetBitmapImageFromSvg("bom-online.svg"),
                ToolTip = "You will direct visit your project in web version BOM office."
            };
        }

        private static PushButtonData GetAssemblyModelButton()
        {
            // LongDescription is a verbatim string. Its line breaks, indentation and paragraph
            // tags all become part of the text.
            return new PushButtonData(
                "AssemblyScanModelButton",
                "Prefab Entire Model",
                Common.AssemblyLocation,
                typeof(AssemblyScanModelCommand).FullName)
            {
                Image = GetBitmapImageFromSvg("prefab-model.svg"),
                ToolTip = "Select the desired articles by entire model. These will present in the prefab overview.",
                LongDescription = @"<p>Note: </p>
                                       <p>• The result show all the components of each prefab model.</p><p>  Also when you select 1 article of this prefab model.</p>
                                       <p>• If you selected multiple of the same prefab model.</p><p>  It only shows the amount of articles of one prefab model.</p>
                                       <p>  Counting happens in the schedule function.</p><p>• Articles who aren’t related to prefab model.</p>
                                       <p>  Will shown in unparented articles folder.</p>"
            };
        }

        private static PushButtonData GetAssemblyViewButton()
        {
            // Also sets ToolTipImage, reusing the same SVG as the button icon.
            return new PushButtonData(
                "AssemblyScanViewButton",
                "Prefab Current View",
                Common.AssemblyLocation,
                typeof(AssemblyScanViewCommand).FullName)
            {
                Image = GetBitmapImageFromSvg("prefab-view.svg"),
                ToolTip = "Select the desired articles by view. These will present in the prefab overview.",
                ToolTipImage = GetBitmapImageFromSvg("prefab-view.svg"),
                LongDescription = @"<p>Note: </p>
                                       <p>• The result show all the components of each prefab model.</p><p>  Also when you select 1 article of this prefab model.</p>
                                       <p>• If you selected multiple of the same prefab model.</p><p>  It only shows the amount of articles of one prefab model.</p>
                                       <p>  Counting happens in the schedule function.</p><p>• Articles who aren’t related to prefab model.</p>
                                       <p>  Will shown in unparented articles folder.</p>"
            };
        }

        private static PushButtonData GetAssemblySelectionButton()
        {
            // Second entry of EnableOnSelectionButtonNames. Like the schedule selection button,
            // EnableOnSelection can change its Enabled state.
            return new PushButtonData(
                "AssemblyScanSelectionButton",
                "Prefab Selection",
                Common.AssemblyLocation,
                typeof(AssemblyScanSelectionCommand).FullName)
            {
                Image = GetBitmapImageFromSvg("prefab-select.svg"),
                ToolTip = "Select the desired articles that you want to convert to a prefab model. From this moment you can use the function.",
                ToolTipImage = GetBitmapImageFromSvg("prefab-select.svg"),
                LongDescription = @"<p>Note: </p>
                                       <p>• The result show all the components of each prefab model.</p><p>  Also when you select 1 article of this prefab model.</p>
                                       <p>• If you selected multiple of the same prefab model.</p><p>  It only shows the amount of articles of one prefab model.</p>
                                       <p>  Counting happens in the schedule function.</p><p>• Articles who aren’t related to prefab model.</p>
                                       <p>  Will shown in unparented articles folder.</p>"
            };
        }

        private static PushButtonData GetQuickScanButton()
        {
            // Not named in UpdatePanel's switch, so it is enabled only when the project is linked.
            return new PushButtonData(
                "QuickScanButton",
                "Quick Scan",
                Common.AssemblyLocation,
                typeof(QuickScanCommand).FullName)
            {
                LargeImage = GetBitmapImageFromSvg("quick-scan.svg"),
                ToolTip = "Make a quick scan by selection or current view to associate with BCC to view article overview and identify the component availability in 4 categories: Available, Not Available, Unknown and Special.",
                LongDescription = @"<p>Note: </p>
                                       <p>• Available: Article is available in BCC.</p>
                                       <p>• Not Available: Article is not available in BCC.</p>
                                       <p>• Unknown: No information of the component. </p>
                                       <p>• Special: The component is a special article. </p>"
            };
        }

        private static PushButtonData GetGroupToAssemblyButton()
        {
            return new PushButtonData(
                "GroupToAssemblyButton",
                "Convert Group\nTo Assembly",
                Common.AssemblyLocation,
                typeof(GroupToAssemblyCommand).FullName)
            {
                LargeImage = GetBitmapImageFromSvg("group-to-assembly.svg"),
                ToolTip = "With the “Covert Group to Assembly” you get an overview of all the groups present in your Revit model.",
                LongDescription = @"<p>The filters allow you to select the desired group and convert.</p>
                                    <p></p>
                                    <p>Application checks if the groups are equal to each other. If this is the case; the Group Name is the same as that of the Assembly. When a group deviates from the original. Then the name is provided with an extra number after the name.</p>
                                    <p></p>                                    
                                    <p>Would you like to edit the group later? You can do this with the prefab function.</p>
                                    <p></p>
                                    <p>Note: Groups can be equal after user mirror them. </p>"
            };
        }

        private static PushButtonData GetInsertProductDataButton()
        {
            return new PushButtonData(
                "InsertProductDataButton",
                "Insert\nProduct Data",
                Common.AssemblyLocation,
                typeof(InsertProductDataCommand).FullName)
            {
                LargeImage = GetBitmapImageFromSvg("insert-product-data.svg"),
                ToolTip = "Update article information for specific parameter listed as follow: ",
                LongDescription = @"<p>1. RFC_GTIN </p>
                                    <p>2. RFC_Product_Code </p>
                                    <p>3. RFC_Manufacturer  </p>
                                    <p>4. RFC_Description  </p>
                                    <p>5. RFC_Supplier </p>
                                    <p>6. RFC_Supplier_Articlenumber </p>
                                    <p>7. RFC_Length </p>
                                    <p>8. RFC_Import_Date (Synchronize date with model) </p>"
            };
        }

        private static PushButtonData GetScheduleInSheetButton()
        {
            // Created with the ScheduleInSheetButton constant so UpdatePanel finds it. It is
            // enabled only in a sheet view of a linked project, and shown only against the
            // development or test API.
            return new PushButtonData(
                ScheduleInSheetButton,
                "Schedule\nIn Sheet",
                Common.AssemblyLocation,
                typeof(ScheduleInSheetCommand).FullName)
            {
                LargeImage = GetBitmapImageFromSvg("schedule-in-sheet.svg"),
                LongDescription = @"<p>Note: </p>
                                       <p>• we are assign the hide elements on the created schedule.</p>
                                       <p>• If you want to update your changed view template or you want to show your hidden elements then you should update your schedule.</p>
                                       <p>• Because all new elements in view / project will be available in the schedule. (also elements who are hidden by view template)</p>"
            };
        }

        /// <summary>
        /// Target-typed new builds the same PushButtonData as the block-bodied factories do.
        /// </summary>
        private static PushButtonData GetFloorPlanButton() =>
            new(
                "FloorPlanButton",
                "Floor Plan",
                Common.AssemblyLocation,
                typeof(FloorPlanCommand).FullName)
            {
                LargeImage = GetBitmapImageFromSvg("floor-plan.svg"),
                ToolTip = "With this function you can create floorplans by level in combination with the view template. Function checks for each level, which view templates are available."
            };

        private static PushButtonData GetUniqueIdSearchButton()
        {
            return new PushButtonData(
                "UniqueIdSearchButton",
                "Search\nUnique ID",
                Common.AssemblyLocation,
                typeof(UniqueIdSearchCommand).FullName)
            {
                LargeImage = GetBitmapImageFromSvg("search-unique-id.svg"),
                ToolTip = "In the web version of the BOM office you can find the button  “Copy UniqueIDs”. After clicking you can paste this in the function.",
                LongDescription = @"<p>Note: </p>
                                       <p>• With button “Show”.  The window will stay for showing the products.</p>
                                       <p>• With button “Ok”.  The windows will hide, and showing the products.</p>"
            };
        }

        private static PushButtonData GetActionButton() =>
            new(
                "ActionButton",
                "Action",
                Common.AssemblyLocation,
                typeof(ActionCommand).FullName)
            {
                LargeImage = GetBitmapImageFromSvg("action.svg")
            };

        private static PushButtonData GetBccButton()
        {
            // Created under BccButton, which UpdatePanel always enables.
            return new PushButtonData(
                BccButton,
                "Content",
                Common.AssemblyLocation,
                typeof(BccCommand).FullName)
            {
                LargeImage = GetBitmapImageFromSvg("bcc.svg"),
                ToolTip = "You can insert models from the Bim Content Creator directly in you model. Web version: https://bcc.contentcreator.example"
            };
        }

        /// <summary>
        /// UpdatePanel sets only this button's Visible. Its Enabled state stays at whatever Revit
        /// or an earlier call left it.
        /// </summary>
        private static PushButtonData GetCheckForBccUpdateButton() =>
            new(
                CheckForBccUpdateButton,
                "Check for\nBCC Update",
                Common.AssemblyLocation,
                typeof(CheckForBccUpdateCommand).FullName)
            {
                LargeImage = GetBitmapImageFromSvg("bcc.svg")
            };

        private static PushButtonData GetTagAndScheduleButton()
        {
            return new PushButtonData(
                TagAndScheduleButton,
                "Tag &\nSchedule",
                Common.AssemblyLocation,
                typeof(TagAndScheduleCommand).FullName)
            {
                LargeImage = GetBitmapImageFromSvg("tag-and-schedule.svg"),
                ToolTip = "Load Tag and Schedule Family from BRIDANIA Revit BackOffice into the project.",
                LongDescription = @"<p>Each loaded Tag Family specifies each Family Category. Place the Tag Family to the element by using annotation function. </p>
                                    <p>The Schedule Family contains specific parameter of the elements which correspond to relevant field of each category. Use Prefab function to select the desired Schedule Family into your sheets. </p>"
            };
        }

        private static PushButtonData GetFavoriteListButton() =>
            new(
                FavoriteListButton,
                "Favorite\nList",
                Common.AssemblyLocation,
                typeof(FavoriteListCommand).FullName)
            {
                LargeImage = GetBitmapImageFromSvg("favourite-list.svg")
            };

        /// <summary>
        /// UpdatePanel always enables it. It stays visible against the development or test API, or
        /// when the user is not an SSO sign-in. A null user counts as not SSO, so the button stays
        /// visible then too.
        /// </summary>
        private static PushButtonData GetAddSystemFamilyButton() =>
           new(
                AddSystemFamilyButton,
                "Add\nSystem Family",
                Common.AssemblyLocation,
                typeof(AddSystemFamilyCommand).FullName)
           {
               LargeImage = GetBitmapImageFromSvg("system-family.svg"),
           };

        /// <summary>
        /// The label reuses SettingPanelName.
        /// </summary>
        private static PushButtonData GetSettingButton() =>
            new(
                SettingButton,
                SettingPanelName,
                Common.AssemblyLocation,
                typeof(SettingCommand).FullName)
            {
                LargeImage = GetBitmapImageFromSvg("setting.svg")
            };

        /// <summary>
        /// No icon is set. About and FAQ live in the help panel, which UpdatePanels never touches,
        /// so this code leaves them enabled and visible in every state.
        /// </summary>
        private static PushButtonData GetAboutButton() =>
            new(
                "AboutButton",
                "About",
                Common.AssemblyLocation,
                typeof(AboutCommand).FullName);

        private static PushButtonData GetFaqButton() =>
            new(
                "FaqButton",
                "FAQ",
                Common.AssemblyLocation,
                typeof(FaqCommand).FullName);

        /// <summary>
        /// Call only after CreateMenu has filled panels. The user panel is updated first. The help
        /// panel is left unchanged. Every other stored panel goes through UpdatePanel.
        /// </summary>
        protected static void UpdatePanels(bool authenticated, bool hasProjectGuid, bool isInSheetView)
        {
            UpdateUserPanel(authenticated);

            foreach (RibbonPanel panel in panels)
            {
                if (panel.Name != UserPanelName && panel.Name != HelpPanelName)
                {
                    UpdatePanel(panel, authenticated, hasProjectGuid, isInSheetView);
                }
            }
        }

        private static void UpdateUserPanel(bool authenticated)
        {
            // Single throws if no stored panel, or more than one, has the user name, for example
            // before CreateMenu has run. Only Title changes below, not Name, so later lookups
            // still match.
            RibbonPanel userPanel = panels.Single(x => x.Name == UserPanelName);
            // The title shows the signed-in user's label. It falls back to the panel name when
            // there is no user or no label.
            userPanel.Title = Common.User?.UserLabel ?? UserPanelName;

            IList<RibbonItem> userPanelItems = userPanel.GetItems();
            // Exactly one of the two buttons is visible at any time.
            userPanelItems[0].Visible = !authenticated; //sign-in
            userPanelItems[1].Visible = authenticated; //sign-out
        }

        private static void UpdatePanel(RibbonPanel panel, bool authenticated, bool hasProjectGuid, bool isInSheetView)
        {
            // The whole panel hides when not signed in. The button states below are still written,
            // so they are already correct once the panel is shown again.
            panel.Visible = authenticated;

            foreach (RibbonItem item in panel.GetItems())
            {
                // Only push buttons are handled; any other kind of ribbon item keeps its state.
                if (item is not PushButton button) continue;

                // Example: signed in with a linked project in a plan view. Scan, BCC, Tag &
                // Schedule, favourites and settings are enabled, and the default-rule buttons are
                // enabled too. ScheduleInSheet is disabled because isInSheetView is false.
                switch (button.Name)
                {
                    case ScanModelButton:
                    case BccButton:
                    case TagAndScheduleButton:
                    case FavoriteListButton:
                    case SettingButton:
                        item.Enabled = true;
                        break;
                    case AddSystemFamilyButton:
                        {
                            item.Enabled = true;
                            // Visibility is recomputed on every update, so it follows changes in
                            // API address or sign-in method.
                            item.Visible = IsInDevelopmentOrTest()
                                || !(Common.User?.IsSsoSignIn ?? false);
                            break;
                        }
                    case ScheduleInSheetButton:
                        {
                            // Both flags are evaluated, and the button is enabled only when both
                            // are true.
                            item.Enabled = isInSheetView & hasProjectGuid;
                            item.Visible = IsInDevelopmentOrTest();
                            break;
                        }
                    case CheckForBccUpdateButton:
                        {
                            item.Visible = IsInDevelopmentOrTest();
                            break;
                        }
                    // Every push button not listed above, such as the schedule, prefab, toolbox
                    // and BOM Online buttons, needs a linked project to be enabled.
                    default:
                        item.Enabled = hasProjectGuid;
                        break;
                }
            }
        }

        protected static void EnableOnSelection(bool isEnabled)
        {
            // Flattens the items of every stored panel and matches them by name. ToList is needed
            // because ForEach is a List<T> method. The result overrides the hasProjectGuid state
            // UpdatePanel gave these buttons, until the next UpdatePanels call.
            panels.SelectMany(x => x.GetItems())
                .Where(x => EnableOnSelectionButtonNames.Contains(x.Name))
                .ToList()
                .ForEach(x => x.Enabled = isEnabled);
        }

        /// <summary>
        /// StartsWith lets any port or path after the development prefix match. The test address
        /// must match in full, so a trailing slash or a different case makes it count as neither.
        /// </summary>
        private static bool IsInDevelopmentOrTest() => Urls.ApiUrl.StartsWith(ApiUrlDev) || Urls.ApiUrl == ApiUrlTest;

        /// <summary>
        /// Magick.NET reads the input and writes it out as PNG. Pure white pixels become
        /// transparent, so white areas inside an icon disappear along with the background.
        /// </summary>
        private static BitmapImage CreateBitmapImageFromStream(Stream inputStream)
        {
            using MagickImage image = new(inputStream);
            image.Format = MagickFormat.Png;
            image.Transparent(MagickColors.White);

            using MemoryStream outputStream = new();
            image.Write(outputStream);

            // Write leaves the position at the end of the stream; without the rewind, BitmapImage
            // would find no data to read.
            outputStream.Seek(0, SeekOrigin.Begin);
            BitmapImage bitmapImage = new();
            bitmapImage.BeginInit();
            bitmapImage.StreamSource = outputStream;
            // OnLoad makes EndInit read the whole stream at once, so the MemoryStream can be
            // disposed when the method returns.
            bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
            bitmapImage.EndInit();
            // Freezing makes the image immutable, so it can be passed to another thread.
            bitmapImage.Freeze(); // just in case you want to use it from another thread
            return bitmapImage;
        }

        /// <summary>
        /// Asks ResourceHelper for the assembly and manifest name of the embedded file. When no
        /// name comes back, returns an uninitialised BitmapImage instead of opening a stream.
        /// </summary>
        private static BitmapImage GetBitmapImageFromSvg(string fileName)
        {
            (Assembly assembly, string resource) = ResourceHelper.GetEmbeddedResource(fileName);

            if (!string.IsNullOrEmpty(resource))
            {
                using Stream stream = assembly.GetManifestResourceStream(resource);
                return CreateBitmapImageFromStream(stream);
            }

            return new BitmapImage();
        }
    }
}
