/*
 * Event class for the rating, store and fan-page flows. The string constants name the event types,
 * and each instance carries an arbitrary data payload through the DataEvent base.
 */
namespace Slingshot.Game
{
	using System;

	using Slingshot.Core;

	public class ViralEvent : DataEvent
	{
		public const string INIT						= "ViralEvent_Init";
		public const string SHOW_FEEDBACK_DIALOG		= "ViralEvent_ShowFeedbackDialog";
		public const string SHOW_RATE_THIS_APP_DIALOG	= "ViralEvent_ShowRateThisAppDialog";
		public const string OPEN_APP_STORE				= "ViralEvent_OpenAppStore";

		public const string OPEN_FACEBOOK_FAN_PAGE		= "ViralEvent_OpenFacebookFanPage";
		public const string OPEN_TWITTER_FAN_PAGE		= "ViralEvent_OpenTwitterFanPage";
		public const string SHOW_LIKE_ON_FACEBOOK_DIALOG= "ViralEvent_ShowLikeOnFacebookDialog";
		public const string SAVE_USER_RATING_CHANGE		= "ViralEvent_SaveUserRatingChange";
		public const string SAVE_FAN_PAGE_SETTINGS		= "ViralEvent_SaveFanPageSettings";

		/// <summary>
		/// Only stored and handed on by clone; nothing else here reads it.
		/// </summary>
		private Boolean _cancelable = false;
		
		public ViralEvent(object type, Boolean bubbles = false, object data = null, Boolean cancelable = false) : base (type, bubbles, data)
		{
			this._cancelable = cancelable;
		}	
		
		/// <summary>
		/// Read-only access to the base payload, such as the isLiked/isRated dictionary that
		/// RateThisAppDialogMediator sends.
		/// </summary>
		public object Data
		{
			get { return this.data; }
		}
		
		public override DataEvent clone ()
		{
			// Builds a new ViralEvent from the same type, bubbles, data and cancelable values.
			return new ViralEvent(this.type, this.bubbles, this.data, this._cancelable);
		}
	}
}
