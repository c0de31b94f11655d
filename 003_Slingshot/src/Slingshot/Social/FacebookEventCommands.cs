using System;
using System.Collections.Generic;

using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.api;

using Slingshot.Core;
using Slingshot.Game;


namespace Slingshot.Social
{

	/// <summary>
	/// Logs the player out of Facebook.
	/// </summary>
	public class FacebookCloseSessionCommand:EventCommand
	{
		// Facebook service.
		private IFacebookService _facebookService;
		
		public FacebookCloseSessionCommand(IFacebookService facebookService):base()
		{
			_facebookService = facebookService;
		}
		
		public override void Execute()
		{
			_facebookService.logOut();
		}
	}
	
	/// <summary>
	/// Starts Facebook login and listens for the result once; both result handlers remove both
	/// listeners so neither fires again.
	/// </summary>
	public class FacebookOpenSessionCommand:EventCommand
	{
		// Analytics service.
		[Inject] public AnalyticsService _analyticsService { get; set; }
		
		// Facebook service.
		private IFacebookService _facebookService;
		
		public FacebookOpenSessionCommand(IFacebookService facebookService):base()
		{
			_facebookService = facebookService;
		}
		
		public override void Execute()
		{
			dispatcher.AddListener("FacebookEvents_FacebookOpenSessionSuccess", onOpenSessionSucceeded);
			dispatcher.AddListener("FacebookEvents_FacebookOpenSessionFail", onOpenSessionFailed);

			// Called before logging in, since login may move the app to the background.
			CascadeUtils.backgroundedByApp();
			_facebookService.logIn();
		}
		
		// Invoked when open session succeed.
		private void onOpenSessionSucceeded()
		{
			removeOpenSessionEventListeners();
		}

		// Invoked when open session fail.
		private void onOpenSessionFailed(IEvent event_)
		{
			// Submit error to analytics.
			_analyticsService.submitEventWithAutoParameters("kontagent_facebookConnectUnsuccessful",
				new List<string>()
				{
					"level"
					,"timestamp"
					,"coins"
					,"diamonds"
				});

			removeOpenSessionEventListeners();
			
			// Get error code.
			string errorCode = string.Empty;
			
			// Error data is read only when it comes as a string dictionary with an "error" key.
			System.Collections.Generic.Dictionary<string, string> errorData = event_ .data as System.Collections.Generic.Dictionary<string, string>;
			
			if (errorData != null)
			{
				if (errorData.ContainsKey("error")) 
				{
					errorCode = errorData["error"];
				}
			}
		}
		
		// Invoked when removing open session event listeners.
		private void removeOpenSessionEventListeners()
		{
			// Facebook events
			dispatcher.RemoveListener("FacebookEvents_FacebookOpenSessionSuccess", onOpenSessionSucceeded);
			dispatcher.RemoveListener("FacebookEvents_FacebookOpenSessionFail", onOpenSessionFailed);
		}
	}
	
	/// <summary>
	/// Registers Facebook services, views and command bindings; the singletons are bound first so
	/// the service instance exists for login registration.
	/// </summary>
	public class FacebookSetupCommand:EventCommand
	{
		// Login model.
		private LoginModel _loginModel;

		// Mediation Binder.
		[Inject] public IMediationBinder mediationBinder { get; set; }

		public FacebookSetupCommand(LoginModel loginModel):base()
		{
			_loginModel = loginModel;
		}
		
		public override void Execute() 
		{
			mapSingletons();
			mapViews();
			mapEvents();
		}
		
		// Maps singleton instances.
		private void mapSingletons()
		{
			injectionBinder.Bind<GraphApiCache>().ToSingleton();
			injectionBinder.Bind<FacebookErrorHandler>().ToSingleton();
			injectionBinder.Bind<IFacebookService>().To<FacebookService>().ToSingleton();

			IFacebookService facebookService = injectionBinder.GetInstance<IFacebookService>() as IFacebookService;
			
			// Ties the Facebook service into the login model as its Facebook endpoint.
			_loginModel.registerEndpoint(facebookService, new LoginEndpointModel(LoginEndpointType.FACEBOOK, new FacebookLoginEndpointEventAdapter()));
			
		}
		
		// Maps views.
		private void mapViews()
		{
			mediationBinder.BindView<FacebookButtonView>().To<FacebookButtonMediator>();
		}
		
