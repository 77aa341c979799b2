// Stand-in for UnityEngine.WWW: plain C# replacement, not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// A download that runs in the background from the constructor on: file:// URLs read the
    /// file, http:// and https:// URLs go through HttpClient (GET, or POST with postData).
    /// A coroutine that yields it resumes once isDone. error is null on success, else Unity's
    /// kind of message ("404 Not Found", "Couldn't open file ...").
    /// </summary>
    public sealed class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient sClient = new HttpClient();

        readonly string mUrl;
        readonly CancellationTokenSource mCancel = new CancellationTokenSource();
        readonly object mLock = new object();
        volatile bool mDone;
        string mError;
        byte[] mBytes;
        long mDownloaded;
        long mSize;
        Dictionary<string, string> mHeaders = new Dictionary<string, string>();
        AssetBundle mAssetBundle;
        bool mAssetBundleMade;

        /// <summary>Starts a GET of the URL.</summary>
        public WWW(string url) : this(url, null, null) { }

        /// <summary>Starts a POST of the bytes to the URL.</summary>
        public WWW(string url, byte[] postData) : this(url, postData, null) { }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            mUrl = url ?? "";
            byte[] body = postData;
            Dictionary<string, string> sendHeaders = headers == null ? null : new Dictionary<string, string>(headers);
            Task.Run(() => Fetch(body, sendHeaders));
        }

        /// <summary>The same as new WWW(url): there is no cache here.</summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }

        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) { return new WWW(url); }

        public override bool keepWaiting { get { return !mDone; } }

        public string url { get { return mUrl; } }

        public bool isDone { get { return mDone; } }

        /// <summary>Downloaded share of the size, 1 when done.</summary>
        public float progress
        {
            get
            {
                if (mDone)
                    return 1f;
                lock (mLock)
                    return mSize > 0 ? Mathf.Clamp01((float)mDownloaded / mSize) * 0.99f : 0f;
            }
        }

        public float uploadProgress { get { return mDone ? 1f : 0f; } }

        /// <summary>Null while running and on success.</summary>
        public string error
        {
            get
            {
                if (!mDone)
                    return null;
                lock (mLock)
                    return mError;
            }
        }

        /// <summary>The downloaded bytes once done (an HTTP error's body too); empty while running.</summary>
        public byte[] bytes
        {
            get
            {
                if (!mDone)
                    return new byte[0];
                lock (mLock)
                    return mBytes ?? new byte[0];
            }
        }

        /// <summary>The bytes as UTF-8 text, without a byte order mark.</summary>
        public string text
        {
            get
            {
                byte[] b = bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }

        public int bytesDownloaded
        {
            get
            {
                lock (mLock)
                    return (int)Math.Min(int.MaxValue, mDownloaded);
            }
        }

        /// <summary>The expected size in bytes (the Content-Length), 0 while unknown.</summary>
        public int size
        {
            get
            {
                lock (mLock)
                    return (int)Math.Min(int.MaxValue, mSize);
            }
        }

        public Dictionary<string, string> responseHeaders
        {
            get
            {
                lock (mLock)
                    return new Dictionary<string, string>(mHeaders);
            }
        }

        /// <summary>
        /// The stand-in bundle in the downloaded bytes (see AssetBundle), made once; null while
        /// running, on error, or when the bytes are not a bundle.
        /// </summary>
        public AssetBundle assetBundle
        {
            get
            {
                if (!mDone)
                    return null;
                if (!mAssetBundleMade)
                {
                    mAssetBundleMade = true;
                    if (error == null)
                        mAssetBundle = AssetBundle.FromBytes(bytes, BundleName());
                }
                return mAssetBundle;
            }
        }

        /// <summary>
        /// A new blank texture each read, named after the URL: a PNG's size is read from its
        /// header, anything else gives 8 x 8 (nothing is decoded).
        /// </summary>
        public Texture2D texture
        {
            get
            {
                byte[] b = bytes;
                int width = 8, height = 8;
                if (b.Length >= 24 && b[0] == 0x89 && b[1] == (byte)'P' && b[2] == (byte)'N' && b[3] == (byte)'G')
                {
                    width = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
                    height = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
                    if (width <= 0 || height <= 0 || width > 16384 || height > 16384)
                        width = height = 8;
                }
                Texture2D tex = new Texture2D(width, height);
                tex.name = BundleName();
                return tex;
            }
        }

        string BundleName()
        {
            string path = mUrl;
            int q = path.IndexOfAny(new[] { '?', '#' });
            if (q >= 0)
                path = path.Substring(0, q);
            int slash = path.LastIndexOfAny(new[] { '/', '\\' });
            return slash >= 0 ? path.Substring(slash + 1) : path;
        }

        /// <summary>Stops the download; a running one ends with the error "aborted".</summary>
        public void Dispose()
        {
            if (!mDone)
                mCancel.Cancel();
        }

        /// <summary>Form-style escaping: spaces become '+', other reserved characters %XX.</summary>
        public static string EscapeURL(string s)
        {
            return s == null ? null : WebUtility.UrlEncode(s);
        }

        public static string EscapeURL(string s, Encoding e) { return EscapeURL(s); }

        public static string UnEscapeURL(string s)
        {
            return s == null ? null : WebUtility.UrlDecode(s);
        }

        public static string UnEscapeURL(string s, Encoding e) { return UnEscapeURL(s); }

        /// <summary>The local path of a file:// URL ("file:///D:/x" becomes "D:/x" on Windows, "/D:/x" elsewhere).</summary>
        static string FilePath(string url)
        {
            string path = url.Substring("file://".Length);
            path = Uri.UnescapeDataString(path);
            // Extra slashes ("file:////home/x", made by "file:///" + an absolute path) collapse to one.
            while (path.StartsWith("//"))
                path = path.Substring(1);
            if (Path.DirectorySeparatorChar == '\\' && path.Length >= 3 && path[0] == '/' && path[2] == ':')
                path = path.Substring(1);
            return path;
        }

        void Fetch(byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                if (mUrl.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                    FetchFile(FilePath(mUrl));
                else if (mUrl.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || mUrl.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                    FetchHttp(postData, headers);
                else
                    Finish(null, "<url> malformed");
            }
            catch (OperationCanceledException)
            {
                Finish(null, "aborted");
            }
            catch (Exception e)
            {
                Finish(null, e.Message);
            }
        }

        void FetchFile(string path)
        {
            if (!File.Exists(path))
            {
                Finish(null, "Couldn't open file " + path);
                return;
            }
            byte[] data = File.ReadAllBytes(path);
            lock (mLock)
            {
                mSize = data.Length;
                mDownloaded = data.Length;
            }
            Finish(data, null);
        }

        void FetchHttp(byte[] postData, Dictionary<string, string> headers)
        {
            CancellationToken token = mCancel.Token;
            using (HttpRequestMessage request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, mUrl))
            {
                if (postData != null)
                {
                    request.Content = new ByteArrayContent(postData);
                    request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                }
                if (headers != null)
                    foreach (KeyValuePair<string, string> h in headers)
                        if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value) && request.Content != null)
                        {
                            request.Content.Headers.Remove(h.Key);
                            request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                using (HttpResponseMessage response = sClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, token).GetAwaiter().GetResult())
                {
                    Dictionary<string, string> received = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    received["STATUS"] = "HTTP/" + response.Version + " " + (int)response.StatusCode + " " + response.ReasonPhrase;
                    foreach (KeyValuePair<string, IEnumerable<string>> h in response.Headers)
                        received[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
                    foreach (KeyValuePair<string, IEnumerable<string>> h in response.Content.Headers)
                        received[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
                    lock (mLock)
                    {
                        mHeaders = received;
                        mSize = response.Content.Headers.ContentLength ?? 0;
                    }
                    MemoryStream buffer = new MemoryStream();
                    using (Stream stream = response.Content.ReadAsStreamAsync().GetAwaiter().GetResult())
                    {
                        byte[] chunk = new byte[16384];
                        int n;
                        while ((n = stream.ReadAsync(chunk, 0, chunk.Length, token).GetAwaiter().GetResult()) > 0)
                        {
                            buffer.Write(chunk, 0, n);
                            lock (mLock)
                                mDownloaded += n;
                        }
                    }
                    int code = (int)response.StatusCode;
                    if (code >= 200 && code < 300)
                        Finish(buffer.ToArray(), null);
                    else
                        Finish(buffer.ToArray(), code + " " + response.ReasonPhrase);
                }
            }
        }

        void Finish(byte[] data, string err)
        {
            lock (mLock)
            {
                mBytes = data ?? new byte[0];
                mError = err;
                if (mSize == 0 && data != null)
                    mSize = data.Length;
            }
            mDone = true;
        }
    }
}
