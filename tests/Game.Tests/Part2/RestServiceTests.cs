using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using calvetra.velvet.auth;
using Lanmefen.Util;
using Lanmefen.Web;
using Slingshot.Core;
using Slingshot.Rest;
using Xunit;

namespace Game.Tests.Part2
{
    /// <summary>
    /// RESTServiceManager against a loopback HttpListener that answers every request with one status
    /// and body, and keeps the last request it saw.
    /// </summary>
    public class RestServiceTests : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        readonly string _url;
        int _status = 200;
        byte[] _reply = new byte[0];
        public string method, deviceHeader, sessionHeader, tntIdParam;
        public byte[] body;

        public RestServiceTests()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _url = "http://127.0.0.1:" + port + "/rest/auth/auth";
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            Task.Run(serve);
        }

        async Task serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await _listener.GetContextAsync(); } catch (Exception) { return; }
                method = context.Request.HttpMethod;
                deviceHeader = context.Request.Headers["x-device-id"];
                sessionHeader = context.Request.Headers["x-velvet-session"];
                tntIdParam = context.Request.QueryString["tntId"];
                MemoryStream received = new MemoryStream();
                context.Request.InputStream.CopyTo(received);
                body = received.ToArray();
                context.Response.StatusCode = _status;
                context.Response.ContentType = "application/x-protobuf";
                context.Response.OutputStream.Write(_reply, 0, _reply.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }

        RESTServiceManager manager()
        {
            RESTServiceModel model = new RESTServiceModel();
            model.restEndpointMap["authorize_proto"] = new RESTEndpointDescription("authorize_proto", _url, typeof(AuthResponse), typeof(ProtobufResponseParser),
                new List<RESTEndpointRequestVariable> { new RESTEndpointRequestVariable("deviceId", "x-device-id", true), new RESTEndpointRequestVariable("tntId", "tntId") },
                false, 0, 5, RequestMethods.Post);
            return new RESTServiceManager(model);
        }

        static RequestData call(RESTServiceManager rest, Dictionary<string, object> variables, out bool succeeded)
        {
            RequestData result = null;
            bool ok = false;
            RequestVariableDataSource<string, object> sources = new RequestVariableDataSource<string, object>();
            sources["sessionToken"] = "session-1";
            Assert.True(rest.callEndpoint("authorize_proto", variables,
                delegate(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt) { ok = true; result = evt.data as RequestData; },
                delegate(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt) { result = evt.data as RequestData; },
                sources));
            Stopwatch clock = Stopwatch.StartNew();
            while (result == null && clock.ElapsedMilliseconds < 10000)
            {
                Loom.InternalUpdate();
                Thread.Sleep(5);
            }
            succeeded = ok;
            return result;
        }

        [Fact]
        public void EndpointCallSendsItsVariablesAndParsesTheProtobufReply()
        {
            MemoryStream reply = new MemoryStream();
            new MSlotsProtoSerializer().Serialize(reply, new AuthResponse { sessionToken = "token-7", tokenExpiry = 3600 });
            _reply = reply.ToArray();
            RESTServiceManager rest = manager();

            bool succeeded;
            RequestData data = call(rest, new Dictionary<string, object> { { "deviceId", "dev-1" }, { "tntId", "t-9" }, { "Payload_Proto", new byte[] { 1, 2, 3 } } }, out succeeded);

            Assert.True(succeeded);
            AuthResponse auth = Assert.IsType<AuthResponse>(data.parsedResponse);
            Assert.Equal("token-7", auth.sessionToken);
            Assert.Equal(3600u, auth.tokenExpiry);
            Assert.Equal("POST", method);
            Assert.Equal("dev-1", deviceHeader);
            Assert.Equal("session-1", sessionHeader);
            Assert.Equal("t-9", tntIdParam);
            Assert.Equal(new byte[] { 1, 2, 3 }, body);
            Assert.Empty(rest.serviceModel.requestInProgress);
        }

        [Theory]
        [InlineData(401, StatusCodes.Unauthorized)]
        [InlineData(409, StatusCodes.Conflict)]
        [InlineData(500, StatusCodes.InternalServerError)]
        public void ErrorReplyGoesToTheFailureCallbackWithItsStatus(int status, StatusCodes code)
        {
            _status = status;
            RESTServiceManager rest = manager();

            bool succeeded;
            RequestData data = call(rest, new Dictionary<string, object>(), out succeeded);

            Assert.False(succeeded);
            Assert.Equal(code, data.response.StatusCode);
            Assert.Null(data.parsedResponse);
            Assert.Empty(rest.serviceModel.requestInProgress);
        }

        [Fact]
        public void UnknownEndpointIsNotCalled()
        {
            Assert.False(manager().callEndpoint("no_such_endpoint", new Dictionary<string, object>(), null, null));
        }
    }
}
