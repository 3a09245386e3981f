/*
 * Runs a loopback HTTP server on a background thread that answers each request from Files and
 * records it in Requests.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>A local HTTP server for the tests: serves files by path and records each request.</summary>
class HttpServer
{
    public readonly string Url;
    public readonly Dictionary<string, string> Files = new Dictionary<string, string>();
    public readonly List<string> Requests = new List<string>();

    public HttpServer()
    {
        // Binding port 0 lets the system choose a free port, which is then released and handed to
        // HttpListener.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Url = "http://localhost:" + port + "/";
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(Url);
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                HttpListenerContext c = listener.GetContext();
                string body = new StreamReader(c.Request.InputStream).ReadToEnd();
                // An entry reads method, raw URL and, when the body is non-empty, the body, as in
                // GET /a?b=1; the add takes the list's lock, so readers should take it too.
                lock (Requests) Requests.Add(c.Request.HttpMethod + " " + c.Request.RawUrl + (body.Length > 0 ? " " + body : ""));
                string text;
                // A path missing from Files gets status 404 with the body not found, and the
                // background flag keeps this endless loop from holding the process open.
                c.Response.StatusCode = Files.TryGetValue(c.Request.Url.AbsolutePath, out text) ? 200 : 404;
                byte[] bytes = Encoding.UTF8.GetBytes(text ?? "not found");
                c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                c.Response.Close();
            }
        }) { IsBackground = true }.Start();
    }
}
