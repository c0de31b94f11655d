using System.Collections.Generic;
using calvetra.cascade.proto;
using Slingshot.Core;
using Slingshot.Game;
using Slingshot.Rest;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using Xunit;

namespace Game.Tests.Account
{
	/// <summary>Linking a Facebook account and the update prompt, against replies set per test.</summary>
	public class LinkAndVersionTests
	{
		/// <summary>
		/// Builds a context signed in as player 1001 with the link and login-flow commands bound.
		/// externalId is the Facebook id that FB reports as signed in; null leaves FB signed out.
		/// </summary>
		static AccountContext LinkContext(string externalId)
		{
			var context = new AccountContext();
			// Signed in as player 1001, as the anonymous auth flow leaves it.
			context.Get<TntId>().value = "1001";
			context.Get<SessionTokenPersistence>().value = "token-1001";
			context.StartServer();
			context.commandBinder.Bind("GetTntLink").To<GetTntLinkCommand>();
			context.commandBinder.Bind("CreateTntLink").To<CreateTntLinkCommand>();
			context.commandBinder.Bind(LoginEvent.START_LOGIN_FLOW).To<StartLoginFlowCommand>();
			// Only these three outcomes are recorded, so each test's `dispatched` holds the
			// outcomes of the login flow and nothing else.
			context.Record(LoginEvent.SHOW_REPLACE_DATA_DIALOG, LoginEvent.LOGIN_SUCCEEDED, LoginEvent.LOGIN_FAILED);
			FB.TestLogIn(externalId);
			return context;
		}

		static void StartFacebookLogin(AccountContext context)
		{
			context.dispatcher.Dispatch(LoginEvent.START_LOGIN_FLOW, new LoginEvent(LoginEvent.START_LOGIN_FLOW, LoginEndpointType.FACEBOOK));
			// Stops at the first recorded outcome. The tests compare the whole list, so a second
			// outcome recorded by then would fail them.
			context.RunUntil(() => context.dispatched.Count > 0);
		}

		static AccountLinkDefinitions Links(params (string externalId, string tntId)[] links)
		{
			var definitions = new AccountLinkDefinitions();
			foreach (var link in links)
			{
				var definition = new AccountLinkDefinition { externalId = link.externalId, networkName = AccountLinkDefinition.Network.FACEBOOK };
				// A null tntId leaves the field unset: a Facebook account the server knows but
				// that is linked to no player.
				if (link.tntId != null)
					definition.tntId = link.tntId;
				definitions.accountLinkDefinitions.Add(definition);
			}
			return definitions;
		}

		[Fact]
		public void Facebook_account_of_another_player_offers_to_replace_this_players_data()
		{
			using (var context = LinkContext("fb-7"))
			{
				context.StartServer();
				// The server reports fb-7 as linked to player 2002, not to the signed-in 1001.
				context.replies["/rest/link/v2/get"] = request => AccountContext.Proto(Links(("fb-7", "2002")));
				StartFacebookLogin(context);
				Assert.Equal(new[] { LoginEvent.SHOW_REPLACE_DATA_DIALOG }, context.dispatched);
				// A conflict found by the lookup must not go on to link the account to 1001.
				Assert.DoesNotContain("/rest/link/v2/facebook/1001", context.requested);
			}
		}

		/// <summary>
		/// 200 means the link was made. A 409 conflict is handled like an account owned by another
		/// player.
		/// </summary>
		[Theory]
		[InlineData(200, LoginEvent.LOGIN_SUCCEEDED)]
		[InlineData(409, LoginEvent.SHOW_REPLACE_DATA_DIALOG)]
		public void Unlinked_facebook_account_is_linked_and_a_conflict_offers_to_replace_data(int status, string outcome)
		{
			using (var context = LinkContext("fb-8"))
			{
				context.StartServer();
				string externalId = null;
				context.replies["/rest/link/v2/get"] = request => AccountContext.Proto(Links(("fb-8", null)));
				context.replies["/rest/link/v2/facebook/1001"] = request =>
				{
					// Captured so the test can check that the link request names the Facebook id
					// and not the player's id.
					externalId = request.QueryString["externalId"];
					return AccountContext.Text(status, "text/plain", "");
				};
				StartFacebookLogin(context);
				Assert.Equal(new[] { outcome }, context.dispatched);
				Assert.Equal("fb-8", externalId);
			}
		}

		[Fact]
		public void Facebook_already_linked_to_this_player_signs_in_without_a_new_link()
		{
			using (var context = LinkContext("fb-9"))
			{
				context.StartServer();
				// Linked to the signed-in player, so the lookup alone ends the flow.
				context.replies["/rest/link/v2/get"] = request => AccountContext.Proto(Links(("fb-9", "1001")));
				StartFacebookLogin(context);
				Assert.Equal(new[] { LoginEvent.LOGIN_SUCCEEDED }, context.dispatched);
				Assert.DoesNotContain("/rest/link/v2/facebook/1001", context.requested);
			}
		}

