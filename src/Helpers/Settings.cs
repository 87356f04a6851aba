using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace LorraLia.Helpers
{
    /// <summary>
    /// The app's saved settings: the chosen language, and the address of the content service.
    /// </summary>
    public static class Settings
    {
        static ISettings AppSettings => CrossSettings.Current;

        public static string Key
        {
            get { return AppSettings.GetValueOrDefault(nameof(Key), string.Empty); }
            set { AppSettings.AddOrUpdateValue(nameof(Key), value); }
        }

        public static string ContentServiceUrl
        {
            get { return AppSettings.GetValueOrDefault(nameof(ContentServiceUrl), "http://127.0.0.1:5080/"); }
            set { AppSettings.AddOrUpdateValue(nameof(ContentServiceUrl), value); }
        }
    }
}
