// Part of the stand-ins for the Xamarin plugins (not served on NuGet). A phone keeps each app's
// data apart; here the app's data folder is LorraLia under the user's local application data.
using System;
using System.IO;

namespace Plugin
{
    static class DataFolder
    {
        public static string File(string name)
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LorraLia");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }
    }
}
