/*
 * Declares the Google options panel's assets and binds its close, achievements and quests buttons
 * to named click events. The quests button starts disabled and hidden; GoogleOptionsDialogMediator
 * reveals it only when quests are enabled.
 */
using Slingshot.Core;
using Slingshot.Display;

namespace Slingshot.Game
{
	public class GoogleOptionsDialogView : UIDialogView
	{
		public const string NAME = "GoogleOptionsDialogView";
		public const string CLOSE_BUTTON_HIT = "GoogleOptionsDialogView_CloseButtonHit";
		public const string ACHIEVEMENTS_BUTTON_HIT = "GoogleOptionsDialogView_AchievementsButtonHit";
		public const string QUESTS_BUTTON_HIT = "GoogleOptionsDialogView_QuestsButtonHit";
		public const string GOOGLE_BUTTON_HIT = "GoogleOptionsDialogView_GoogleButtonHit";
		
		[Asset(library="options", name="PanelGoogle", pack="options")]
		public override DisplayElement element
		{
			get{ return _element; }
			set { _element = value; }
		}

		[Asset(parent="element", name="btnClose")]
		public UIButton closeBtn { get; set; }
		
		[Asset(parent="element", name="btnAchievements")]
		public UIButton achievementsBtn { get; set; }
		
		[Asset(parent="element", name="btnQuests")]
		public UIButton questsBtn { get; set; }

		protected override void onInitialize()
		{
			base.onInitialize();
			
			closeBtn.setClickEvent(CLOSE_BUTTON_HIT);
			achievementsBtn.setClickEvent(ACHIEVEMENTS_BUTTON_HIT);
			questsBtn.setClickEvent(QUESTS_BUTTON_HIT);
			// Hidden by default; the mediator undoes both steps only when the kill switch service
			// allows quests.
			questsBtn.enabled = false;
			questsBtn.hide();
		}
	}
}
