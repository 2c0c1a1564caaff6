// Stands in for UnityEngine.Networking (UnityWebRequest, its async operation and download
// handlers) and UnityEngine.WWW, sending GET requests with HttpClient; an answer is there on the
// frame after the send (that frame waits for it, up to the timeout). The machine plays an offline
// device: a request goes out only to this machine (loopback, or file:// paths) or to a
// host the setting STANDIN_HOSTS maps there ("host=http://127.0.0.1:port;..."; the path and
// query are kept); any other host fails as unreachable.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine.Networking;

namespace UnityEngine.Networking
{
    public abstract class DownloadHandler
    {
        internal byte[] m_Data;

        public byte[] data { get { return m_Data; } }
        public string text { get { return m_Data == null ? null : Encoding.UTF8.GetString(m_Data); } }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler { }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }

        internal override bool Poll() { return webRequest.isDone; }
    }

    public class UnityWebRequest : IDisposable
    {
        Task<WebResult> m_Task;
        int m_SentFrame;
        WebResult m_Result;

        public string url { get; set; }
        public string method { get; set; }
        public int timeout { get; set; }
        public DownloadHandler downloadHandler { get; set; }

        public UnityWebRequest(string url)
        {
            this.url = url;
            method = "GET";
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            m_Task = WebResult.Get(url, timeout);
            m_SentFrame = Time.frameCount;
            return new UnityWebRequestAsyncOperation { webRequest = this };
        }

        // The request runs in the background; from the next frame on, asking waits for its answer,
        // so a coroutine yielding the send resumes on the next frame whatever the network's speed.
        public bool isDone
        {
            get
            {
                if (m_Result == null && m_Task != null && (m_Task.IsCompleted || Time.frameCount > m_SentFrame))
                {
                    m_Result = m_Task.Result;
                    if (downloadHandler != null) downloadHandler.m_Data = m_Result.body;
                }
                return m_Result != null;
            }
        }

        public bool isNetworkError { get { return isDone && m_Result.networkError != null; } }
        public bool isHttpError { get { return isDone && m_Result.networkError == null && m_Result.status >= 400; } }
        public long responseCode { get { return isDone ? m_Result.status : 0; } }

        public string error
        {
            get
            {
                if (!isDone) return null;
                if (m_Result.networkError != null) return m_Result.networkError;
                return m_Result.status >= 400 ? "HTTP/1.1 " + m_Result.status + " " + m_Result.reason : null;
            }
        }

        public void Dispose() { }
    }

    // The outcome of one GET: a status and body, or why no answer came.
    internal sealed class WebResult
    {
        static readonly HttpClient s_Client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        public long status;
        public string reason;
        public byte[] body;
        public string networkError;

        // The URL this machine answers for the given one, or null when it may not be reached.
        internal static Uri Route(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri)) return null;
            if (uri.IsFile || uri.IsLoopback) return uri;
            foreach (string pair in (Environment.GetEnvironmentVariable("STANDIN_HOSTS") ?? "").Split(';'))
            {
                int eq = pair.IndexOf('=');
                if (eq <= 0 || !string.Equals(pair.Substring(0, eq).Trim(), uri.Host, StringComparison.OrdinalIgnoreCase)) continue;
                return new Uri(pair.Substring(eq + 1).Trim().TrimEnd('/') + uri.PathAndQuery);
            }
            return null;
        }

        internal static Task<WebResult> Get(string url, int timeoutSeconds)
        {
            Uri target = Route(url);
            return Task.Run(async () =>
            {
                WebResult r = new WebResult();
                if (target == null)
                {
                    r.networkError = "Cannot resolve destination host";
                    return r;
                }
                if (target.IsFile)
                {
                    if (File.Exists(target.LocalPath))
                    {
                        r.status = 200;
                        r.body = File.ReadAllBytes(target.LocalPath);
                    }
                    else
                    {
                        r.networkError = "Cannot connect to destination host";
                    }
                    return r;
                }
                using (CancellationTokenSource cts = new CancellationTokenSource())
                {
                    if (timeoutSeconds > 0) cts.CancelAfter(TimeSpan.FromSeconds(timeoutSeconds));
                    try
                    {
                        using (HttpResponseMessage response = await s_Client.GetAsync(target, cts.Token))
                        {
                            r.status = (long)response.StatusCode;
                            r.reason = response.ReasonPhrase;
                            r.body = await response.Content.ReadAsByteArrayAsync(cts.Token);
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        r.networkError = "Request timeout";
                    }
                    catch (HttpRequestException)
                    {
                        r.networkError = "Cannot connect to destination host";
                    }
                }
                return r;
            });
        }
    }
}

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly UnityWebRequest m_Request;

        public WWW(string url)
        {
            m_Request = new UnityWebRequest(url) { downloadHandler = new DownloadHandlerBuffer() };
            m_Request.SendWebRequest();
        }

        public string url { get { return m_Request.url; } }
        public bool isDone { get { return m_Request.isDone; } }
        public override bool keepWaiting { get { return !isDone; } }
        public string error { get { return m_Request.error; } }
        public byte[] bytes { get { return isDone ? m_Request.downloadHandler.data ?? new byte[0] : new byte[0]; } }
        public string text { get { return isDone ? m_Request.downloadHandler.text ?? "" : ""; } }

        public void Dispose() { }
    }
}