		/// <summary>
		/// Runs against the game server rather than canned replies. The first sign-in links fb-5 to
		/// 1001, and the second, as 1002, finds that link.
		/// </summary>
		[Fact]
		public void Game_server_links_a_new_facebook_account_and_offers_its_data_to_the_next_player()
		{
			var server = GameHost.CreateServer(AccountContext.FreePort(), GameHost.FindRoot());
			server.Start();
			try
			{
				// Both players hold "token-<id>", the same form LinkContext sets for 1001.
				foreach (string tntId in new[] { "1001", "1002" })
					server.Players[tntId] = new GameServer.PlayerState { tntId = tntId, sessionToken = "token-" + tntId };
				using (var context = LinkContext("fb-5"))
				{
					context.UseServer(server.BaseUrl);
					StartFacebookLogin(context);
					Assert.Equal(new[] { LoginEvent.LOGIN_SUCCEEDED }, context.dispatched);
					// The server keys links as "<network>:<externalId>".
					Assert.Equal("1001", server.Links["facebook:fb-5"]);
				}
				using (var context = LinkContext("fb-5"))
				{
					context.UseServer(server.BaseUrl);
					// Replaces the 1001 sign-in that LinkContext set up.
					context.Get<TntId>().value = "1002";
					context.Get<SessionTokenPersistence>().value = "token-1002";
					StartFacebookLogin(context);
					Assert.Equal(new[] { LoginEvent.SHOW_REPLACE_DATA_DIALOG }, context.dispatched);

					// "Replace": the dialog enables the Facebook login and signs in again, now as the linked player.
					context.commandBinder.Bind("AuthEvent_BeginAuth").To<BeginAuthCommand>();
					context.commandBinder.Bind("TnTFacebookOAuth").To<TntOAuthFacebookCommand>();
					context.commandBinder.Bind("Authorize").To<AuthorizeCommand>();
					context.Record("AuthEvent_AUTHENTICATED");
					// Set directly, since no dialog runs here to set it.
					context.Get<AuthPersistentExternalLoginFlags>().setEndpointEnabled(LoginEndpointType.FACEBOOK, true);
					context.dispatcher.Dispatch("AuthEvent_BeginAuth", new AuthEvent("AuthEvent_BeginAuth", null));
					context.RunUntil(() => context.dispatched.Contains("AuthEvent_AUTHENTICATED"));
					Assert.Equal("1001", context.Get<TntId>().value);
					// The session now belongs to 1001, using the token the server holds for it.
					Assert.Equal(server.Players["1001"].sessionToken, context.Get<SessionTokenPersistence>().value);
				}
			}
			finally
			{
				// In finally, so a failed assertion still stops the server.
				server.Stop();
			}
		}

		[Fact]
		public void Player_not_signed_in_to_facebook_fails_without_asking_the_server()
		{
			using (var context = LinkContext(null))
			{
				context.StartServer();
				StartFacebookLogin(context);
				Assert.Equal(new[] { LoginEvent.LOGIN_FAILED }, context.dispatched);
				// Failure comes before any lookup, so no request reaches the server.
				Assert.DoesNotContain("/rest/link/v2/get", context.requested);
			}
		}

		/// <summary>
		/// 410 triggers a prompt. force-upgrade "true" shows the alert that cannot be closed, and
		/// "false" shows a closable confirmation.
		/// </summary>
		[Theory]
		[InlineData("true", "DialogEvent_versionCheckAlert", false)]
		[InlineData("false", "DialogEvent_confirmation", true)]
		public void Server_answering_gone_prompts_a_forced_update_that_cannot_be_closed_or_an_optional_one(string forced, string dialog, bool closable)
		{
			using (var context = new AccountContext())
			{
				context.StartServer();
				context.commandBinder.Bind("VersionCheckCommand_VersionCheck").To<VersionCheckServerCommand>();
				context.commandBinder.Bind("VersionEvents_VersionCheck").To<Slingshot.Version.VersionCheckCommand>();
				context.Record("DialogEvent_versionCheckAlert", "DialogEvent_confirmation");
				DialogEvent prompt = null;
				// Only the expected dialog is captured. If the other one is shown, `prompt` stays
				// null.
				context.dispatcher.AddListener(dialog, (IEvent e) => prompt = (DialogEvent)e);
				// force-upgrade arrives as a JSON string, not a boolean.
				context.replies["/rest/version"] = request => AccountContext.Text(410, "application/json", "{\"force-upgrade\":\"" + forced + "\"}");
				context.dispatcher.Dispatch("VersionCheckCommand_VersionCheck", new RestServiceCommandEvent("VersionCheckCommand_VersionCheck"));
				context.RunUntil(() => context.dispatched.Count > 0);
				Assert.Equal(new[] { dialog }, context.dispatched);
				Assert.Equal(closable, prompt.closable);   // the forced alert stays after Update and the back key
			}
		}
	}
}
