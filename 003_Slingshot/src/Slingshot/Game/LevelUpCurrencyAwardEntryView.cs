/*
 * Layout entry for one currency-award row in the level-up popup: its root element comes from the
 * popupsLevelUp asset pack, and an animated icon and a coin meter label are bound inside that
 * element.
 */
namespace Slingshot.Game
{
	using Slingshot.Display;
	
	public class LevelUpCurrencyAwardEntryView : UILayoutEntry
	{
		[Asset(name="_MovieClips_CurrencyAward", library="popupsLevelUp", pack="popupsLevelUp")]
		public override Slingshot.Display.DisplayElement element { get { return _element; } set{ _element = value; } }

		[Asset(name="awardsIcon", parent="element")]
		public Slingshot.Display.IAnimatedDisplayElement awardsIcon;
		
		[Asset(name="labelAmount", parent="element")]
		public CoinTextMeterView labelAmount;

		public LevelUpCurrencyAwardEntryView() : base()
		{
		}
	}
}
