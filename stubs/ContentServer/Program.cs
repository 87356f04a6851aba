// Stand-in for the maker's web service: the content service the app reads its lists from.
// Usage: ContentServer <port> [contentFile]   (port 5080 and the content.json beside the program by default)
// Serves made-up sample content until stopped with Ctrl+C or SIGTERM.
using System.Runtime.InteropServices;
using ContentServer;

var port = args.Length > 0 ? int.Parse(args[0]) : 5080;
var contentFile = args.Length > 1 ? args[1] : Server.DefaultContentFile;

using var stopped = new ManualResetEventSlim();
void OnSignal(PosixSignalContext context) { context.Cancel = true; stopped.Set(); }
using var sigint = PosixSignalRegistration.Create(PosixSignal.SIGINT, OnSignal);
using var sigterm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, OnSignal);

using var server = new Server(port, contentFile);
server.Start();
Console.WriteLine($"ContentServer serving {contentFile} at {server.Address}");
stopped.Wait();
Console.WriteLine("ContentServer stopped");
