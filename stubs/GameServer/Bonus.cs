// Stands in for the game server's handling of the bonus save changes (free spins, dice rolls, pickers and
// raining money, gamble, picker retries) that arrive in rest/save: it applies their coins and diamonds to
// the player and keeps which bonus mode the player is in.
using calvetra.cascade.award;
using calvetra.cascade.save.change;

namespace GameServer
{
    public partial class PlayerState
    {
        public string bonusModeId;
    }

    public partial class Server
    {
        static void ApplyBonus(PlayerState player, Change change)
        {
            if (change.enter_bonus_mode_change != null && change.enter_bonus_mode_change.state != null)
                player.bonusModeId = change.enter_bonus_mode_change.state.mode_id;
            if (change.free_spin_bonus_change != null)
                ApplyAwards(player, change.free_spin_bonus_change.awards);   // each free spin's win
            if (change.free_spin_dice_roll_change != null)
                player.diamonds -= change.free_spin_dice_roll_change.diamond_cost;
            if (change.gamble_bonus_change != null && change.gamble_bonus_change.result != null && change.gamble_bonus_change.result.award != null)
                ApplyAwards(player, new System.Collections.Generic.List<Award> { change.gamble_bonus_change.result.award });
            if (change.picker_conus_retry_change != null && change.picker_conus_retry_change.retry_accepted)
                ApplyAwards(player, change.picker_conus_retry_change.cost);   // the price, sent as a negative delta
            if (change.exit_bonus_mode_change != null)
            {
                // A picker's or raining money's picks are paid on exit; free spins were paid spin by spin.
                if (change.exit_bonus_mode_change.commitAward)
                    ApplyAwards(player, change.exit_bonus_mode_change.awards);
                player.bonusModeId = null;
            }
        }
    }
}
