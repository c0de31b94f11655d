using System.Collections.Generic;
using Slingshot.Social;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using UnityEngine;
using Xunit;

namespace Game.Tests.Services
{
    /// <summary>
    /// The Facebook endpoint over the SDK stand-in: init reports success, login answers as the player's account does.
    /// </summary>
    public class FacebookServiceTests
    {
        /// <summary>
        /// Listens for the given event types, makes the call, then runs up to three frames until
        /// any of them arrives.
        /// </summary>
        static List<object> run(FacebookService facebook, System.Action call, params string[] events)
        {
            List<object> seen = new List<object>();
            foreach (string type in events)
            {
                facebook.dispatcher.AddListener(type, (IEvent e) => seen.Add(e.type));
            }
            call();
            for (int i = 0; i < 3 && seen.Count == 0; i++)
            {
                EngineHost.Frame(1f / 30f);
            }
            return seen;
        }

        static FacebookService service()
        {
            return new FacebookService { dispatcher = new EventDispatcher(), errorHandler = new FacebookErrorHandler() };
        }

        [Fact]
        public void InitEndsWithInitSucceeded()
        {
            FacebookService facebook = service();
            Assert.Equal(new object[] { FacebookEvents.INIT_SUCCEEDED }, run(facebook, () => facebook.init("app-1", new[] { "email" }), FacebookEvents.INIT_SUCCEEDED));
            Assert.Equal("app-1", facebook.appId);
        }

        [Fact]
        public void LoginFailsWithoutAnAccountAndSucceedsWithOne()
        {
            FacebookService facebook = service();
            // No test account, so logging in fails.
            FB.TestLogIn(null);
            Assert.Equal(new object[] { FacebookEvents.OPEN_SESSION_FAILURE }, run(facebook, facebook.logIn, FacebookEvents.OPEN_SESSION_SUCCESS, FacebookEvents.OPEN_SESSION_FAILURE));
            Assert.False(facebook.isLoggedIn || facebook.isSessionIncomplete());

            FB.TestLogIn("10001");
            // Clears any session so the next login starts from none.
            FB.Logout();
            Assert.Equal(new object[] { FacebookEvents.OPEN_SESSION_SUCCESS }, run(facebook, facebook.logIn, FacebookEvents.OPEN_SESSION_SUCCESS, FacebookEvents.OPEN_SESSION_FAILURE));
            Assert.True(facebook.isLoggedIn);
            Assert.Equal("10001", facebook.accountId);
            Assert.False(string.IsNullOrEmpty(facebook.accessToken));

            // Logging out drops both the session and the access token.
            facebook.logOut();
            Assert.False(facebook.isLoggedIn);
            Assert.Null(facebook.accessToken);
            // FB keeps its test account on the class, so it is reset for later tests.
            FB.TestLogIn(null);
        }
    }
}