		// Maps events and commands.
		private void mapEvents()
		{
			commandBinder.Bind("FacebookServiceCommandEvent_INIT").To<InitFacebookServiceCommand>();
			
			commandBinder.Bind("FacebookServiceCommandEvent_OPEN_SESSION").To<FacebookOpenSessionCommand>();
			commandBinder.Bind("FacebookServiceCommandEvent_CLOSE_SESSION").To<FacebookCloseSessionCommand>();
			
			commandBinder.Bind("FacebookEvents_FacebookGetScoresRequest").To<GetScoresCommand>();
			commandBinder.Bind("FacebookEvents_FacebookSetScoreRequest").To<SetScoreCommand>();
			commandBinder.Bind("FacebookEvents_FacebookGetNodeDataRequest").To<GetNodeDataCommand>();
			commandBinder.Bind("FacebookEvents_ShowFacebookAppRequestDialogCommand").To<ShowFacebookAppRequestDialogCommand>();
			commandBinder.Bind("FacebookEvents_ShowFacebookFeedPostDialogCommand").To<ShowFacebookFeedPostDialogCommand>();
			commandBinder.Bind("FacebookEvents_ShowLevelUpFacebookFeedPostDialogCommand").To<ShowLevelUpFacebookFeedPostDialogCommand>();
			commandBinder.Bind("FacebookEvents_ShowNewSlotFacebookFeedPostDialogCommand").To<ShowNewSlotFacebookFeedPostDialogCommand>();
			commandBinder.Bind("FacebookEvents_ShowJackpotFeedPostDialogCommand").To<ShowJackpotCollectionsFacebookFeedPostDialogCommand>();
			commandBinder.Bind("FacebookEvents_ShowTournamentsFinishFeedPostDialogCommand").To<ShowTournamentsFinishFacebookFeedPostDialogCommand>();
			commandBinder.Bind("FacebookEvents_GetLikesRequest").To<GetLikesCommand>();
            commandBinder.Bind("FacebookEvents_GetPlayerDataRequest").To<GetPlayerDataCommand>();
        }
	}
	
	// Get likes.
	public class GetLikesCommand:OpenGraphCommand 
	{
		public GetLikesCommand():base()
		{
			
		}
		
		/// <summary>
		/// Builds a request for the player's likes, optionally for one page, filtered by name or
		/// category.
		/// </summary>
		public override void Populate()
		{
			base.Populate ();
			
			System.Collections.Generic.Dictionary<string, string> data = evt.data as System.Collections.Generic.Dictionary<string, string>;
			
			// Path
			path = "/me/likes";
			
			// Request Method.
			requestMethod = Lanmefen.Web.RequestMethods.Get;
			
			// Limit.
			if (data != null && data.ContainsKey("limit"))
			{
				// The requested limit is raised to at least 25; a request for 10 still sends 25.
				float newLimit_ = Slingshot.Core.MathUtils.max(System.Convert.ToInt32(data["limit"]), 25);
				
				parameters.Add("limit" , System.Convert.ToString(newLimit_));
			}else
			{
				parameters.Add("limit", "25");
			}
			
			// Custom parameters.
			if (data != null)
			{
				// Page Id
				if (data.ContainsKey("pageId"))
				{
					// Appending a page id narrows the request to whether that page is liked.
					path += "/" + System.Convert.ToString(data["pageId"]);
				}
				
				// Name
				if (data.ContainsKey("name"))
				{
					parameters.Add("name", System.Convert.ToString(data["name"]));
				}
				
				// Category
				if (data.ContainsKey("category"))
				{
					parameters.Add("category", System.Convert.ToString(data["category"]));
				}
			}
		}
		
		// Invoked when an server http response is recieved (regardless of http status code, this makes it easier to handle specific error codes by edge).
		public override void handleResponse(System.Collections.Generic.Dictionary<string, object> data)
		{
			base.handleResponse (data);
			
			// Creat event.
			Slingshot.Core.DataEvent event_ = new Slingshot.Core.DataEvent("FacebookEvents_GetLikesComplete", false, data);
			
			// Dispatch event.
			dispatcher.Dispatch("FacebookEvents_GetLikesComplete", event_);
		}
	}
	
	// Get node data command.
	public class GetNodeDataCommand:OpenGraphCommand 
	{
		public GetNodeDataCommand():base()
		{
			
		}
		
		/// <summary>
		/// Reads name, cache use and node path from the event data; the data must be an object
		/// dictionary.
		/// </summary>
		public override void Populate()
		{
			base.Populate ();
			
			System.Collections.Generic.Dictionary<string, object> data = evt.data as System.Collections.Generic.Dictionary<string, object>;
			
			// Name
			if (data.ContainsKey("name"))
			{
				name = System.Convert.ToString(data["name"]);
			}
			
			// Use cache
			if (data.ContainsKey("useCache"))
			{
				useCache = System.Convert.ToBoolean(data["useCache"]);
			}
			
			// Node
			if (data.ContainsKey("node"))
			{
				path = System.Convert.ToString(data["node"]);
			}
		}
		
		// Invoked when an error server http error response is recieved.
		public override void handleErrorResponse() 
		{
			base.handleErrorResponse ();
			
			// Create event.
			Slingshot.Core.DataEvent event_ = new Slingshot.Core.DataEvent("FacebookEvents_FacebookGetNodeDataFailed", false, null);
			
			// Dispatch event.
			dispatcher.Dispatch("FacebookEvents_FacebookGetNodeDataFailed", event_);
		}
		
