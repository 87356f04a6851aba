// Stand-in for the phone platform: the device services the app asks DependencyService for.
using System;
using System.IO;
using LorraLia.DependencyServices;

namespace Phone
{
    // The app's own storage: a LorraLia folder under the user's local application data.
    class FileHelper : IFileHelper
    {
        public string GetLocalFilePath(string filename)
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LorraLia");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, filename);
        }
    }

    // The dialer: shows the number being called.
    class EmergencyButtons : IEmergencyButtons
    {
        public void CallFixo(string numero)
        {
            Console.WriteLine("[call] " + numero);
            PhonePlatform.DialedNumbers.Add(numero);
        }
    }
}
