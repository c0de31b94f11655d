/*
 * Pairs a placement type number with a preload flag; both are fixed at construction.
 */
namespace Slingshot.Game
{
	internal class PlacementPayload
	{
		private int _type;

		private bool _preload;

		public PlacementPayload(int type, bool preload = false)
		{
			_type = type;
			_preload = preload;
		}

		public int type
		{
			get
			{
				return _type;
			}
		}

		public bool preload
		{
			get
			{
				return _preload;
			}
		}

	}

}
