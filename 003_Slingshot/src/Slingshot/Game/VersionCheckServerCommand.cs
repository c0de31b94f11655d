/*
 * Handles the version-check reply. A 201 is accepted with no further action. A 410 reads a
 * force-upgrade flag from the JSON body and dispatches it in a VersionCheck event, and every other
 * code goes to the base routing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Slingshot.Core;
using Lanmefen.Web;
using Lanmefen.Logging;
using Slingshot.Rest;
using Slingshot.Display;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
public class VersionCheckServerCommand : RestServiceCommand
{
	public VersionCheckServerCommand() : base()
	{}

	protected override void processResponse(IEvent result)
	{
		switch(httpResponseCode(result))
		{
			case(StatusCodes.Created):
				break;
			case(StatusCodes.Gone):
				_loadingWatchDog.appendLog("Process Response Endpoint: " + _endpointDescriptionKey + ", Response: " + httpResponseCode(result));
				bool forceUpgrade = false;
				RequestData data = result.data as RequestData;
				IWebResponse response = data.response;
				Dictionary<string, string> _kvpBag = JsonConvert.DeserializeObject<Dictionary<string,string>>(Convert.ToString(response.Body));
				// A body of {"force-upgrade":"true"} gives true and a missing key gives false. A
				// value Convert.ToBoolean cannot read throws FormatException.
				forceUpgrade = _kvpBag.ContainsKey("force-upgrade") ? Convert.ToBoolean(_kvpBag["force-upgrade"]) : false;
				dispatcher.Dispatch("VersionEvents_VersionCheck", new DataEvent("VersionEvents_VersionCheck", false, forceUpgrade));
				break;
			default:
				base.processResponse(result);
				break;
		}
	}
}
}
