/*
 * Read-only wrapper that exposes a symbol combination's id, evaluation strategies, awards,
 * priority and win-cycler flag through methods, each returning the wrapped value directly.
 */
using System;
using calvetra.cascade.proto;
using System.Collections.Generic;
using calvetra.cascade.config.award;

namespace Slingshot.Game
{
	public class SymbolCombinationDescriptionModel
	{
		private SymbolCombinationDescription _combo;
	
		public SymbolCombinationDescriptionModel(SymbolCombinationDescription combo)
		{
			_combo = combo;
		}

		public String id() { return _combo.id; }
		public List<EvaluationStrategy> evaluation() { return _combo.evaluation; }
		public List<AwardDescription> award() { return _combo.award; }
		public uint priority() { return _combo.priority; }
		public bool winCycler() { return _combo.winCycler; }
	}
}