		// Invoked when an server http response is recieved (regardless of http status code, this makes it easier to handle specific error codes by edge).
		public override void handleResponse(System.Collections.Generic.Dictionary<string, object> data)
		{
			base.handleResponse (data);
			
			// Create event.
			Slingshot.Core.DataEvent event_ = new Slingshot.Core.DataEvent("FacebookEvents_FacebookGetNodeDataComplete", false, data);
			
			// Dispatch event.
			dispatcher.Dispatch("FacebookEvents_FacebookGetNodeDataComplete", event_);
		}
	}
	
	// Get player data with cached http response, this way we know the player's id.
	public class GetPlayerDataCommand:OpenGraphCommand 
	{
        /// <summary>
        /// Caching this request lets the player id be reused without another call.
        /// </summary>
        public GetPlayerDataCommand():base()
		{
            name = "FacebookEvents_GetPlayerDataRequest";
            useCache = true;
        }
		
		public override void Populate()
		{
			base.Populate ();
			
			// Path
			path = "/me";
		}
		
		// Invoked when an server http response is recieved (regardless of http status code, this makes it easier to handle specific error codes by edge).
		public override void handleResponse(System.Collections.Generic.Dictionary<string, object> data)
		{
			base.handleResponse (data);
			
			// Create event.
			Slingshot.Core.DataEvent event_ = new Slingshot.Core.DataEvent("FacebookEvents_GetPlayerDataSucceeded", false, data);
			
			// Dispatch event
			dispatcher.Dispatch("FacebookEvents_GetPlayerDataSucceeded", event_);
		}
		
		// Invoked when an error server http error response is recieved.
		public override void handleErrorResponse() 
		{
			base.handleErrorResponse ();
			
			// Create event.
			Slingshot.Core.DataEvent event_ = new Slingshot.Core.DataEvent("FacebookEvents_GetPlayerDataFailed", false, null);
			
			// Dispatch event.
			dispatcher.Dispatch("FacebookEvents_GetPlayerDataFailed", event_);
        }
	}
	
	// Get scores.
	public class GetScoresCommand:OpenGraphCommand 
	{
		/// <summary>
		/// Scores are cached and requested for the app's id with only the score and user fields.
		/// </summary>
		public GetScoresCommand():base()
		{
			name = "FacebookEvents_FacebookGetScoresRequest";
			useCache = true;
		}
		
		public override void Populate()
		{
			base.Populate ();
			
			// Path
			path = "/" + facebookService.appId + "/scores";
			
			// Fields.
			parameters["fields"] = "score,user";
		}
		
		// Invoked when an server http response is recieved (regardless of http status code, this makes it easier to handle specific error codes by edge).
		public override void handleResponse(System.Collections.Generic.Dictionary<string, object> data)
		{
			base.handleResponse (data);
			
			// Create event.
			Slingshot.Core.DataEvent event_ = new Slingshot.Core.DataEvent("FacebookEvents_FacebookGetScoresComplete", false, data);
			
			// Dispatch event.
			dispatcher.Dispatch("FacebookEvents_FacebookGetScoresComplete", event_);
		}
		
		// Invoked when an error server http error response is recieved.
		public override void handleErrorResponse() 
		{
			base.handleErrorResponse ();
			
			// Create event.
			Slingshot.Core.DataEvent event_ = new Slingshot.Core.DataEvent("FacebookEvents_FacebookGetScoresFailed", false, null);
			
			// Dispatch event.
			dispatcher.Dispatch("FacebookEvents_FacebookGetScoresFailed", event_);
		}
	}
	
	// Initializes the Facebook service
	public class InitFacebookServiceCommand:EventCommand
	{

		// Build config
		[Inject] public BuildConfigModel _buildConfig {get; set;}

		// Facebook service.
		private IFacebookService _facebookService;
		
		public InitFacebookServiceCommand(IFacebookService facebookService):base()
		{
			_facebookService = facebookService;
		}
		
		/// <summary>
		/// Reads the app id and permissions from build config and listens once for successful init
		/// before starting it.
		/// </summary>
		public override void Execute() 
		{
			// Settings file
			string facebookAppId = _buildConfig.facebookAppId;
			string[] facebookAppPermissions = _buildConfig.facebookAppPermissions;
			
			dispatcher.AddListener("FacebookEvents_InitSucceeded", onInitSucceeded);
			
			_facebookService.init(facebookAppId, facebookAppPermissions);
		}
		
		private void onInitSucceeded(IEvent event_)
		{
			dispatcher.RemoveListener("FacebookEvents_InitSucceeded", onInitSucceeded);
		}
	}
}
