using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using LorraLia;
using LorraLia.Helpers;
using Phone;
using Plugin.Connectivity;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorraLia.Tests
{
    /// <summary>
    /// Each test starts the app as the example does, with its settings and database in a new
    /// folder, against the content server started once on a free loopback port.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        static readonly ContentServer.Server server = StartServer();

        readonly string dataFolder = Directory.CreateTempSubdirectory("lorralia").FullName;

        protected AppTest()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataFolder);
            CrossConnectivity.Current.SwitchedOff = false;
            Settings.ContentServiceUrl = server.Address;
        }

        public void Dispose()
        {
            // A load the test did not wait for may still be writing there.
            try { Directory.Delete(dataFolder, true); } catch (IOException) { }
        }

        static ContentServer.Server StartServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var started = new ContentServer.Server(port, ContentServer.Server.DefaultContentFile);
            started.Start();
            return started;
        }

        /// <summary>
        /// Starts the app, after saving the language when one is given.
        /// </summary>
        protected static void StartApp(string language = null)
        {
            if (language != null)
                Settings.Key = language;
            PhonePlatform.Init();
            PhonePlatform.Start(new App());
        }

        protected static Page Current => PhonePlatform.CurrentPage;

        protected static void WaitFor(Func<bool> condition) => Assert.True(PhonePlatform.RunUntil(condition), "the app did not get there in time");

        protected static T Find<T>(Func<T, bool> match) where T : Element => Current.Descendants().OfType<T>().FirstOrDefault(match);

        protected static Image ImageOf(string source) => Find<Image>(i => (i.Source as FileImageSource)?.File == source);

        /// <summary>
        /// Taps the view, or the nearest of its parents that answers taps.
        /// </summary>
        protected static void Tap(View view)
        {
            Assert.NotNull(view);
            for (Element element = view; element != null; element = element.Parent)
            {
                var tap = (element as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                if (tap != null)
                {
                    tap.SendTapped((View)element);
                    break;
                }
            }
            PhonePlatform.Pump();
        }

        protected static void TapImage(string source) => Tap(ImageOf(source));

        protected static void TapText(string text) => Tap(Find<Label>(l => l.Text == text));

        protected static ListView List => Find<ListView>(l => true);

        protected static object[] Rows => ((IEnumerable)List.ItemsSource ?? new object[0]).Cast<object>().ToArray();

        protected static string Field(object row, string name) => (string)row.GetType().GetProperty(name).GetValue(row);

        protected static string Ids => string.Join(",", Rows.Select(r => Field(r, "id")));

        protected static void TapRow(int index)
        {
            List.NotifyRowTapped(index, null);
            PhonePlatform.Pump();
        }

        /// <summary>
        /// Taps a row that the list has not selected, as when the tap arrives before the selection.
        /// </summary>
        protected static void TapRowUnselected(int index)
        {
            List.SelectionMode = ListViewSelectionMode.None;
            TapRow(index);
        }

        protected static object Item(Page page) => page.BindingContext.GetType().GetProperty("Item").GetValue(page.BindingContext);

        protected static void GoHome()
        {
            Current.Navigation.PopToRootAsync();
            PhonePlatform.Pump();
        }
    }
}
