/*
 * Holds the names of lobby events so that dispatchers and listeners share one spelling. Each value
 * starts with "LobbyEvents_". ProcessLobbyFriendsCommand dispatches the succeeded and failed names
 * when its friends lookup ends.
 */
using Slingshot.Core;
using strange.extensions.dispatcher.eventdispatcher.api;

public class LobbyEvents
{
    public const string LOBBY_COMMON_DIALOG_EVENT = "LobbyEvents_CommonDialogEvent";
    public const string LOBBY_SELECTED_SLOT = "LobbyEvents_SelectedSlot";
    public const string LOBBY_SLOT_INFO_DISPLAY_EVENT = "LobbyEvents_SlotInfoDisplayEvent";
    public const string PROCESS_LOBBY_FRIENDS = "LobbyEvents_ProcessLobbyFriends";
    public const string PROCESS_LOBBY_FRIENDS_SUCCEEDED = "LobbyEvents_ProcessLobbyFriendsSucceeded";
    public const string PROCESS_LOBBY_FRIENDS_FAILED = "LobbyEvents_ProcessLobbyFriendsFailed";
    public const string DISMISS_VIEW_ON_CLICK = "LobbyEvents_DismissViewOnClick";
    public const string CLAIM_REWARD = "LobbyEvents_ClaimReward";
    public const string FTUE_SLOT_CLICKED = "LobbyEvents_FtueSlotClicked";
}
