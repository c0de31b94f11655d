/*
 * Holds one award entry for a win: an award id, a whole-number multiplier and a fractional delta
 * that starts at zero.
 */
namespace Slingshot.Game
{
	public class ActualAward
	{
		private string _awardId;
		private long _multiplier;
		private double _delta;
		
		public ActualAward()
		{
			_delta = 0;
		}
		
		public string awardId { get { return _awardId; } set { _awardId = value; } }
		public long multiplier { get { return _multiplier; } set { _multiplier = value; } }
		public double delta { get { return _delta; } set { _delta = value; } }
	}
}
