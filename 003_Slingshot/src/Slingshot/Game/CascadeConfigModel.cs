using System;
using System.Collections.Generic;

using calvetra.cascade.proto;
using ProtoBuf;

using strange.extensions.signal.impl;

using Slingshot.Core;

namespace Slingshot.Game
{
	// Cascade messages are nullable - not good design, but many places check if messages are
	// present that should exist. Even though every node in the message heirarchy could be 
	// null, since the variables are initialized to the default value (null), Resharper
	// thought they would never be null. For safety, the notifications stay.

	/// <summary>
	/// Current data retained from the Game module.  This used to be Application.content but has since been expanded.
	/// </summary>
	public class CascadeConfigModel : BaseModel
	{
		public CascadeConfigModel()
		{
		}
		
		#region bootstrapper
		
		/// <summary>
		/// Setting the config rebuilds every suite and slot lookup and re-reads the game
		/// properties, so assign bootstrapConfig first; loadGameProperties reads its gameProperties
		/// and fails if it is null.
		/// </summary>
		public CascadeConfig config
		{
			get { return _config; }
			set
			{
				_config = value;
				configureSuites();
				loadGameProperties();
			}
		}
		
		/// <summary>
		/// Built lazily from config.suites only when the cached list is empty. configureSuites
		/// resets it to empty, so the next read rebuilds it. Bonus modes and transition elements
		/// are not included.
		/// </summary>
		public List<SlotConfig> slotsConfig
		{
			get
			{
				if (_slotConfig.Count == 0)
				{
					foreach (SuiteConfig suite in config.suites)
					{
						foreach (SlotConfig slot in suite.slots)
						{
							_slotConfig.Add(slot);
						}
					}
				}
				return _slotConfig;
			}
			set { _slotConfig = value; }
		}
		
		/// <summary>
		/// Valid levels run from 1 to xpLevels.Count, and anything outside that range returns null.
		/// For example, level 3 reads xpLevels[2].
		/// </summary>
		public XPLevelConfig getXPLevelConfig(int level)
		{
			if (level > _config.xpLevels.Count || level < 1)
			{
				return null;
			}
			
			// level -1 since our levelConfig is zero based. This is because
			// a negative level indicates when to award the player.
			XPLevelConfig result = _config.xpLevels[(int)(level - 1)];
			return result;
		}

		private List<SlotConfig> _slotConfig = new List<SlotConfig>();
		
		/// <summary>
		/// Rebuilds the suite and slot lookups from scratch on each config assignment. The
		/// bonus-mode, raining money and picker maps are not reset, so entries from an earlier
		/// config stay unless a later one overwrites the same id. When an id repeats, the last
		/// suite or slot seen wins.
		/// </summary>
		private void configureSuites()
		{
			_slotConfig = new List<SlotConfig>();
			_suiteIds = new BetterList<string>();
			_suiteConfigById = new Dictionary<string, SuiteConfig>();
			_suiteSlotIds = new Dictionary<string, List<string>>();
			_slotById = new Dictionary<string, IExtensible>();
			_suiteBySlot = new Dictionary<string, SuiteConfig>();
			
			// Suite ids are appended in config order, and a repeated id is added to suiteIds again
			// even though the dictionary keeps only one entry.
			foreach (SuiteConfig suite in _config.suites)
			{
				_suiteIds.Add(suite.id);
				if (_suiteConfigById.ContainsKey(suite.id))
				{
					_suiteConfigById[suite.id] = suite;
				}
				else
				{
					_suiteConfigById.Add(suite.id, suite);
				}
				
				foreach (SlotConfig slot in suite.slots)
				{
					// A suite with no slots gets no entry here; the transition element step
					// below creates one when needed.
					if (!_suiteSlotIds.ContainsKey(suite.id))
					{
						_suiteSlotIds[suite.id] = new List<string>();
					}

					_suiteSlotIds[suite.id].Add(slot.id);
					if (_slotById.ContainsKey(slot.id))
					{
						_slotById[slot.id] = slot;
					}
					else
					{
						_slotById.Add(slot.id, slot);
					}
					if (_suiteBySlot.ContainsKey(slot.id))
					{
						_suiteBySlot[slot.id] = suite;
					}
					else
					{
						_suiteBySlot.Add(slot.id, suite);
					}
					
					// Free-spin modes are registered in _slotById so they can be looked up like
					// slots, and their parent slot is recorded. They are not added to _suiteBySlot
					// or _suiteSlotIds.
					if (slot.freespinSlotConfig != null)
					{
						SlotConfig bonus = slot.freespinSlotConfig;
						if (_slotById.ContainsKey(bonus.id))
						{
							_slotById[bonus.id] = bonus;
						}
						else
						{
							_slotById.Add(bonus.id, bonus);
						}
						
						if (_parentByBonusMode.ContainsKey(bonus.id))
						{
							_parentByBonusMode[bonus.id] = slot.id;
						}
						else
						{
							_parentByBonusMode.Add(bonus.id, slot.id);
						}
					}
					if (slot.rainingMoneyConfig != null)
					{
						RainingMoneyConfig rainingMoney = slot.rainingMoneyConfig;
						// Raining money and picker configs go only into their own maps, not
						// _slotById, so getSlotConfigById returns null for their ids.
						_rainMoneyConfigById[rainingMoney.id] = rainingMoney;
						_parentByBonusMode[rainingMoney.id] = slot.id;
					}
					if (slot.atwPickerConfig != null)
					{
						ATWPickerConfig pickerConfig = slot.atwPickerConfig;
						_atwPickerConfigById[pickerConfig.id] = pickerConfig;
						_parentByBonusMode[pickerConfig.id] = slot.id;
					}
				}
				
				if (suite.transitionElement != null)
				{
					// The transition element is listed among the suite's slot ids, which makes
					// getSuiteSlotIds differ from getSlotIdsInSuite, since that method reads only
					// suite.slots.
					if (!_suiteSlotIds.ContainsKey(suite.id))
					{
						_suiteSlotIds[suite.id] = new List<string>();
					}
					_suiteSlotIds[suite.id].Add(suite.transitionElement.id);
					if (!_slotById.ContainsKey(suite.transitionElement.id))
					{
						_slotById.Add(suite.transitionElement.id, suite.transitionElement);
					}
					else
					{
						_slotById[suite.transitionElement.id] = suite.transitionElement;
					}
				}
			}
		}

