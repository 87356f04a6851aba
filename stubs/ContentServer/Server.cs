// Stand-in for the maker's web service: the content service the app reads its lists from.
// It serves made-up sample content from a JSON file whose top-level keys are the method names.
using System.Net;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace ContentServer;

/// <summary>
/// Answers <c>GET /{method}/{param}</c> with <c>{"data":[...]}</c>: the rows of the list named
/// <c>method</c> whose <c>"ativo"</c> equals <c>param</c>. Anything else gets 404.
/// </summary>
public sealed class Server : IDisposable
{
    static readonly JsonWriterOptions WriterOptions = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    readonly Dictionary<string, JsonElement[]> lists = new();
    readonly HttpListener listener = new();
    Thread? thread;

    /// <summary>The content.json copied next to this assembly.</summary>
    public static string DefaultContentFile =>
        Path.Combine(Path.GetDirectoryName(typeof(Server).Assembly.Location) is { Length: > 0 } dir ? dir : AppContext.BaseDirectory, "content.json");

    public string Address { get; }

    public Server(int port, string contentFile)
    {
        Address = $"http://127.0.0.1:{port}/";
        using var doc = JsonDocument.Parse(File.ReadAllText(contentFile));
        foreach (var list in doc.RootElement.EnumerateObject())
            lists[list.Name] = list.Value.EnumerateArray().Select(row => row.Clone()).ToArray();
        listener.Prefixes.Add(Address);
    }

    public void Start()
    {
        listener.Start();
        thread = new Thread(Serve) { IsBackground = true, Name = "ContentServer" };
        thread.Start();
    }

    public void Stop()
    {
        if (listener.IsListening)
            listener.Stop();
        listener.Close();
        thread?.Join();
        thread = null;
    }

    public void Dispose() => Stop();

    void Serve()
    {
        while (true)
        {
            HttpListenerContext context;
            try { context = listener.GetContext(); }
            catch (Exception e) when (e is HttpListenerException or ObjectDisposedException or InvalidOperationException) { return; }

            try { Answer(context.Request, context.Response); }
            catch (ObjectDisposedException) { } // the listener already answered this one itself (e.g. 411)
            catch (Exception e) { Console.Error.WriteLine($"ContentServer: {e.Message}"); }
            finally { try { context.Response.Close(); } catch { } }
        }
    }

    void Answer(HttpListenerRequest request, HttpListenerResponse response)
    {
        if (request.HttpMethod != "GET")
        {
            response.StatusCode = 405;
            response.AddHeader("Allow", "GET");
            response.ContentLength64 = 0;
            return;
        }

        var parts = request.Url!.AbsolutePath.Split('/');
        if (parts.Length != 3 || parts[0] != "" || parts[1] == "" || parts[2] == ""
            || !lists.TryGetValue(Uri.UnescapeDataString(parts[1]), out var rows))
        {
            response.StatusCode = 404;
            response.ContentLength64 = 0;
            return;
        }

        var param = Uri.UnescapeDataString(parts[2]);
        using var body = new MemoryStream();
        using (var json = new Utf8JsonWriter(body, WriterOptions))
        {
            json.WriteStartObject();
            json.WriteStartArray("data");
            foreach (var row in rows)
                if (row.TryGetProperty("ativo", out var ativo) && ativo.ValueKind == JsonValueKind.String && ativo.GetString() == param)
                    row.WriteTo(json);
            json.WriteEndArray();
            json.WriteEndObject();
        }

        response.StatusCode = 200;
        response.ContentType = "application/json; charset=utf-8";
        response.ContentLength64 = body.Length;
        body.Position = 0;
        body.CopyTo(response.OutputStream);
    }
}
