/*
 * Plain data holder for whether a sale timer shows and its highlight text.
 */
using Newtonsoft.Json;


namespace Slingshot.Game
{
	public class SaleGlobalTimerData
	{
		public bool timerVisible;
		
		public string highlightText;
		
		public SaleGlobalTimerData()
		{}
	}
}
