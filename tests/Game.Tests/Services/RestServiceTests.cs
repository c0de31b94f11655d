using System.Collections.Generic;
using System.IO;
using calvetra.velvet.auth;
using Lanmefen.Web;
using Slingshot.Core;
using Slingshot.Rest;
using strange.extensions.dispatcher.eventdispatcher.api;
using Xunit;

namespace Game.Tests.Services
{
    public class RestServiceTests
    {
        static RESTServiceManager manager(Loopback server)
        {
            RESTServiceModel model = new RESTServiceModel();
            model.restEndpointMap["authorize_proto"] = new RESTEndpointDescription("authorize_proto", server.url + "rest/auth/auth", typeof(AuthResponse), typeof(ProtobufResponseParser),
                new List<RESTEndpointRequestVariable> { new RESTEndpointRequestVariable("deviceId", "x-device-id", true), new RESTEndpointRequestVariable("tntId", "tntId") },
                false, 0, 5, RequestMethods.Post);
            return new RESTServiceManager(model);
        }

        /// <summary>
        /// Calls the endpoint and runs the main-thread queue until one of its callbacks has the RequestData.
        /// </summary>
        static RequestData call(RESTServiceManager rest, Dictionary<string, object> variables, out bool succeeded)
        {
            RequestData result = null;
            bool ok = false;
            RequestVariableDataSource<string, object> sources = new RequestVariableDataSource<string, object>();
            sources["sessionToken"] = "session-1";
            Assert.True(rest.callEndpoint("authorize_proto", variables,
                delegate(IEvent evt) { ok = true; result = evt.data as RequestData; },
                delegate(IEvent evt) { result = evt.data as RequestData; },
                sources));
            Assert.True(Loopback.pumpUntil(() => result != null));
            succeeded = ok;
            return result;
        }

        [Fact]
        public void EndpointCallSendsItsVariablesAndParsesTheProtobufReply()
        {
            using (Loopback server = new Loopback())
            {
                MemoryStream reply = new MemoryStream();
                new MSlotsProtoSerializer().Serialize(reply, new AuthResponse { sessionToken = "token-7", tokenExpiry = 3600 });
                server.reply(200, reply.ToArray());
                RESTServiceManager rest = manager(server);

                bool succeeded;
                RequestData data = call(rest, new Dictionary<string, object> { { "deviceId", "dev-1" }, { "tntId", "t-9" }, { "Payload_Proto", new byte[] { 1, 2, 3 } } }, out succeeded);

                Assert.True(succeeded);
                AuthResponse auth = Assert.IsType<AuthResponse>(data.parsedResponse);
                Assert.Equal("token-7", auth.sessionToken);
                Assert.Equal(3600u, auth.tokenExpiry);
                Loopback.Seen request = Assert.Single(server.requests);
                Assert.Equal("POST", request.method);
                Assert.Equal("/rest/auth/auth", request.path);
                Assert.Equal("dev-1", request.headers["x-device-id"]);
                Assert.Equal("session-1", request.headers["x-velvet-session"]);
                Assert.Equal("t-9", request.query["tntId"]);
                Assert.Equal(new byte[] { 1, 2, 3 }, request.body);
                Assert.Empty(rest.serviceModel.requestInProgress);
            }
        }

        [Fact]
        public void FormPayloadIsSentAsAUrlEncodedForm()
        {
            using (Loopback server = new Loopback())
            {
                bool succeeded;
                call(manager(server), new Dictionary<string, object> { { "Payload_Form", "template=t&delay=5" } }, out succeeded);

                Loopback.Seen request = Assert.Single(server.requests);
                Assert.Equal("application/x-www-form-urlencoded", request.headers["Content-Type"]);
                Assert.Equal("template=t&delay=5", System.Text.Encoding.UTF8.GetString(request.body));
            }
        }

        [Theory]
        [InlineData(401, StatusCodes.Unauthorized)]
        [InlineData(409, StatusCodes.Conflict)]
        [InlineData(500, StatusCodes.InternalServerError)]
        public void ErrorReplyGoesToTheFailureCallbackWithItsStatus(int status, StatusCodes code)
        {
            using (Loopback server = new Loopback())
            {
                server.reply(status, new byte[0]);
                RESTServiceManager rest = manager(server);

                bool succeeded;
                RequestData data = call(rest, new Dictionary<string, object>(), out succeeded);

                Assert.False(succeeded);
                Assert.Equal(code, data.response.StatusCode);
                Assert.Null(data.parsedResponse);
                Assert.Empty(rest.serviceModel.requestInProgress);
            }
        }

        [Fact]
        public void UnknownEndpointIsNotCalled()
        {
            using (Loopback server = new Loopback())
            {
                Assert.False(manager(server).callEndpoint("no_such_endpoint", new Dictionary<string, object>(), null, null));
                Assert.Empty(server.requests);
            }
        }

        /// <summary>
        /// TimerPlus, on which the REST retries wait: a timer set up again after stop (as AnalyticsPageRequestService does)
        /// as REPEATING keeps calling back, and one set up as ONE_SHOT calls back once.
        /// </summary>
        [Fact]
        public void SetTimerRepeatingFiresUntilStoppedAndOneShotFiresOnce()
        {
            int repeats = 0, once = 0;
            TimerPlus repeating = TimerPlus.startTimer(60000, () => { });
            repeating.stop();
            repeating.setTimer(20, TimerType.REPEATING, () => repeats++);
            TimerPlus oneShot = TimerPlus.startAlarm(60000, () => { });
            oneShot.setTimer(20, TimerType.ONE_SHOT, () => once++);

            Assert.True(Loopback.pumpUntil(() => repeats >= 3 && once > 0));
            repeating.stop();
            Assert.Equal(1, once);
        }
    }
}
