/*
 * Starts an HttpListener on a loopback port picked through a short-lived TcpListener probe, then
 * answers requests on a background thread from a route table that Serve fills. The route table and
 * the request list are shared between the test thread and that thread, so every access to either
 * takes its lock. Dispose clears STANDIN_HOSTS and closes the listener, which makes the waiting
 * GetContext throw and ends the thread.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

// An HTTP server on 127.0.0.1 for the tests: it answers fixed bodies by path (anything else: 404)
// and records each request's path and query. While it runs, STANDIN_HOSTS sends the hosts the
// code names to it.
internal sealed class LocalServer : IDisposable
{
    readonly HttpListener listener = new HttpListener();
    /// <summary>
    /// Maps an absolute path to the status and body to answer with.
    /// </summary>
    readonly Dictionary<string, KeyValuePair<int, byte[]>> routes = new Dictionary<string, KeyValuePair<int, byte[]>>();
    readonly List<string> requests = new List<string>();

    public readonly string Url;

    public LocalServer()
    {
        // Port 0 lets the system pick a free port; the probe is stopped so the HttpListener can
        // bind that same port.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Url = "http://127.0.0.1:" + port;
        // A prefix ending in "/" covers every path under Url.
        listener.Prefixes.Add(Url + "/");
        listener.Start();
        // A background thread does not keep the process alive if Dispose is never called.
        new Thread(Listen) { IsBackground = true }.Start();
        Environment.SetEnvironmentVariable("STANDIN_HOSTS", "summary-host.example=" + Url + ";192.168.2.136=" + Url);
    }

    /// <summary>
    /// Returns a copy taken under the lock, so callers enumerate a snapshot while requests keep
    /// arriving.
    /// </summary>
    public string[] Requests { get { lock (requests) return requests.ToArray(); } }

    public void Serve(string path, byte[] body, int status = 200)
    {
        // Serving a path again replaces its earlier answer.
        lock (routes) routes[path] = new KeyValuePair<int, byte[]>(status, body);
    }

    public void Serve(string path, string body, int status = 200)
    {
        Serve(path, Encoding.UTF8.GetBytes(body), status);
    }

    void Listen()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = listener.GetContext();
            }
            catch (Exception)
            {
                // GetContext throws once Dispose has closed the listener; returning ends the
                // thread.
                return;
            }
            KeyValuePair<int, byte[]> answer;
            lock (requests) requests.Add(context.Request.Url.PathAndQuery);
            // Routes match on AbsolutePath, so "/summary?x=1" gets the "/summary" answer while the
            // request list keeps the query.
            lock (routes)
                if (!routes.TryGetValue(context.Request.Url.AbsolutePath, out answer))
                    answer = new KeyValuePair<int, byte[]>(404, Encoding.UTF8.GetBytes("not found"));
            context.Response.StatusCode = answer.Key;
            context.Response.OutputStream.Write(answer.Value, 0, answer.Value.Length);
            context.Response.Close();
        }
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("STANDIN_HOSTS", null);
        listener.Close();
    }
}
