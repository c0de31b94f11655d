using System.Collections.Generic;
using System.Reflection;
using System.Threading;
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
            FB.TestLogIn(null);
            Assert.Equal(new object[] { FacebookEvents.OPEN_SESSION_FAILURE }, run(facebook, facebook.logIn, FacebookEvents.OPEN_SESSION_SUCCESS, FacebookEvents.OPEN_SESSION_FAILURE));
            Assert.False(facebook.isLoggedIn || facebook.isSessionIncomplete());

            FB.TestLogIn("10001");
            FB.Logout();
            Assert.Equal(new object[] { FacebookEvents.OPEN_SESSION_SUCCESS }, run(facebook, facebook.logIn, FacebookEvents.OPEN_SESSION_SUCCESS, FacebookEvents.OPEN_SESSION_FAILURE));
            Assert.True(facebook.isLoggedIn);
            Assert.Equal("10001", facebook.accountId);
            Assert.False(string.IsNullOrEmpty(facebook.accessToken));

            facebook.logOut();
            Assert.False(facebook.isLoggedIn);
            Assert.Null(facebook.accessToken);
            FB.TestLogIn(null);
        }

        /// <summary>Unity's main-thread context: what is posted runs after the next frame.</summary>
        sealed class MainThread : SynchronizationContext
        {
            readonly List<System.Action> _posted = new List<System.Action>();
            public override void Post(SendOrPostCallback d, object state) { lock (_posted) _posted.Add(() => d(state)); }
            public System.Action[] take() { lock (_posted) { System.Action[] due = _posted.ToArray(); _posted.Clear(); return due; } }
        }

        /// <summary>
        /// The profile picture's download (from a local server in place of the Graph): the client stops being busy before
        /// its completion is posted to the main thread, and the picture shown is still the image downloaded.
        /// </summary>
        [Fact]
        public void ProfilePictureIsTheDownloadedImage()
        {
            using (Loopback server = new Loopback())
            {
                server.reply(200, new byte[] { 0x89, 0x50, 0x4E, 0x47, 13, 10, 26, 10, 0, 0, 0, 13, 0x49, 0x48, 0x44, 0x52, 0, 0, 0, 64, 0, 0, 0, 32 });   // a 64x32 PNG's header
                FacebookProfilePicLoader loader = new GameObject("profilePicLoader_fb-1").AddComponent<FacebookProfilePicLoader>();
                loader.SetupFacebookProfilePicLoader("fb-1");
                bool ready = false;
                loader.onReadySignal.AddListener(() => ready = true);
                SynchronizationContext previous = SynchronizationContext.Current;
                MainThread main = new MainThread();
                SynchronizationContext.SetSynchronizationContext(main);
                MethodInfo load = typeof(FacebookProfilePicLoader).GetMethod("LoadPictureURL", BindingFlags.NonPublic | BindingFlags.Instance);
                load.Invoke(loader, new object[] { server.url + "picture", System.Delegate.CreateDelegate(load.GetParameters()[1].ParameterType, loader, "MyPictureCallback") });
                for (int i = 0; i < 300 && !ready; i++)
                {
                    System.Action[] due = main.take();
                    EngineHost.Frame(1f / 30f);
                    foreach (System.Action post in due) post();
                    Thread.Sleep(10);
                }
                SynchronizationContext.SetSynchronizationContext(previous);

                Assert.True(ready);
                Assert.Equal(64, loader.createDisplayElement().GetComponent<UnityEngine.UI.Image>().sprite.texture.width);
            }
        }
    }
}
