/*
 * Wraps a machine-mode description and builds string-keyed lookup tables for its symbols, reels,
 * patterns and symbol combinations. Other values pass straight through from the wrapped
 * description. The constructor fills every table once, using reflection to read each element's
 * "id" property as its key. Callers can read either the keyed tables or the original ordered
 * lists. After clear(), the symbol, reel and pattern tables are null, so their getters return
 * null.
 */
using System.Collections.Generic;
using calvetra.cascade.proto;
using System.Reflection;
using calvetra.cascade.config.award;

namespace Slingshot.Game
{
	public class MachineModeDescriptionModel
	{
		/// <summary>
		/// The pass-through properties read this object on every access and return its own list
		/// references.
		/// </summary>
		private MachineModeDescription _description;
		private Dictionary<string, SymbolDescription> _symbolSet;
		private Dictionary<string, ReelDescription> _reels;
		private Dictionary<string, PatternDescription> _patterns;
		private Dictionary<string, SymbolCombinationDescription> _symbolCombosById;

		private BetterList<SymbolCombinationDescription> _symbolCombos;
		
		public MachineModeDescriptionModel(MachineModeDescription desc)
		{
			_description = desc;

			// Each table build throws if two elements share an id, because Dictionary.Add rejects
			// duplicate keys.
			_symbolSet = arrayToDictionary(desc.symbolSet);
			_reels = arrayToDictionary(desc.reels);
			_patterns = arrayToDictionary(desc.patterns);
			
			// Filled in the description's order, alongside the id-keyed table built below.
			_symbolCombos = new BetterList<SymbolCombinationDescription>();

			foreach(SymbolCombinationDescription comboDesc in desc.symbolCombos)
			{
				_symbolCombos.Add(comboDesc);
			}

			_symbolCombosById = arrayToDictionary(desc.symbolCombos);
			
		}

		/// <summary>
		/// Keys each element by the string form of its public "id" property, found through
		/// reflection. If the type has no such property, GetProperty returns null and the call
		/// throws. Duplicate ids throw from Add. Example: elements with ids "line1" and "line2"
		/// become keys "line1" and "line2".
		/// </summary>
		private Dictionary<string, T> arrayToDictionary<T>(List<T> array) 
		{
			Dictionary<string, T> newDictionary = new Dictionary<string, T>();
			
			foreach(T element in array)
			{
				newDictionary.Add(element.GetType().GetProperty("id").GetValue(element, null).ToString(), element);
			}
			return newDictionary;
		}

		/// <summary>
		/// Empties and drops the symbol, reel and pattern tables but leaves both combo collections
		/// as they are. Afterwards symbolSet, reels and patterns return null, and calling clear()
		/// again throws on the null tables.
		/// </summary>
		public void clear()
		{
			_symbolSet.Clear();
			_symbolSet = null;
			_reels.Clear();
			_reels = null;
			_patterns.Clear();
			_patterns = null;
		}

		public uint transactionXP 
		{ 
			get { return _description.transactionXP; } 
		}

		public AwardDescription costToCover 
		{
			get { return _description.costToCover; }
		}
		
		public List<BetDescription> betMultipliers 
		{
			get { return _description.betMultipliers; }
		}
		
		public List<MultiplierTableDescription> betMultiplierAwards 
		{
			get { return _description.betMultiplierAwards; }
		}
		
		public Dictionary<string, SymbolDescription> symbolSet 
		{
			get { return _symbolSet; }
		}

		/// <summary>
		/// Ordered list taken straight from the description, unlike the keyed symbolSet table. It
		/// stays available after clear().
		/// </summary>
		public List<SymbolDescription> symbolDescriptionsVector
		{
			get { return _description.symbolSet; }
		}

		public Dictionary<string, ReelDescription> reels 
		{
			get { return _reels; }
		}
		
		public Dictionary<string, PatternDescription> patterns 
		{
			get { return _patterns; }
		}

		public List<PatternDescription> patternDescriptionsVector 
		{
			get { return _description.patterns; }
		}
		
		public BetterList<SymbolCombinationDescription> symbolCombos 
		{
			get { return _symbolCombos; }
		}

		public Dictionary<string, SymbolCombinationDescription> symbolCombosById 
		{
			get { return _symbolCombosById; }
		}
	}
}
