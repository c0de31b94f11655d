using System.Collections.Generic;
using calvetra.cascade.proto;
using strange.extensions.command.impl;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Save;

namespace Slingshot.Game
{
	/// <summary>
	/// Shows a first-time tutorial popup once per player, using the config outcomes for the event.
	/// </summary>
	public class ShowTutorialPopupCommand : EventCommand
	{
		/// <summary>
		/// The id name is the event type after this prefix, e.g. "screen_lobby" becomes "lobby".
		/// </summary>
		private string GRAPHIC_PREFIX = "screen_";

		[Inject]
		public MainViewManager mainViewManager { get; set; }

		[Inject]
		public PlayerStatsModel playerstats { get; set; }

		[Inject]
		public FirstTimeConfigModel firstTimeConfig { get; set; }

		[Inject]
		public SaveDeltaHelper saveHelper { get; set; }

		[Inject]
		public PlayerStatsModel playerStatsModel { get; set; }

		public override void Execute()
		{
			string type = null;
			string data = null;
			bool removeOtherDialogs = false;

			if (evt.data != null)
			{
				var eventData = evt.data as Dictionary<string, object>;
				if (eventData.ContainsKey("type"))
				{
					type = eventData["type"] as string;
				}
				if (eventData.ContainsKey("data"))
				{
					data = eventData["data"] as string;
				}
                if (eventData.ContainsKey("removeOtherDialogs"))
				{
					bool removeStatus;
					// Compared as text, so both a bool and the string "true" work.
					bool.TryParse(eventData["removeOtherDialogs"].ToString(), out removeStatus);
					removeOtherDialogs = removeStatus;
				}
			}

			// Strip everything up to and including the graphic prefix
			int startIndex = type.IndexOf(GRAPHIC_PREFIX);
			if (startIndex != -1)
			{
				type = type.Substring(startIndex + GRAPHIC_PREFIX.Length);
			}

			// Setup configuration method to the tutorial config file based on event.
			string idName = type;
			// Data is added as a suffix, e.g. type "lobby" with data "x" gives "lobby_x".
			if (!string.IsNullOrEmpty(data))
			{
				idName += "_" + data;
			}

			// Getting the ID from the map
			uint id = firstTimeConfig.getConfigMapping(idName);

			// Check if tutorial id has been seen before
			bool hasBeenSeen = playerstats.firstTimeFlagModel.hasSeen(id);

			// If it has never been seen, show it
			if (hasBeenSeen == false)
			{
				// get results from configuration file based on id
				List<FirstTimeResult> results = firstTimeConfig.getEventOutcome(idName);

				if (results != null)
				{
					// Set up the default settings for the tutorial results
					string dialog = null;
					string ride = null;
					string eventName = null;
					string award = null;
					string gotoScreen = null;
					bool isGenericDialog = false;
					bool addToTopScreen = false;
					bool isBackButtonClosable = true;

					// Check what are the outcomes from the settings and setup dialog
					foreach (FirstTimeResult result in results)
					{
						// When results repeat a type, the later one wins.
						switch (result.result_type)
						{
							case "genericDialog": { isGenericDialog = true; dialog = result.data; break; }

							case "dialog": { dialog = result.data; break; }

							// Despite its name, this outcome makes the dialog not closable by the
							// back button.
							case "backButtonClosableDialog": { isBackButtonClosable= false; break; }

							case "goto": { gotoScreen = result.data; break; }

							case "award": { award = result.data; break; }

							case "ride": { ride = result.data; break; }

							case "event": { eventName = result.data; break; }

							case "uncoverHud": { addToTopScreen = true; break; }
			
							// This should not happen
							default: break;
						}
					}

					// If dialog exist, then show a message
					if (!string.IsNullOrEmpty(dialog))
					{
						// Either use the TutorialView or the dialog view.
						TutorialView tv = null;

						bool slotUnlocked = false;

						if (isGenericDialog)
						{
							// A generic dialog whose id name matches a slot is treated as that
							// slot's welcome dialog.
							SlotModel actualModel = playerStatsModel.getSlot(idName);

							// Welcome dialog for new slot! 
							if (actualModel != null)
							{
								dispatcher.Dispatch(TopHUDEvents.DISABLE_WITH_STATE_SAVE);

								// Welcome Dialog
								SlotWelcomeDialogView gd = DisplayElementUtils.createView<SlotWelcomeDialogView>("SlotWelcomeDialog");
								gd.setup(actualModel, dialog, false);
								mainViewManager.dialogManager.openDialog(gd, false);

								// Each branch marks the id as seen itself, so the welcome dialog
								// is not shown twice.
								playerstats.firstTimeFlagModel.setSeenFlag(id, true);
								saveHelper.beginFirstTimeSeenChange(id);
								saveHelper.batchChange();

								slotUnlocked = true;
							}
							else
							{
								tv = DisplayElementUtils.createView<GenericTutorialView>() as TutorialView;
								(tv as GenericTutorialView).setupGenericTutorialView("tutorial", "Generic", dialog, gotoScreen, eventName, addToTopScreen, isBackButtonClosable);
							}
						}
						else
						{
							tv = DisplayElementUtils.createView<TutorialView>();
							tv.setupTutorial("tutorial", dialog, gotoScreen, eventName, addToTopScreen, isBackButtonClosable);
						}

						// Skipped for the slot welcome dialog, which was already opened and saved.
						if (!slotUnlocked)
						{
							if (addToTopScreen)
							{
								mainViewManager.currentScreenDialogManager.openDialog(tv, removeOtherDialogs);
							}
							else
							{
								mainViewManager.dialogManager.openDialog(tv, removeOtherDialogs);
							}

							playerstats.firstTimeFlagModel.setSeenFlag(id, true);
							saveHelper.beginFirstTimeSeenChange(id);
							saveHelper.batchChange();
						}
					}

					// If ride is not empty, then only enter a ride
					if (!string.IsNullOrEmpty(ride))
					{
						// The ride is triggered even when there is no dialog.
						dispatcher.Dispatch(RideConfigEvents.RIDE_TRIGGER_EVENT, new DataEvent(RideConfigEvents.RIDE_TRIGGER_EVENT, false, TriggerRideCommand.createData(ride, null, null)));
					}
				}
			}
			else
			{
				// An already-seen tutorial can still clear other dialogs when asked.
				if (removeOtherDialogs)
				{
					mainViewManager.dialogManager.removeAllDialogs();
				}
			}
		}
	}
}
