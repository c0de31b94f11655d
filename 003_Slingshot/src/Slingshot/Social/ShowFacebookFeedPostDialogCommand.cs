/*
 * Shows the Facebook feed post dialog from values that subclasses set before calling Execute.
 * Execute takes an optional completion callback from the event data, builds the image base URL
 * from the server asset configuration and sets the link when a fan page id exists. Then it either
 * opens the feed dialog with a FacebookFeedDialogParameters object or, when not logged in,
 * dispatches a login error dialog event. onFeedPostCallback turns the dialog result into true for
 * posted and false otherwise.
 */
using System;
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Game;
using strange.extensions.command.impl;

namespace Slingshot.Social
{
    public class ShowFacebookFeedPostDialogCommand : EventCommand
    {
		private IFacebookService _facebookService;
		private CascadeConfigModel _configModel;
		private ViralModel _viralModel;

		private string _imageBaseUrl = string.Empty;
		private string _picture = string.Empty;
		private string _name = string.Empty;
		private string _caption = string.Empty;
		private string _description = string.Empty;
		private string _link = string.Empty;
		private string _defaultLink = string.Empty;
		/// <summary>
		/// Receives true when the post went through and false on cancel or a null result.
		/// </summary>
		private Action<bool> _completeCallback;

		public ShowFacebookFeedPostDialogCommand(IFacebookService facebookService, CascadeConfigModel configModel, ViralModel viralModel) : base()
        {
			_facebookService = facebookService;
			_configModel = configModel;
			_viralModel = viralModel;
        }  

        public override void Execute()
        {
			if (evt.data != null)
			{
				Dictionary<string, object> data = evt.data as Dictionary<string, object>;

				// Non-null event data must be a dictionary with an "onComplete" key; a value that
				// is not an Action<bool> leaves the callback null.
				_completeCallback = data["onComplete"] as Action<bool>;
			}

			if(_configModel.bootstrapConfig.asset_config.server_asset_base_url != null)
			{
				string baseUrl = _configModel.bootstrapConfig.asset_config.server_asset_base_url;
				// Feed pictures are looked up in the "images" folder under the configured asset
				// base URL.
				_imageBaseUrl = StringUtilsPlus.joinPath(baseUrl, "images");
			}

			string fanPageId = _viralModel.getFanPageId(calvetra.cascade.config.viral.Network.FACEBOOK);

			// Without a fan page id the link stays empty, unless the link property was set before
			// Execute.
			if(!string.IsNullOrEmpty(fanPageId))
			{
				_defaultLink = "http://share.example/app";
				_link = _defaultLink;
			}

			if(_facebookService.isLoggedIn)
			{
				FacebookFeedDialogParameters shareParams = new FacebookFeedDialogParameters();
				shareParams.linkName = _name;
				shareParams.linkCaption = _caption;
				shareParams.linkDescription = _description;
				shareParams.picture = pictureUrl;
				shareParams.link = _link;
				shareParams.callback = onFeedPostCallback;
				_facebookService.dialog(FacebookDialogTypes.FEED, shareParams);
			}
			else
			{
				// Without a login no dialog opens, so the completion callback is not called.
				dispatcher.Dispatch("LoginEvent_SHOW_ERROR_DIALOG", new LoginEvent ("LoginEvent_SHOW_ERROR_DIALOG", LoginEndpointType.FACEBOOK));
			}
        }

		void onFeedPostCallback(Dictionary<string, object> result)
		{
			if (_completeCallback != null)
			{
				// A result containing a "cancelled" key counts as not posted, whatever its value.
				if (result != null && !result.ContainsKey("cancelled"))
				{
					// posted
					_completeCallback(true);
				}
				else
				{
					//canceled
					_completeCallback(false);
				}
			}
		}

		public string defaultLink
		{
			get { return _defaultLink; }
		}

		public string picture
		{
			get { return _picture; }
			set 
			{ 
				_picture = value;
			}
		}

		public string pictureUrl
		{
			get 
			{ 
				string url = string.Empty;

				// When a picture is set, pictureUrl joins it to the image base, for example
				// "cascade-feed.png" under the "images" folder; a null picture gives an empty
				// string.
				if(_picture != null)
				{
					url += StringUtilsPlus.joinPath(_imageBaseUrl, _picture);
				}

				return url;
			}
		}

		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		public string caption
		{
			get { return _caption; }
			set 
			{ 
				// Null or empty captions are ignored, so the previous caption stays in place.
				if(!string.IsNullOrEmpty(value))
				{
					_caption = value;
				}
			}
		}

		public string description
		{
			get { return _description; }
			set 
			{ 
				_description = value;
			}
		}

		public string link
		{
			get { return _link; }
			set 
			{ 
				_link = value;
			}
		}
	}
}