		#region suites
		private BetterList<string> _suiteIds = new BetterList<string>();

		/// <summary>
		/// Gets the ids of all the suites defined.
		/// </summary>
		public BetterList<string> suiteIds
		{
			get { return _suiteIds; }
		}

		/// <summary>
		/// Maps a suiteId to a suite configuration.
		/// </summary>
		private Dictionary<string, SuiteConfig> _suiteConfigById = new Dictionary<string, SuiteConfig>();

		/// <summary>
		/// Gets the configuration of a suite defined by an Id.
		/// </summary>
		public SuiteConfig getSuiteConfigById(string id)
		{
			return _suiteConfigById.ContainsKey(id) ? _suiteConfigById[id] : null;
		}

		/// <summary>
		/// Gets the ids of the slot defined in a suite.
		/// </summary>
		public List<string> getSlotIdsInSuite(string id)
		{
			List<string> ids = new List<string>();

			// Returns an empty list, never null, when the suite id is unknown.
			List<SlotConfig> slots = getSuiteConfigById(id) != null ? getSuiteConfigById(id).slots : null;
			if (slots != null)
			{
				foreach (SlotConfig config in slots)
				{
					ids.Add(config.id);
				}
			}

			return ids;
		}
		#endregion

		#region suite slots
		private Dictionary<string, List<string>> _suiteSlotIds = new Dictionary<string, List<string>>();

		/// <summary>
		/// Gets the slot ids in a suite configuration.
		/// </summary>
		public List<string> getSuiteSlotIds(string suiteId)
		{
			// Unlike getSlotIdsInSuite, this includes the transition element and returns null for
			// an unknown suite.
			return _suiteSlotIds.ContainsKey(suiteId) ? _suiteSlotIds[suiteId] : null;
		}
		#endregion
		
		#region slots
		/// <summary>
		/// Maps a slotId to a slot configuration.
		/// </summary>
		private Dictionary<string, IExtensible> _slotById = new Dictionary<string, IExtensible>();

		/// <summary>
		/// Maps a slotId to a suite configuration.
		/// </summary>
		private Dictionary<string, SuiteConfig> _suiteBySlot = new Dictionary<string, SuiteConfig>();

		/// <summary>
		/// Gets the slot configuration defined by an Id.
		/// </summary>
		public SlotConfig getSlotConfigById(string id)
		{
			// The cast assumes every entry in _slotById is a SlotConfig; an entry of another type
			// would throw InvalidCastException.
			return _slotById.ContainsKey(id) ? (SlotConfig)_slotById[id] : null;
		}
		
		/// <summary>
		/// Maps the id of a mode to the id of the parent slot when it is a bonus mode.
		/// </summary>
		private Dictionary<string, string> _parentByBonusMode = new Dictionary<string, string>();

		/// <summary>
		/// Gets the id of a parent slot if modeID is the id of a bonus mode. Throws a KeyNotFoundException if this function is used to query normal slot modes.
		/// </summary>
		public string getParentSlotIdForBonusMode(string modeID)
		{
			// Unlike the other lookups, this indexes directly, so an unknown id throws instead of
			// returning null.
			return _parentByBonusMode[modeID];
		}

		/// <summary>
		/// Gets the suite of a slot.
		/// </summary>
		public SuiteConfig getSuiteForSlot(string slotId)
		{
			return _suiteBySlot.ContainsKey(slotId) ? _suiteBySlot[slotId] : null;
		}
		#endregion
		
