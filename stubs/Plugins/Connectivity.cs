// Stand-in for Plugin.Connectivity (not served on NuGet): reports the machine's own network
// state. Only a test switches it off, to reach the app's offline branches.
using System.Net.NetworkInformation;

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static ConnectivityImplementation Current { get; } = new ConnectivityImplementation();
    }

    public class ConnectivityImplementation
    {
        public bool SwitchedOff { get; set; }

        public bool IsConnected => !SwitchedOff && NetworkInterface.GetIsNetworkAvailable();
    }
}
