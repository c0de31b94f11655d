/*
 * Three boolean flags for whether coins, diamonds or spin XP multiplier promotions are on, as
 * returned by StoreCatalog.isSaleOn; all start false.
 */
namespace  Slingshot.Game
{
	public class StoreOnSaleCheck
	{
		private bool _coinsSale;
		private bool _diamondsSale;
		private bool _spinXpMultipliersPromo;
		
		public StoreOnSaleCheck()
		{
		}
		
		public bool CoinsSale
		{
			get
			{
				return _coinsSale;
			}
			set
			{
				_coinsSale = value;
			}
		}
		
		public bool DiamondsSale
		{
			get
			{
				return _diamondsSale;
			}
			set
			{
				_diamondsSale = value;
			}
		}
		
		public bool SpinXpMultipliersPromo
		{
			get
			{
				return _spinXpMultipliersPromo;
			}
			set
			{
				_spinXpMultipliersPromo = value;
			}
		}
	}
}
