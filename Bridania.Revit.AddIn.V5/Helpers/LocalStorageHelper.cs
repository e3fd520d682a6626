using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Bridania.Revit.Dto;
using Bridania.Revit.Dto.Addin;

namespace Bridania.Revit.AddIn.V5.Helpers;

/// <summary>
/// Keeps the signed-in user and the user settings as JSON files in the add-in's local folder
/// (%LOCALAPPDATA%\MitaDor), which is also the WebView2 user-data folder. The user data holds the
/// access token, so that file is encrypted for the signed-in Windows user (DPAPI).
/// </summary>
[ExcludeFromCodeCoverage]
internal static class LocalStorageHelper
{
    private const string UserDataFileName = "userData.json";
    private const string UserSettingFileName = "userSetting.json";

    /// <summary>
    /// Creating the folder on every call lets each reader and writer assume it exists;
    /// CreateDirectory does nothing when it already does.
    /// </summary>
    internal static string GetFolder()
    {
        var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Constants.AddInFolder);
        Directory.CreateDirectory(folder);
        return folder;
    }

    internal static UserDto GetUserData()
    {
        var filePath = Path.Combine(GetFolder(), UserDataFileName);
        // A missing file means no one is signed in, so callers get null.
        if (!File.Exists(filePath))
        {
            return null;
        }

        // CurrentUser scope means only the Windows user who saved the file can decrypt it; a copy
        // made by another user or on another machine makes Unprotect throw.
        return JsonSerializer.Deserialize<UserDto>(Encoding.UTF8.GetString(ProtectedData.Unprotect(File.ReadAllBytes(filePath), null, DataProtectionScope.CurrentUser)));
    }

    internal static void SaveUserData(string userData)
    {
        // The argument must already be serialized UserDto JSON, because GetUserData deserializes
        // it back to that type.
        File.WriteAllBytes(Path.Combine(GetFolder(), UserDataFileName), ProtectedData.Protect(Encoding.UTF8.GetBytes(userData), null, DataProtectionScope.CurrentUser));
    }

    internal static void DeleteUserData()
    {
        File.Delete(Path.Combine(GetFolder(), UserDataFileName));
    }

    internal static UserSettingDto GetUserSetting()
    {
        var filePath = Path.Combine(GetFolder(), UserSettingFileName);
        // Settings are stored as plain JSON; null means nothing has been saved yet.
        return File.Exists(filePath) ? JsonSerializer.Deserialize<UserSettingDto>(File.ReadAllText(filePath)) : null;
    }

    internal static void SaveUserSetting(string userSetting)
    {
        File.WriteAllText(Path.Combine(GetFolder(), UserSettingFileName), userSetting);
    }
}
