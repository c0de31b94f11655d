/*
 * REST command that asks for a Google auth token by sending a form-encoded payload under the
 * "Payload_Form_URLEncoded" request key.
 */
using Slingshot.Game;
using Slingshot.Rest;
using Lanmefen.Logging;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace Slingshot.GoogleServices
{
	internal class GetGoogleAuthTokenCommand : RestServiceCommand
	{
		public const string GET_GOOGLE_AUTH_TOKEN = "GetGoogleAuthToken";

		public GetGoogleAuthTokenCommand() : base()
		{ // constructor.

		} // function

		protected override void populate()
		{
			base.populate();

			_requestData = new Dictionary<string, object>();
			_dataSources = new RequestVariableDataSource<string, object>();

			if (!_requestData.ContainsKey("Payload_Form_URLEncoded"))
			{
				_requestData.Add("Payload_Form_URLEncoded", GetFormFormat());
			}
		} // function

		private string GetFormFormat()
		{
			// The authorization code comes from the triggering event's data dictionary under
			// "code"; if the key is missing it is empty.
			var eventData = evt.data as Dictionary<string, object>;
			string code = eventData.ContainsKey("code") ? eventData["code"] as string : String.Empty;

			StringBuilder builder = new StringBuilder();
			builder.Append("grant_type=authorization_code&client_id=");
			builder.Append(buildConfig.googleGamesWebClientId);
			builder.Append("&client_secret=");
			builder.Append(buildConfig.googleGamesClientSecret);
			builder.Append("&code=");
			// A non-string "code" value becomes null through the as cast, and
			// StringBuilder.Append(null) appends nothing.
			builder.Append(code);

			return builder.ToString();
		}
	} // class
} // namespace
