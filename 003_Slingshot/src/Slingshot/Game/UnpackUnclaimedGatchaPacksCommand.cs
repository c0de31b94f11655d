/*
 * Starts draining the player's unclaimed gatcha packs through the unpack manager, one at a time.
 * It does nothing when no unclaimed packs remain.
 */
namespace Slingshot.Game
{
    using strange.extensions.command.impl;

    public class UnpackUnclaimedGatchaPacksCommand : EventCommand
    {
		private PlayerStatsModel _playerStats;
		private GatchaPackUnpackManager _gatchaPackManager;

        public UnpackUnclaimedGatchaPacksCommand(PlayerStatsModel playerStats, GatchaPackUnpackManager gacthaPackManager)
        {
			_playerStats = playerStats;
			_gatchaPackManager = gacthaPackManager;
        }

        public override void Execute()
        {
			_gatchaPackManager.unpackUnclaimedGatchPack ();
        }
    }
}
