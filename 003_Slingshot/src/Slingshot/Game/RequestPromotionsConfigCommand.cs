/*
 * Fetches the promotions configuration and loads it into the PromotionsModel passed in through the
 * constructor. A reply that does not parse as PromotionsConfig is logged and handled as an
 * internal server error instead.
 */
using calvetra.cascade.proto;
using Lanmefen.Logging;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using Slingshot.Rest;

using LogLevel = Lanmefen.Logging.LogLevel;
using LogGroup = Lanmefen.Logging.LogGroups;
using Logger = Lanmefen.Logging.Logger;

namespace Slingshot.Game
{
	public class RequestPromotionsConfigCommand : RestServiceCommand
	{
		public const string GET_PROMOTIONS = "RequestPromotionsConfigCommand";
		public const string COMPLETE = "RequestPromotionsConfigCommand_COMPLETE";
		
		private PromotionsModel _model;

		public RequestPromotionsConfigCommand(PromotionsModel promotionsModel)
		{
			_model = promotionsModel;
		}
		
		public override void Execute()
		{
			base.Execute();
		}

		protected override void populate() 
		{
			base.populate();
			populateRequestDataWithProtobufAcceptHeader();
		}
		
		protected override void onFailureHandler(IEvent error)
		{
			base.onFailureHandler(error);
		}

		protected override void onSuccessHandler(IEvent result)
		{
			base.onSuccessHandler(result);

			RequestData rd = result.data as RequestData;
			PromotionsConfig promoConfig = rd.parsedResponse as PromotionsConfig;

			// base.onSuccessHandler has already run before this check, so the error path below
			// follows the base success handling rather than replacing it.
			if (promoConfig != null)
			{
				_model.readFromMessage(promoConfig);
			}
			else
			{
				Logger.LogError(LogGroup.Network, "Unable to fetch promotions config.");
				processHttpInternalServerError(result);
			}
		}
	}
}
