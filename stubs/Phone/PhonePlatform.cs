// Stand-in for the phone platform, which does not exist here: it gives Xamarin.Forms a main
// loop and the platform services, shows the app's pages as a phone would (alerts answered,
// Appearing and Disappearing raised), and keeps what the app asked the phone to do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LorraLia.DependencyServices;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public static class PhonePlatform
    {
        static readonly object alertSubscriber = new object();

        internal static MainLoop Loop { get; private set; }

        public static List<string> OpenedUris { get; } = new List<string>();

        public static List<string> DialedNumbers { get; } = new List<string>();

        /// <summary>
        /// Makes the calling thread the phone's main thread and gives Xamarin.Forms its platform.
        /// </summary>
        public static void Init()
        {
            Loop = new MainLoop();
            SynchronizationContext.SetSynchronizationContext(Loop);
            OpenedUris.Clear();
            DialedNumbers.Clear();

            Device.PlatformServices = new PlatformServices();
            Device.Info = new PhoneDeviceInfo();
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            DependencyService.Register<IFileHelper, FileHelper>();
            DependencyService.Register<IEmergencyButtons, EmergencyButtons>();

            MessagingCenter.Unsubscribe<Page, AlertArguments>(alertSubscriber, Page.AlertSignalName);
            MessagingCenter.Subscribe<Page, AlertArguments>(alertSubscriber, Page.AlertSignalName, (page, alert) =>
            {
                // The person reads the alert and taps its first button.
                var button = alert.Accept ?? alert.Cancel;
                Console.WriteLine($"[alert] {alert.Title} {alert.Message} [{button}]");
                alert.SetResult(alert.Accept != null);
            });
        }

        /// <summary>
        /// Shows the app's main page, a NavigationPage, as the phone's screen.
        /// </summary>
        public static void Start(Application app)
        {
            app.DescendantAdded += (sender, e) => Enable(e.Element);
            foreach (var element in app.Descendants())
                Enable(element);

            var navigation = (NavigationPage)app.MainPage;
            navigation.Pushed += (sender, e) =>
            {
                var stack = navigation.Navigation.NavigationStack;
                if (stack.Count > 1)
                    stack[stack.Count - 2].SendDisappearing();
                e.Page.SendAppearing();
            };
            navigation.Popped += (sender, e) => Shown(e.Page, navigation);
            navigation.PoppedToRoot += (sender, e) => Shown(((PoppedToRootEventArgs)e).PoppedPages.Last(), navigation);

            navigation.SendAppearing();
            Loop.Pump();
        }

        /// <summary>
        /// The page on top of the app's navigation stack.
        /// </summary>
        public static Page CurrentPage => ((NavigationPage)Application.Current.MainPage).CurrentPage;

        /// <summary>
        /// Runs what the main loop has to do now.
        /// </summary>
        public static void Pump() => Loop.Pump();

        /// <summary>
        /// Runs the main loop until the condition holds; false when it did not within the timeout.
        /// </summary>
        public static bool RunUntil(Func<bool> condition, int timeoutMilliseconds = 10000) => Loop.RunUntil(condition, TimeSpan.FromMilliseconds(timeoutMilliseconds));

        /// <summary>
        /// Lets time pass on the phone's clock, running the timers that fall due.
        /// </summary>
        public static void AdvanceClock(TimeSpan time) => Loop.AdvanceClock(time);

        static void Enable(Element element)
        {
            if (element is VisualElement visual)
                visual.IsPlatformEnabled = true;
        }

        static void Shown(Page left, NavigationPage navigation)
        {
            left.SendDisappearing();
            navigation.CurrentPage.SendAppearing();
        }
    }
}
