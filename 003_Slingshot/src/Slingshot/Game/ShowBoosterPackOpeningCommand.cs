/*
 * Opens the booster pack opening dialog for an event that carries packId and result. It creates
 * the view, sets it up with the boosters model, and opens it through the dialog manager with 0.85
 * as the last argument.
 */
namespace Slingshot.Game
{
    using System.Collections.Generic;
    using strange.extensions.command.impl;
    using Slingshot.Display;
	
	public class ShowBoosterPackOpeningCommand : EventCommand
	{
		public const string SHOW = "ShowBoosterPackOpeningCommand_show";

		[Inject]
		public MainViewManager mainViewManager { get; set; }

		[Inject]
		public BoostersModel boostersModel { get; set; }

		public ShowBoosterPackOpeningCommand() : base()
		{}

        public override void Execute()
        {
			Dictionary <string, object> data = evt.data as Dictionary<string, object>;

			string packId = data.ContainsKey("packId") ? data["packId"] as string : null;
			// A missing result becomes null, but the view's setup iterates the result, so the
			// event must contain it.
			Dictionary<string, long> packResult = data.ContainsKey("result") ? data["result"] as Dictionary<string, long> : null;

			var openingView = DisplayElementUtils.createView<BoosterPackOpeningView>();
			openingView.setup(packId, packResult, boostersModel);
			
			mainViewManager.dialogManager.openDialog(openingView, false, 0.85f);
		}
	}

}
