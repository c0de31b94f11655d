/*
 * Tournament "About" page: it sets up from the PanelAbout asset in "tournaments" and lets its four
 * description texts run over several lines.
 */
using Slingshot.Display;

namespace Slingshot.Game
{
	public class TournamentsPageAboutView : TournamentsPageView
	{
		
		public TournamentsPageAboutView() : base()
		{
			
		}

		[Asset(parent = "element", name = "aboutDescription1")]
		public TextView aboutDescription1 { get; set; }
		[Asset(parent = "element", name = "aboutDescription2")]
		public TextView aboutDescription2 { get; set; }
		[Asset(parent = "element", name = "aboutDescription3")]
		public TextView aboutDescription3 { get; set; }
		[Asset(parent = "element", name = "aboutDescription4")]
		public TextView aboutDescription4 { get; set; }
		
		public void setupTournamentsPageAboutView()
		{
			setupTournamentsPageView("PanelAbout", "tournaments");
		}

		/// <summary>
		/// Turns off single-line mode on all four descriptions once the base view has initialized
		/// and bound them.
		/// </summary>
		protected override void onInitialize() {
			base.onInitialize();

			aboutDescription1.setSingleLine(false);
			aboutDescription2.setSingleLine(false);
			aboutDescription3.setSingleLine(false);
			aboutDescription4.setSingleLine(false);
		}
	}
}
