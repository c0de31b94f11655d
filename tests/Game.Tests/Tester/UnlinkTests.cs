// Unlink: the settings dialog's Facebook button, tapped while connected, starts the logout flow
// (StartLogoutFlowCommand), which logs Facebook out, turns its login flag off and signs in again anonymously.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Slingshot.Game;
using Xunit;

namespace Game.Tests.Tester
{
    [Collection(TesterCollection.COLLECTION)]
    public class UnlinkTests
    {
        readonly TesterStart _game;

        public UnlinkTests(TesterStart game)
        {
            _game = game;
        }

        string Tap(string name, float x = 0, float y = 0)
        {
            // Twenty retries 100 ms apart give a target about two seconds to appear.
            var fields = new { Name = name, X = x, Y = y, ShouldConvertFromWorldCoordinates = "false", MaxNumberOfRetries = "20", TimeBetweenRetriesInMilliseconds = "100" };
            return (string)_game.Request("Tap", fields)["TextResponseMessage"];
        }

        /// <summary>Options, Settings, then the settings dialog's login button whose label reads this.</summary>
        void TapSettingsLoginButton(string label)
        {
            GameHost.RunFrames(() => TesterStart.Shown("global_HUD") != null, TimeSpan.FromSeconds(60));
            Assert.Equal("Pass", Tap("global_HUD/btn_close"));
            GameHost.RunFrames(() => TesterStart.Shown("btnSettings") != null, TimeSpan.FromSeconds(20));   // the dialog's panel loads after its view
            Assert.Equal("Pass", Tap("OptionsDialogView/btnSettings"));
            JToken button = null;
            // Connect and disconnect share one button path, so the query repeats each frame until
            // a "button" has a child showing the wanted label.
            GameHost.RunFrames(() => (button = _game.Request("GetGameHierarchy", new { GameHierarchyPatternToMatch = "SettingsDialogView/GoogleGamesLoginButtonView/button" })
                .Descendants().OfType<JObject>().FirstOrDefault(o => (string)o["Name"] == "button" && o["ChildrenGameObjects"].Any(c => (string)c["Text"] == label))) != null,
                TimeSpan.FromSeconds(20));
            Assert.NotNull(button);
            // The name "button" is not unique, so the tap goes to the matched button's position.
            Assert.Equal("Pass", Tap("button", (float)button["PositionX"], (float)button["PositionY"]));
        }

        [Fact]
        public void Disconnecting_facebook_in_settings_logs_it_out_and_signs_in_again_as_guest()
        {
            string tntId = _game.Player.tntId;
            FB.TestLogIn("fb-unlink");
            FB.Logout();   // the player has an account; the connect button signs in with it
            try
            {
                TapSettingsLoginButton(TesterStart.Get<Slingshot.Core.ITextLocalizer>().getText("facebook_button_connect"));
                // Both the server link and the local login flag must be in place before the
                // connect counts as done.
                GameHost.RunFrames(() => _game.Server.Links.ContainsKey("facebook:fb-unlink") && TesterStart.Get<AuthPersistentExternalLoginFlags>().isEndpointEnabled(LoginEndpointType.FACEBOOK), TimeSpan.FromSeconds(30));
                // The Facebook id is linked to the player's existing account, not a new one.
                Assert.Equal(tntId, _game.Server.Links["facebook:fb-unlink"]);
                GameHost.RunFrames(() => TesterStart.Shown("btnContinue") != null, TimeSpan.FromSeconds(20));
                Assert.Equal("Pass", Tap("LoginSuccessDialogView/btnContinue"));
                // Guest sign-ins are counted now so that exactly one more can be required after
                // disconnecting.
                int guestSignIns = _game.Server.Requests("/rest/oauth/anonymous/cascade");
                string linkedSession = _game.Player.sessionToken;

                TapSettingsLoginButton(TesterStart.Get<Slingshot.Core.ITextLocalizer>().getText("facebook_button_disconnect"));
                // The new session must differ from the linked one and already be persisted.
                GameHost.RunFrames(() => _game.Player.sessionToken != linkedSession && TesterStart.Get<SessionTokenPersistence>().value == _game.Player.sessionToken, TimeSpan.FromSeconds(30));

                Assert.False(FB.IsLoggedIn);
                Assert.False(TesterStart.Get<AuthPersistentExternalLoginFlags>().isEndpointEnabled(LoginEndpointType.FACEBOOK));
                Assert.Equal(guestSignIns + 1, _game.Server.Requests("/rest/oauth/anonymous/cascade"));
                // Signing in again as a guest keeps the same player id.
                Assert.Equal(tntId, _game.Player.tntId);
                Assert.Equal(0u, TesterStart.Get<Slingshot.Display.MainViewManager>().dialogManager.numDialogs);
            }
            finally
            {
                // Clearing the test login keeps the fake Facebook id from reaching other tests in
                // the collection.
                FB.TestLogIn(null);
            }
        }
    }
}
