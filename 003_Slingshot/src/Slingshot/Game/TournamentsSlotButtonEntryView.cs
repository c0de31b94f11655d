/*
 * Slot entry in the tournaments slot picker. Its frame comes from the given library, and its
 * button from the tournaments library by slot id. Setup stores the slot and current ids.
 * onInitialize and generalLaunchInit then work out the locked state, show or hide the lock and
 * level text, and configure the button. onAddedToView places the button into the icon anchor.
 */
using System.Collections.Generic;
using Slingshot.Assets;
using Slingshot.Display;
using Torlador.Assets;

namespace Slingshot.Game
{
	public class TournamentsSlotButtonEntryView : UILayoutEntry
	{
		/// <summary>
		/// Same string as TournamentsSlotButton.EVENT_SLOT_BUTTON_CLICKED, so both classes raise
		/// the same event name.
		/// </summary>
		public static string EVENT_SLOT_BUTTON_CLICKED = "TournamentsSlotButton_SlotButtonClicked";

		[Asset(reference = "assetRef")]
		public override DisplayElement element
		{
			get
			{
				return _element;
			}
			set
			{
				_element = value;
			}
		}

		[Asset(reference = "buttonAssetRef", manualAddChild = "true")]
		public UIButton slotButton { get; set; }

		[Asset(parent = "element", name = "anchor_slotsIcon")]
		public AnchorView anchorSlotsIcon { get; set; }

		[Asset(parent = "element", name = "lock")]
		public IDisplayElement lockIcon { get; set; }

		[Asset(parent = "lockIcon", name = "txtLevel", optional = "true")]
		public ITextDisplayElement levelUnlockText { get; set; }

		[Inject]
		public PromotionsModel _promotionsModel { get; set; }

		public AssetReference assetRef;
		public AssetReference buttonAssetRef;

		private bool _locked;
		private SlotModel _slotModel;

		private string _currentSlotId;
		private string _tournamentId;
		private string _currentTournamentId;

		public void setupTournamentsSlotButtonEntryView(string library, SlotModel slotModel, string currentSlotId, string tournamentId, string currentTournamentId)
		{
			_slotModel = slotModel;

			_currentSlotId = currentSlotId;
			_tournamentId = tournamentId;
			_currentTournamentId = currentTournamentId;

			// Provisional value only: generalLaunchInit recomputes it and applies the promotion
			// override.
			_locked = !slotModel.isUnlocked;

			assetRef = new AssetReference(library, "_Components_ComponentSlotsSelection", library);

			buttonAssetRef = new AssetReference("tournaments", "_SlotsIcons_" + slotModel.id, "tournaments");

			setup("TournamentsSlotButtonEntryView" + slotModel.id, true);
		}

		public void generalLaunchInit(string currentSlotId, string currentTournamentId)
		{
			_locked = !_slotModel.isUnlocked;

			_currentSlotId = currentSlotId;
			_currentTournamentId = currentTournamentId;
			
			// An active promotion clears the lock whatever isUnlocked says, which hides the lock
			// icon and the level text.
			if (_slotModel.isPromotionActive())
			{
				_locked = false;
			}

			lockIcon.visible = _locked;

			configureForSlot();

			// txtLevel is optional, so the level text is only set when the asset has one.
			if (levelUnlockText != null)
			{
				levelUnlockText.setTextWithInt((int)(_slotModel.unlockAtLevel));
				levelUnlockText.visible = _locked;
			}
		}

		protected override void onInitialize()
		{
			base.onInitialize();

			anchorSlotsIcon.element.x = 0f;
			lockIcon.x = 0f;

			generalLaunchInit(_currentSlotId, _currentTournamentId);
		}

		public override void onAddedToView(View view)
		{
			base.onAddedToView(view);

			anchorSlotsIcon.setView(slotButton, true);
		}

		public void configureForSlot()
		{
			// The slot counts as current only when both ids match. The same slot in another
			// tournament stays clickable.
			bool isCurrentSlot = (_currentTournamentId == _tournamentId && _slotModel.id == _currentSlotId);

			slotButton.enabled = (!_locked && !isCurrentSlot);

			// The click payload is only attached to enabled buttons.
			if (slotButton.enabled)
			{
				slotButton.setClickEvent(EVENT_SLOT_BUTTON_CLICKED, new Dictionary<string, object>() { { "slotId", _slotModel.id } });
			}
		}
	}
}
