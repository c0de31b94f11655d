using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Lanmefen.Util;

namespace Game.Tests.Services
{
    /// <summary>
    /// An HTTP server on 127.0.0.1 for the tests: each request gets the next queued reply (the last one
    /// repeats), and the requests are kept as they came.
    /// </summary>
    sealed class Loopback : IDisposable
    {
        /// <summary>
        /// One request as the server received it.
        /// </summary>
        public sealed class Seen
        {
            public string method, path;
            public System.Collections.Specialized.NameValueCollection headers, query;
            public byte[] body;
        }

        readonly HttpListener _listener = new HttpListener();
        readonly Queue<Tuple<int, byte[]>> _replies = new Queue<Tuple<int, byte[]>>();
        /// <summary>
        /// Until a reply is queued, every request gets 200 with an empty body.
        /// </summary>
        Tuple<int, byte[]> _last = Tuple.Create(200, new byte[0]);
        public readonly string url;
        public readonly List<Seen> requests = new List<Seen>();

        public Loopback()
        {
            // Port 0 makes the system pick a free port. The probe is stopped again so HttpListener
            // can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            url = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(url);
            _listener.Start();
            Task.Run(serve);
        }

        public void reply(int status, byte[] body)
        {
            lock (_replies) _replies.Enqueue(Tuple.Create(status, body));
        }

        async Task serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                // GetContextAsync throws once Dispose closes the listener, which ends the loop.
                try { context = await _listener.GetContextAsync(); } catch (Exception) { return; }
                MemoryStream body = new MemoryStream();
                // The body is read outside the lock so a slow upload does not hold up reply().
                context.Request.InputStream.CopyTo(body);
                Tuple<int, byte[]> answer;
                lock (_replies)
                {
                    requests.Add(new Seen { method = context.Request.HttpMethod, path = context.Request.Url.AbsolutePath, headers = context.Request.Headers, query = context.Request.QueryString, body = body.ToArray() });
                    // A dequeued reply becomes the new last reply, so the final queued reply
                    // repeats for all later requests.
                    if (_replies.Count > 0) _last = _replies.Dequeue();
                    answer = _last;
                }
                context.Response.StatusCode = answer.Item1;
                context.Response.ContentType = "application/x-protobuf";
                context.Response.OutputStream.Write(answer.Item2, 0, answer.Item2.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Runs the main-thread queue (what Updater does each frame) until done, for at most 10 s.
        /// </summary>
        public static bool pumpUntil(Func<bool> done)
        {
            Stopwatch clock = Stopwatch.StartNew();
            // Gives up after 10 s and returns whatever done() says then, so callers assert the
            // result.
            while (!done() && clock.ElapsedMilliseconds < 10000)
            {
                Loom.InternalUpdate();
                // The short sleep lets background threads, such as the HTTP server, make progress
                // between pumps.
                Thread.Sleep(2);
            }
            return done();
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
