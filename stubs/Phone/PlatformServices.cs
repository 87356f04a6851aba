// Stand-in for the phone platform: the services Xamarin.Forms asks of the platform it runs on.
// No renderer exists here: nothing is drawn, and sizes are a phone screen's nominal ones.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    class PlatformServices : IPlatformServices
    {
        static readonly HttpClient client = new HttpClient();

        public bool IsInvokeRequired => Thread.CurrentThread != PhonePlatform.Loop.Thread;

        /// <summary>
        /// The theme is fixed at Light whatever the machine's setting, whereas Android reports the
        /// theme from the system's night mode.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// The action does not run on its own as it would on a phone; it waits in the main loop's
        /// queue until a test pumps the loop on the thread that called PhonePlatform.Init.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action) => PhonePlatform.Loop.Post(_ => action(), null);

        public void StartTimer(TimeSpan interval, Func<bool> callback) => PhonePlatform.Loop.StartTimer(interval, callback);

        public Ticker CreateTicker() => new PhoneTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input) => string.Concat(MD5.HashData(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));

        // Android's text sizes, in device-independent units.
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => client.GetStreamAsync(uri, cancellationToken);

        public IIsolatedStorageFile GetUserStoreForApplication() => new UserStore();

        public void OpenUriAction(Uri uri)
        {
            Console.WriteLine("[open] " + uri);
            PhonePlatform.OpenedUris.Add(uri.ToString());
        }

        public void QuitApplication()
        {
        }

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(0, 0));
    }

    // Drives Xamarin.Forms animations from the main loop, a frame every 16 ms.
    class PhoneTicker : Ticker
    {
        bool enabled;

        protected override void EnableTimer()
        {
            enabled = true;
            Device.StartTimer(TimeSpan.FromMilliseconds(16), () =>
            {
                if (enabled)
                    SendSignals();
                return enabled;
            });
        }

        protected override void DisableTimer() => enabled = false;
    }

    // The app's own storage, where Xamarin.Forms keeps its image cache.
    class UserStore : IIsolatedStorageFile
    {
        static string PathOf(string path) => new FileHelper().GetLocalFilePath(path);

        public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(PathOf(path)));

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(PathOf(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(PathOf(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(PathOf(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(new FileStream(PathOf(path), mode, access, share));
    }

    class PhoneDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(1080, 1920);

        public override Size ScaledScreenSize => new Size(360, 640);

        public override double ScalingFactor => 3;
    }

    class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
