// Stands in for the Unity engine: WWW, fetching file:// URLs and http(s) on loopback through HttpClient.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient Http = new HttpClient();
        readonly Task _task;
        byte[] _bytes;

        public WWW(string url) : this(url, (byte[])null) { }
        public WWW(string url, byte[] postData)
        {
            this.url = url;
            _task = Task.Run(() => Fetch(postData));
        }

        async Task Fetch(byte[] postData)
        {
            try
            {
                var uri = new Uri(url);
                if (uri.IsFile) _bytes = File.ReadAllBytes(uri.LocalPath);
                else if (!uri.IsLoopback) error = "Cannot resolve destination host";
                else
                {
                    var resp = postData == null ? await Http.GetAsync(uri) : await Http.PostAsync(uri, new ByteArrayContent(postData));
                    _bytes = await resp.Content.ReadAsByteArrayAsync();
                    if (!resp.IsSuccessStatusCode) error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                }
            }
            catch (Exception e) { error = e.Message; }
        }

        public string url { get; private set; }
        public bool isDone { get { return _task.IsCompleted; } }
        /// <summary>
        /// Only 0 or 1 here; Unity reports the download's progress in between.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public string error { get; private set; }
        public byte[] bytes { get { return isDone ? _bytes ?? new byte[0] : new byte[0]; } }
        public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
        public Texture2D texture { get { var t = new Texture2D(2, 2); t.LoadImage(bytes); return t; } }
        public AssetBundle assetBundle { get { return isDone && error == null ? new AssetBundle { name = url } : null; } }
        public AudioClip GetAudioClip(bool threeD) { return GetAudioClip(threeD, false); }
        public AudioClip GetAudioClip(bool threeD, bool stream) { return GetAudioClip(threeD, stream, AudioType.UNKNOWN); }
        public AudioClip GetAudioClip(bool threeD, bool stream, AudioType audioType)
        {
            var c = AudioClip.Create(Path.GetFileNameWithoutExtension(url), 44100, 2, 44100, stream);
            c.loadState = isDone ? (error == null ? AudioDataLoadState.Loaded : AudioDataLoadState.Failed) : AudioDataLoadState.Loading;
            return c;
        }
        public static string EscapeURL(string s) { return Uri.EscapeDataString(s).Replace("%20", "+"); }
        /// <summary>
        /// The version is ignored and nothing is cached, unlike Unity, which caches the download
        /// under that version.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
        public void Dispose() { }
    }

    public class AssetBundle : Object
    {
    }
}