		#region raining money
		/// <summary>
		/// Maps a modeId to a rain money (big win) configuration.
		/// </summary>
		private Dictionary<string, RainingMoneyConfig> _rainMoneyConfigById = new Dictionary<string, RainingMoneyConfig>();

		/// <summary>
		/// Gets the rain money (big win) configuration by an Id.
		/// </summary>
		public RainingMoneyConfig getRainMoneyConfigById(string modeId)
		{
			// Throws KeyNotFoundException for an id that has no raining money config.
			return _rainMoneyConfigById[modeId];
		}
		#endregion raining money
		
		#region picker
		/// <summary>
		/// Maps a modeId to a picker (all-wins or choose-one) configuration.
		/// </summary>
		private Dictionary<string, ATWPickerConfig> _atwPickerConfigById = new Dictionary<string, ATWPickerConfig>();
		
		/// <summary>
		/// Gets the atw picker (all-wins or choose-one) configuration by an Id.
		/// </summary>
		public ATWPickerConfig getATWPickerConfigById(string modeId)
		{
			// Throws KeyNotFoundException for an id that has no picker config.
			return _atwPickerConfigById[modeId];
		}
		#endregion
		#endregion bootstrapper
		
		private CascadeConfig _config;

		#region other static configurations
		// static configs
		private BootStrapConfig _bootstrapConfig;

		/// <summary>
		/// Gets or sets the bootstrap configuration containing global definitions.
		/// </summary>
		public BootStrapConfig bootstrapConfig
		{
			get { return _bootstrapConfig; }
			set
			{
				_bootstrapConfig = value;
			}
		}
		#endregion

		#region UI Flags
		// UI variables
		// Lobby

		private bool _initialLoadingScreen;
		private bool _ageGateShown;

		/// <summary>
		/// Get/Set the client memory flag signifying whether the loading screen images for this session have been loaded (they only load on first boot)
		/// </summary>
		public bool initialLoadingScreen
		{
			get { return _initialLoadingScreen; }
			set { _initialLoadingScreen = value; }
		}
		
		/// <summary>
		/// Get/Set the client memory flag signifying whether the ageGate has been shown during this session
		/// </summary>
		public bool ageGateShown
		{
			get { return _ageGateShown; }
			set { _ageGateShown = value; }
		}
		#endregion UI Flags

		#region level configurations
		/// <summary>
		/// Stays at 1 unless gameProperties specifies rmaMinLevel.
		/// </summary>
		private uint _rateMyAppAtLevel = 1;

		/// <summary>
		/// Gets the level the player is asked to rate the game at.
		/// 
		/// This is optional and defaults to level 1.
		/// </summary>
		public uint rateMyAppAtLevel
		{
			get { return _rateMyAppAtLevel; }
		}
		
		
		#region added game properties
		//NOTE: The gameProperties message allows us to set various properties on a per-release basis, via a cms config.
		//These are optional parameters, so if you are using a feature that depends on the gameProperty,
		//make sure to specify defaults (aka don't make them optional in your code)
		private const string MIN_GPLUS_SIGNIN_LEVEL = "minGpgsLevel";
		
		/// <summary>
		/// Each property keeps its current default or earlier value unless the server marks it as
		/// specified.
		/// </summary>
		private void loadGameProperties()
		{
			getGpgsSignInLevel();
			getGpgsNextAttemptGap();
			getRateMyAppLevel();
		}
		
		private uint _minGpgsSignInLevel = 1;
		
		private void getGpgsSignInLevel()
		{
			GameProperties properties = _bootstrapConfig.gameProperties;
			
			if(properties!=null && properties.gpgsMinLevelSpecified)
				_minGpgsSignInLevel = properties.gpgsMinLevel;
		}
		
		/// <summary>
		/// Defaults to 0 when gameProperties does not specify it.
		/// </summary>
		private ulong _gpgsNextAttemptGap = 0;
		
		private void getGpgsNextAttemptGap()
		{
			GameProperties properties = _bootstrapConfig.gameProperties;
			
			if(properties!=null && properties.gpgsNextAttemptGapSpecified)
				_gpgsNextAttemptGap = properties.gpgsNextAttemptGap;
		}
		
		/// <summary>
		/// Gets the level the user is required to hit to sign in to play services
		/// </summary>
		public uint minGpgsSignInLevel
		{
			get { return _minGpgsSignInLevel; }
		}
		
		/// <summary>
		/// Gets the gap between gpgs silent sign in's if the previous attempt failed
		/// </summary>
		public ulong gpgsNextAttemptGap
		{
			get { return _gpgsNextAttemptGap; }
		}
		
		private void getRateMyAppLevel()
		{
			GameProperties properties = _bootstrapConfig.gameProperties;
			
			if(properties!=null && properties.rmaMinLevelSpecified)
				_rateMyAppAtLevel = properties.rmaMinLevel;
			
		}
		#endregion
		#endregion
	}
}
