// Part of the Unity engine stand-in: UnityWebRequest.Get over HttpClient (or a file read for file://) on a background task.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public partial class DownloadHandler : IDisposable
    {
        internal byte[] m_data;
        public byte[] data { get { return m_data; } }
        public string text { get { return m_data == null ? null : System.Text.Encoding.UTF8.GetString(m_data); } }
        public bool isDone { get; internal set; }
        public void Dispose() { }
    }
    public partial class DownloadHandlerBuffer : DownloadHandler { }

    public partial class CertificateHandler : IDisposable
    {
        protected virtual bool ValidateCertificate(byte[] certificateData) { return false; }
        public void Dispose() { }
    }

    public partial class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public partial class UnityWebRequest : IDisposable
    {
        static readonly HttpClient s_http = new HttpClient();
        public string url { get; set; }
        /// <summary>
        /// The stub keeps this value but never reads it: Fetch always sends a GET, while Unity
        /// sends the request with the method set here.
        /// </summary>
        public string method { get; set; } = "GET";
        public DownloadHandler downloadHandler { get; set; }
        public long responseCode { get; private set; }
        public string error { get; private set; }
        public bool isNetworkError { get; private set; }
        public bool isHttpError { get; private set; }
        public bool isDone { get { return m_op != null && m_op.isDone; } }
        UnityWebRequestAsyncOperation m_op;
        volatile bool m_finished;
        bool m_disposed;

        public UnityWebRequest() { }
        public UnityWebRequest(string url) { this.url = url; }
        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri) { downloadHandler = new DownloadHandlerBuffer() }; }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            // A second call gives back the first operation here, while Unity throws
            // InvalidOperationException when a request that was already sent is sent again.
            if (m_op != null) return m_op;
            m_op = new UnityWebRequestAsyncOperation { webRequest = this };
            string u = url;
            Task.Run(() => Fetch(u));
            return m_op;
        }

        void Fetch(string u)
        {
            byte[] data = null;
            try
            {
                if (u.StartsWith("file://")) data = File.ReadAllBytes(new Uri(u).LocalPath);
                else if (!u.Contains("://")) data = File.ReadAllBytes(u);
                else
                {
                    using (HttpResponseMessage r = s_http.GetAsync(u).GetAwaiter().GetResult())
                    {
                        responseCode = (long)r.StatusCode;
                        data = r.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                        if (!r.IsSuccessStatusCode) { isHttpError = true; error = "HTTP/1.1 " + responseCode + " " + r.ReasonPhrase; }
                    }
                }
                if (responseCode == 0) responseCode = 200;
            }
            catch (Exception e)
            {
                isNetworkError = true;
                error = e is FileNotFoundException || e is DirectoryNotFoundException ? "Cannot resolve destination host" : e.Message;
            }
            if (downloadHandler != null) { downloadHandler.m_data = data; downloadHandler.isDone = true; }
            m_finished = true;
            PlayerLoop.Post(() => m_op.Complete());
        }
        public void Dispose()
        {
            if (m_disposed) return;
            m_disposed = true;
            if (downloadHandler != null) downloadHandler.Dispose();
        }
    }
}
