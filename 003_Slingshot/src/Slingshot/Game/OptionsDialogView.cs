/*
 * Declares the options panel's assets, builds the music slider in code and, on initialization,
 * binds each button to its named click event and sets label keys. The slider's value events are
 * raised again as MUSIC_VALUE_CHANGED on the view, so OptionsDialogMediator listens on the view
 * rather than on the slider. The Google Games button starts hidden and gets its click event only
 * when the mediator calls enableAchievementsButton.
 */
using Slingshot.Core;
using Slingshot.Display;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	internal class OptionsDialogView : UIDialogView
	{
		public const string NAME = "OptionsDialogView";
		public const string CLOSE_BUTTON_HIT = "OptionsDialogView_CloseButtonHit";
		public const string RETURN_BUTTON_HIT = "OptionsDialogView_ReturnButtonHit";
		public const string ABOUT_BUTTON_HIT = "OptionsDialogView_AboutButtonHit";
		public const string SETTINGS_BUTTON_HIT = "OptionsDialogView_SettingsButtonHit";
		public const string SUPPORT_BUTTON_HIT = "OptionsDialogView_SupportButtonHit";
		public const string MUSIC_VALUE_CHANGED = "OptionsDialogView_MusicValueChanged";
		public const string GOOGLEGAMES_BUTTON_HIT = "OptionsDialogView_GoogleGamesButtonHit";
		public const string FACEBOOK_LIKE_BUTTON_HIT = "OptionsDialogView_FacebookLikeButtonHit";
		public const string TWITTER_BUTTON_HIT = "OptionsDialogView_TwitterButtonHit";

		[Asset(library="options", name="PanelOptions", pack="options")]
		public override DisplayElement element
		{
			get{ return _element; }
			set { _element = value; }
		}
		
		[Asset(parent="element", name="btnClose")]
		public UIButton closeBtn { get; set; }
		
		[Asset(parent="element", name="txtTitle")]
		public TextView titleText { get; set; }
		
		[Asset(parent="element", name="btnAbout")]
		public UIButton aboutBtn { get; set; }
		
		[Asset(parent="element", name="btnSettings")]
		public UIButton settingsBtn { get; set; }
		
		[Asset(parent="element", name="btnFBLike")]
		public UIButton facebookLikeBtn { get; set; }

		[Asset(parent="element", name="btnTwitter")]
		public UIButton twitterPageBtn;

		[Asset(parent="element", name="btnGGames")]
		public UIButton gGamesBtn { get; set; }

		[Asset(parent="element", name="btnSupport")]
		public UIButton supportBtn { get; set; }

		[Asset(parent="element", name="btnReturn")]
		public UIButton returnBtn { get; set; }
		
		[Asset(parent="element", name="anchorMusic")]
		public AnchorView musicAnchor { get; set; }
		
		/// <summary>
		/// Has no Asset attribute: createSliders makes it and places it in musicAnchor, so it is
		/// null until onInitialize runs.
		/// </summary>
		public SlotsSlider musicSlider;


		[Asset(parent="element", name="tnt_header")]
		public TextView tntHeaderTxtView { get; set; }

		[Asset(parent="element", name="tnt_id")]
		public TextView tntIDTxtView { get; set; }

		
		protected override void onInitialize()
		{
			base.onInitialize();
			
			// Must run before the slider listener below is added, since musicSlider is assigned
			// there.
			createSliders();
			
			closeBtn.setClickEvent(CLOSE_BUTTON_HIT);
			
			aboutBtn.setClickEvent(ABOUT_BUTTON_HIT);
			aboutBtn.labelText = "options_about";
			
			returnBtn.setClickEvent(RETURN_BUTTON_HIT);
			
			settingsBtn.setClickEvent(SETTINGS_BUTTON_HIT);
			
			supportBtn.setClickEvent(SUPPORT_BUTTON_HIT);
			
			facebookLikeBtn.setClickEvent(FACEBOOK_LIKE_BUTTON_HIT);
			facebookLikeBtn.labelText = "btn_like";
			
			twitterPageBtn.setClickEvent(TWITTER_BUTTON_HIT);
			twitterPageBtn.labelText = "btn_twitter";
			
			gGamesBtn.hide();
			
			musicSlider.addListener(musicSlider.NEW_VALUE, onNewMusicValue);

		}

		/// <summary>
		/// Binds the click event each time it is called; OptionsDialogMediator guards its own
		/// listener with hasBoundEvent.
		/// </summary>
		public void enableAchievementsButton()
		{
			gGamesBtn.setClickEvent(GOOGLEGAMES_BUTTON_HIT);
		}

		public void disableAchievementsButton()
		{
			gGamesBtn.hide();
		}
		
		#region Sliders setup and event propagations
		private void createSliders()
		{
			musicSlider = DisplayElementUtils.createView<SlotsSlider>("emptyView");
			musicSlider.setup(true, "musicSlider");
			
			musicAnchor.setView(musicSlider, true);
		}
		
		private void onNewMusicValue(IEvent e)
		{
			// Forwards the slider's payload unchanged; the mediator reads its "value" entry as an
			// int.
			triggerEvent(MUSIC_VALUE_CHANGED, e.data);
		}
		#endregion

		/// <summary>
		/// Changes only the enabled state, not visibility; with no argument the button is enabled.
		/// </summary>
		public void enableReturnToLobbyButton(bool enabled=true)
		{
			returnBtn.enabled = enabled;
		}
	}
}
