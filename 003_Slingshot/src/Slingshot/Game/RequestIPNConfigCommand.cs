/*
 * REST command that asks for the incentivised push-note config as protobuf. When the parsed reply
 * is an IncentivisedPNConfig, it broadcasts it as IPN_CONFIG_SUCCESS.
 */
namespace Slingshot.Game
{
	using UnityEngine;
	using strange.extensions.command.impl;
	using strange.extensions.dispatcher.eventdispatcher.api;
	using Slingshot.Rest;
	using calvetra.cascade.proto.lobbyv2;

	public class RequestIPNConfigCommand : RestServiceCommand
	{
		protected override void populate()
		{
			base.populate();
			populateRequestDataWithProtobufAcceptHeader();
		}

		protected override void onSuccessHandler(IEvent results)
		{
			RequestData requestData = results.data as RequestData;
			IncentivisedPNConfig config = requestData.parsedResponse as IncentivisedPNConfig;
			// A reply of any other type is dropped silently, so no rescheduling follows.
			if( config == null )
				return;
			dispatcher.Dispatch(NotificationEvents.IPN_CONFIG_SUCCESS, config);
		}
	}
}
