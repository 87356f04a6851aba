// Stand-in for Plugin.Settings (not served on NuGet): string settings kept in a file in the
// app's data folder, so a choice survives a restart.
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        string GetValueOrDefault(string key, string defaultValue, string fileName = null);

        bool AddOrUpdateValue(string key, string value, string fileName = null);
    }
}

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        public static ISettings Current { get; } = new SettingsImplementation();
    }

    class SettingsImplementation : ISettings
    {
        static string FilePath(string fileName) => DataFolder.File((fileName ?? "settings") + ".xml");

        static XElement Load(string path) => File.Exists(path) ? XElement.Load(path) : new XElement("settings");

        public string GetValueOrDefault(string key, string defaultValue, string fileName = null)
        {
            var setting = Load(FilePath(fileName)).Elements("setting").FirstOrDefault(e => (string)e.Attribute("key") == key);
            return setting == null ? defaultValue : setting.Value;
        }

        public bool AddOrUpdateValue(string key, string value, string fileName = null)
        {
            var path = FilePath(fileName);
            var settings = Load(path);
            settings.Elements("setting").Where(e => (string)e.Attribute("key") == key).Remove();
            settings.Add(new XElement("setting", new XAttribute("key", key), value));
            settings.Save(path);
            return true;
        }
    }
}
