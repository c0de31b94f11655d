using System;
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using Lanmefen.Logging;
using Lanmefen.Web;
using MiniJSON;
using Slingshot.Core;
using Slingshot.Game;

namespace Slingshot.Social
{
	/// <summary>
	/// The Facebook login endpoint. Init, login and dialogs go through the Facebook SDK (FB); graph
	/// requests go to the Graph API over the web layer with the session's access token. A login whose
	/// SDK callback has not come back yet leaves the session incomplete.
	/// </summary>
	public class FacebookService : IFacebookService
	{
		private const string GRAPH_URL = "https://graph.facebook.com/";

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }

		[Inject]
		public FacebookErrorHandler errorHandler { get; set; }

		private string _appId;
		private string[] _permissions;
		private bool _logEnabled;
		private string _accountId;
		private bool _sessionIncomplete;

		public void init(string appId, String[] permissions)
		{
			_appId = appId;
			_permissions = permissions;
			FB.Init(onInitComplete);
		}

		private void onInitComplete()
		{
			dispatcher.Dispatch(FacebookEvents.INIT_SUCCEEDED);
		}

		public bool logEnabled
		{
			set { _logEnabled = value; }
		}

		public string appId
		{
			get { return _appId; }
		}

		public void logIn()
		{
			// This is set before FB.Login, so a callback that runs during the call still clears it
			// afterwards.
			_sessionIncomplete = true;
			// Permissions go as one comma-separated string. Null permissions give an empty one.
			FB.Login(_permissions == null ? string.Empty : string.Join(",", _permissions), onLogInResult);
		}

		private void onLogInResult(FBResult result)
		{
			// This is cleared before either event, so listeners already see a complete session.
			onSessionComplete();
			if (FB.IsLoggedIn)
			{
				_accountId = FB.UserId;
				dispatcher.Dispatch(FacebookEvents.OPEN_SESSION_SUCCESS);
			}
			else
			{
				Dictionary<string, string> error = new Dictionary<string, string>();
				// The failure event always carries a dictionary. "error" is present only when the
				// SDK reported one.
				if (result != null && !string.IsNullOrEmpty(result.Error))
				{
					error["error"] = result.Error;
				}
				dispatcher.Dispatch(FacebookEvents.OPEN_SESSION_FAILURE, new DataEvent(FacebookEvents.OPEN_SESSION_FAILURE, false, error));
			}
		}

		public void logOut()
		{
			FB.Logout();
			// Only the cached id is cleared. accountId still falls back to FB.UserId while the SDK
			// reports a login.
			_accountId = null;
			dispatcher.Dispatch(FacebookEvents.CLOSE_SESSION_SUCCESS);
		}

		public bool isLoggedIn
		{
			get { return FB.IsLoggedIn; }
		}

		public string accessToken
		{
			get { return FB.IsLoggedIn ? FB.AccessToken : null; }
		}

		public string accountId
		{
			// A stored or set id wins over the SDK's. The SDK's id is used only while logged in.
			get { return _accountId ?? (FB.IsLoggedIn ? FB.UserId : null); }
			set { _accountId = value; }
		}

		public LoginEndpointType endpointType
		{
			get { return LoginEndpointType.FACEBOOK; }
		}

		/// <summary>
		/// True from logIn until the SDK answers it.
		/// </summary>
		public bool isSessionIncomplete()
		{
			return _sessionIncomplete;
		}

		public void onSessionComplete()
		{
			_sessionIncomplete = false;
		}

		public void dialog(String method, object parameters = null)
		{
			if (method == FacebookDialogTypes.APP_REQUESTS)
			{
				// parameters must be a FacebookAppRequestDialogParameters. Any other type makes p
				// null, and the call throws.
				FacebookAppRequestDialogParameters p = parameters as FacebookAppRequestDialogParameters;
				FB.AppRequest(p.message, p.to, p.filters, p.excludeIds, p.maxRecipients, p.data, p.title, dialogCallback(p.callback));
			}
			else if (method == FacebookDialogTypes.FEED)
			{
				// The same rule applies here: a FacebookFeedDialogParameters is required.
				FacebookFeedDialogParameters p = parameters as FacebookFeedDialogParameters;
				FB.Feed(p.toId, p.link, p.linkName, p.linkCaption, p.linkDescription, p.picture, p.mediaSource, p.actionName, p.actionLink, p.reference, p.properties, dialogCallback(p.callback));
			}
			else
			{
				Logger.LogError(LogGroups.SocialPlatforms, "Unknown facebook dialog: " + method);
			}
		}

		private FacebookDelegate dialogCallback(Action<Dictionary<string, object>> callback)
		{
			return delegate(FBResult result)
			{
				if (callback != null)
				{
					// A null result gives the callback null, and so does text that is not a JSON
					// object.
					callback(result == null ? null : Json.Deserialize(result.Text) as Dictionary<string, object>);
				}
			};
		}

		public void requestWithGraphPath(String graphPath, Action<Dictionary<string, object>> callback = null, Action errorCallback = null, object parameters = null, RequestMethods requestMethod = RequestMethods.Get)
		{
			// Leading slashes are dropped, so "/me" and "me" both give GRAPH_URL + "me".
			IWebRequest request = WebRequestManager.CreateRequest(requestMethod, GRAPH_URL + graphPath.TrimStart('/'));
			request.AddParameter("access_token", accessToken);
			// Only a string-to-string dictionary is sent. Parameters of any other type are
			// ignored.
			Dictionary<string, string> fields = parameters as Dictionary<string, string>;
			if (fields != null)
			{
				foreach (KeyValuePair<string, string> field in fields)
				{
					request.AddParameter(field.Key, field.Value);
				}
			}
			if (_logEnabled)
			{
				Logger.LogDebug(LogGroups.SocialPlatforms, "FB Graph API request: " + request.CompleteUri);
			}
			WebRequestManager.PerformRequestAsync(request, delegate(IWebResponse response)
			{
				onGraphResponse(graphPath, response, callback, errorCallback);
			});
		}

		/// <summary>
		/// A JSON object answered with success goes to callback; anything else is reported to the
		/// error handler with the "error" object of the answer, if any, and then to errorCallback.
		/// </summary>
		private void onGraphResponse(string graphPath, IWebResponse response, Action<Dictionary<string, object>> callback, Action errorCallback)
		{
			Dictionary<string, object> answer = Json.Deserialize(response.Body) as Dictionary<string, object>;
			if (response.Succeeded && answer != null && !answer.ContainsKey("error"))
			{
				if (callback != null)
				{
					callback(answer);
				}
				return;
			}

			// An "error" value that is not a JSON object is passed on as null.
			errorHandler.onGraphError(graphPath, (answer != null && answer.ContainsKey("error")) ? answer["error"] as Dictionary<string, object> : null);
			if (errorCallback != null)
			{
				errorCallback();
			}
		}
	}
}
