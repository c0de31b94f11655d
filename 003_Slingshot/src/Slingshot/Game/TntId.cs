/*
 * Holds the player id in memory only; AuthService sets and reads it.
 */
namespace Slingshot.Game
{
	public class TntId
	{
		private string _value;
		
		public TntId()
		{
		}
		
		public string value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}
	}
}
