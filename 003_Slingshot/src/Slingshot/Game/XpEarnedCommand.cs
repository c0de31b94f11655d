/*
 * Adds earned XP to the player's XPModel, then rolls it over level by level. Each step happens
 * while the current level's xpToNextLevel is covered and a config for the next level exists. Each
 * level gained adds that level's coin award to the player, and dispatches SEND_LEVEL_UP_CHANGE
 * with a snapshot of level and points. If at least one level was gained, a single LEVELED_UP
 * follows with the final level and the parsed flags.
 */
namespace Slingshot.Game
{
	using strange.extensions.command.impl;
	using strange.extensions.context.api;
	using System.Collections.Generic;
	
	public class XpEarnedCommand : EventCommand
	{
		private ulong _points;
		private bool _bonusPending;
		private bool _isFromDailyFreeSpin;
		private bool _isInFreeSpinMode;

		private BasePlayerModel _playerModel;
		private XPModel _xp;
		private CascadeConfigModel _cascadeConfigModel;
		
		public XpEarnedCommand(BasePlayerModel playerModel, PlayerStatsModel playerStatsModel, CascadeConfigModel cascadeConfigModel) : base()
		{
			_playerModel = playerModel;
			// The XPModel is taken from the player stats model at construction; Execute and
			// handleLevelUps update it in place.
			_xp = playerStatsModel.xp;
			_cascadeConfigModel = cascadeConfigModel;
		}

		public override void Execute()
		{
			Dictionary<string, object> data = evt.data as Dictionary<string, object>;

			ulong points = 0;
			if(data.ContainsKey("points"))
			{
				ulong.TryParse(data["points"].ToString(), out points);
			}
			_points = points;
			
			bool bonusPending = false;
			if(data.ContainsKey("bonusPending"))
			{
				bool.TryParse(data["bonusPending"].ToString(), out bonusPending);
			}
			_bonusPending = bonusPending;
			
			// Points are added before level handling, so handleLevelUps sees the new total.
			_xp.points += _points;

			_isFromDailyFreeSpin = false;
			if (data.ContainsKey("isFromDailyFreeSpin"))
			{
				bool.TryParse(data["isFromDailyFreeSpin"].ToString(), out _isFromDailyFreeSpin);
			}
			
			string slotId = string.Empty;
			if (data.ContainsKey("slotId"))
			{
				slotId = data["slotId"].ToString();
			}

			_isInFreeSpinMode = false;
			if (data.ContainsKey("isInFreeSpinMode"))
			{
				bool.TryParse(data["isInFreeSpinMode"].ToString(), out _isInFreeSpinMode);
			}

			if (handleLevelUps())
			{
				Dictionary<string, object> levelUpData = new Dictionary<string, object>();
				// This is the level after all rollovers, so gaining two levels at once produces
				// one LEVELED_UP for the higher level.
				levelUpData.Add("level", _xp.level);
				levelUpData.Add("bonusPending", _bonusPending);
				levelUpData.Add("isFromDailyFreeSpin", _isFromDailyFreeSpin);
				levelUpData.Add("slotId", slotId);
				levelUpData.Add("isInFreeSpinMode", _isInFreeSpinMode);
				
				dispatcher.Dispatch(ProgressionEvent.LEVELED_UP, new ProgressionEvent(ProgressionEvent.LEVELED_UP, levelUpData));
			}
		}
		
		protected bool handleLevelUps()
		{
			bool handledLevelUps = false;
			calvetra.cascade.proto.XPLevelConfig currentLevelConfig = _cascadeConfigModel.getXPLevelConfig((int)_xp.level);
			calvetra.cascade.proto.XPLevelConfig nextLevelConfig = _cascadeConfigModel.getXPLevelConfig((int)_xp.level+1);

			// For example, at level 3 needing 100 with 250 points, and level 4 needing 120: first
			// pass gives level 4 with 150 points, second gives level 5 with 30. Without a config
			// for the next level the loop stops, and points keep accumulating.
			while(currentLevelConfig != null && currentLevelConfig.xpToNextLevel <= _xp.points && nextLevelConfig != null)
			{
				handledLevelUps = true;

				++_xp.level;		
				_xp.points -= currentLevelConfig.xpToNextLevel;
				currentLevelConfig = _cascadeConfigModel.getXPLevelConfig((int)_xp.level); // now on the new xplevel
				// A fresh XPModel per iteration gives each save event its own level and points,
				// unaffected by later passes that change _xp.
				XPModel xp = new XPModel();
				xp.level = _xp.level;
				xp.points = _xp.points;

				uint coinsAwarded = 0;
				// The award comes from the config of the level just reached, not the one left.
				if(currentLevelConfig.coinsToAwardSpecified)
				{
					coinsAwarded = currentLevelConfig.coinsToAward;
					_playerModel.coins += coinsAwarded;
				}

				Dictionary<string, object> saveData = new Dictionary<string, object>();
				saveData.Add("xp", xp);
				saveData.Add("coinsAwarded", coinsAwarded);
				dispatcher.Dispatch(ProgressionEvent.SEND_LEVEL_UP_CHANGE, new ProgressionEvent(ProgressionEvent.SEND_LEVEL_UP_CHANGE, saveData));
				
				// The next level's config is fetched again so the loop condition tests the new
				// level.
				nextLevelConfig = _cascadeConfigModel.getXPLevelConfig((int)_xp.level + 1);
			}

			return handledLevelUps;
		}


	}
}
