using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Lanmefen.Util;
using Lanmefen.Web;
using Xunit;

namespace Game.Tests.Net
{
	/// <summary>
	/// WebRequestManager against a loopback HttpListener started by each test.
	/// </summary>
	public class WebRequestManagerTests
	{
		internal static int FreePort()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		/// <summary>Answers every request with handler until disposed; returns the base url.</summary>
		sealed class Server : IDisposable
		{
			readonly HttpListener _listener = new HttpListener();
			public readonly string Url;
			public int Hits;

			public Server(Action<HttpListenerContext> handler)
			{
				Url = "http://127.0.0.1:" + FreePort() + "/";
				_listener.Prefixes.Add(Url);
				_listener.Start();
				Task.Run(() =>
				{
					while (_listener.IsListening)
					{
						HttpListenerContext ctx;
						try { ctx = _listener.GetContext(); } catch (Exception) { return; }
						Interlocked.Increment(ref Hits);
						handler(ctx);
						ctx.Response.Close();
					}
				});
			}

			public void Dispose() { _listener.Close(); }
		}

		static void Write(HttpListenerResponse response, int status, string contentType, byte[] body)
		{
			response.StatusCode = status;
			response.ContentType = contentType;
			response.ContentLength64 = body.Length;
			response.OutputStream.Write(body, 0, body.Length);
		}

		[Fact]
		public void Get_sends_headers_and_parameters_and_reads_status_headers_and_text()
		{
			string seen = null;
			using (Server server = new Server(ctx =>
			{
				seen = ctx.Request.HttpMethod + " " + ctx.Request.Url.PathAndQuery + " " + ctx.Request.Headers["x-velvet-session"];
				ctx.Response.AddHeader("x-velvet-date", "1700000000000");
				Write(ctx.Response, 200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes("{\"ok\":\"jä\"}"));
			}))
			{
				IWebRequest request = WebRequestManager.CreateRequest(RequestMethods.Get, server.Url + "rest/config");
				request.AddHeader("x-velvet-session", "s1");
				request.AddParameter("platform", "and roid");

				IWebResponse response = WebRequestManager.PerformRequest(request);

				Assert.Equal("GET /rest/config?platform=and%20roid s1", seen);
				Assert.Equal(200, response.StatusCodeValue);
				Assert.Equal(StatusCodes.OK, response.StatusCode);
				Assert.True(response.Succeeded);
				Assert.Same(request, response.OriginatingRequest);
				Assert.True(response.HasHeader("x-velvet-date"));
				Assert.Equal("1700000000000", response.GetHeader("x-velvet-date"));
				Assert.False(response.IsContentBinary);
				Assert.Equal("{\"ok\":\"jä\"}", response.Body);
			}
		}

		[Fact]
		public void Async_post_sends_body_and_hands_the_bytes_over_through_the_main_thread_queue()
		{
			byte[] payload = { 1, 2, 3, 250 };
			byte[] received = null;
			using (Server server = new Server(ctx =>
			{
				received = new BinaryReader(ctx.Request.InputStream).ReadBytes((int)ctx.Request.ContentLength64);
				Write(ctx.Response, 202, "application/octet-stream", new byte[] { 9, 8, 7 });
			}))
			{
				IWebRequest request = WebRequestManager.CreateRequest(RequestMethods.Post, server.Url + "rest/save");
				request.ContentType = "application/octet-stream";
				request.BodyBytes = payload;
				IWebResponse response = null;

				WebRequestManager.PerformRequestAsync(request, r => response = r);
				DateTime end = DateTime.Now.AddSeconds(10);
				while (response == null && DateTime.Now < end)
				{
					Loom.InternalUpdate();
					Thread.Sleep(5);
				}

				Assert.Equal(payload, received);
				Assert.NotNull(response);
				Assert.Equal(StatusCodes.Accepted, response.StatusCode);
				Assert.True(response.IsContentBinary);
				Assert.Equal(new byte[] { 9, 8, 7 }, response.BodyBytes);
			}
		}

		[Fact]
		public void Refused_connection_gives_status_minus_one_with_the_exception()
		{
			IWebRequest request = WebRequestManager.CreateRequest("get", "http://127.0.0.1:" + FreePort() + "/rest/bootstrap");

			IWebResponse response = WebRequestManager.PerformRequest(request);

			Assert.Equal(-1, response.StatusCodeValue);
			Assert.Equal(StatusCodes.Exception, response.StatusCode);
			Assert.NotNull(response.Exception);
			Assert.False(response.Succeeded);
			Assert.False(response.Failed);
		}

		[Fact]
		public void Error_status_keeps_the_body_and_is_retried_as_many_times_as_asked()
		{
			using (Server server = new Server(ctx => Write(ctx.Response, 409, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes("taken"))))
			{
				IWebRequest request = WebRequestManager.CreateRequest(RequestMethods.Post, server.Url + "rest/link");
				request.MaximumAutomaticRetries = 2;

				IWebResponse response = WebRequestManager.PerformRequest(request);

				Assert.Equal(3, server.Hits);
				Assert.Equal(StatusCodes.Conflict, response.StatusCode);
				Assert.True(response.Failed);
				Assert.NotNull(response.Exception);
				Assert.Equal("taken", response.Body);
			}
		}

		[Fact]
		public void Loom_regular_job_runs_on_after_its_action_throws_and_stops_on_request()
		{
			int runs = 0;
			Loom.StartRegularJob("throwing-job", 0.01f, () => { Interlocked.Increment(ref runs); throw new InvalidOperationException("run failed"); });

			Assert.True(SpinWait.SpinUntil(() => Volatile.Read(ref runs) >= 2, 10000));
			Loom.StopRegularJob("throwing-job");
		}
	}
}
