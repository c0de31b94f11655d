/*
 * Registers the view and loader types the cascade screens need with the asset target registry and
 * the ClassMap, then dispatches COMPLETE. Screen layer views and mode loaders are registered only
 * when BootstrapComponent.forcedRestart is false. The symbol, pattern, line, pay table and picker
 * asset targets, and the display targets with their instance builders, are registered on every
 * run. All work is synchronous, so COMPLETE goes out before Execute returns.
 */
using System;
using Slingshot.Display;
using Slingshot.Game;
using Slingshot.Core;
using Torlador.Game;

namespace Slingshot.Game
{
	public class InitCascadeScreensCommand : InitScreensCommandBase
	{
        /// <summary>
        /// Used as both the dispatched event name and the DataEvent's name.
        /// </summary>
        public const string COMPLETE = "InitCascadeScreensCommand_COMPLETE";

		/// <summary>
		/// Injected; receives the screen-layer and loader name mappings.
		/// </summary>
		[Inject]
		public ClassMap classMap { get; set; }

		public InitCascadeScreensCommand ()
		{
		}

		public override void Execute()
		{
            // On a forced restart this whole block is skipped, and only the registrations after it
            // run.
            if(!BootstrapComponent.forcedRestart)
            {
                registerScreenLayerClass(typeof(LoadingScreenContentView), "LoadingScreenContentView");
                // Registered names need not match class names: LobbyHUDView is found as
                // "MachineLobbyUIView" and LobbyLayoutView as "MachineLobbyContentView".
                registerScreenLayerClass(typeof(LobbyHUDView), "MachineLobbyUIView");
                registerScreenLayerClass(typeof(LobbyLayoutView), "MachineLobbyContentView");
				// Registered as "MachineModeView", the name LoadNavigationConfigCommand
				// substitutes for "BasicSlotModeView" templates.
				registerScreenLayerClass(typeof(MachineModeView), "MachineModeView");
                registerScreenLayerClass(typeof(RainingMoneyBonusView), "RainingMoneyBonusView");
                registerScreenLayerClass(typeof(ATWPickerView), "ATWPickerView");
				// Loaders get only a name mapping and no asset target, unlike the views above.
				classMap.map(typeof(MachineModeLoader), "MachineModeLoader");
                classMap.map(typeof(FreeSpinModeLoader), "FreeSpinModeLoader");
				classMap.map(typeof(MachineLobbyLoader), "MachineLobbyLoader");
                classMap.map(typeof(RainMoneyModeLoader), "RainMoneyModeLoader");
                classMap.map(typeof(ATWPickerLoader), "ATWPickerLoader");
            }

			// SymbolHolderView is registered here as an asset target and again below as a display
			// target with ViewInstanceBuilder.
			assetTargetRegistry.registerTarget(typeof(SymbolHolderView));
			assetTargetRegistry.registerTarget(typeof(SymbolView));
			assetTargetRegistry.registerTarget(typeof(PatternView));
			assetTargetRegistry.registerTarget(typeof(LineSegmentView));
			assetTargetRegistry.registerTarget(typeof(LineJointView));
            assetTargetRegistry.registerTarget(typeof(PayTableView));
            assetTargetRegistry.registerTarget(typeof(ATWPickableGridView));
            assetTargetRegistry.registerTarget(typeof(ATWPickableView));
            assetTargetRegistry.registerTarget(typeof(ATWRevealedItemContainerView));
            assetTargetRegistry.registerTarget(typeof(ATWAwardItemView));

			registerDisplayTargets();

            dispatchInitCascadeScreensCommandComplete();
		}

        private void dispatchInitCascadeScreensCommandComplete()
        {
            dispatcher.Dispatch(COMPLETE, new DataEvent(COMPLETE));
        }

		/// <summary>
		/// Each call pairs a view type with the builder type that creates it, plus an optional
		/// string array such as { "ReelComponent" } for ReelView, or null when there is none. Text
		/// meters use TextViewInstanceBuilder, and most of the rest use ViewInstanceBuilder.
		/// </summary>
		private void registerDisplayTargets()
		{
            registerDisplayTarget(typeof(TextMeterView), typeof(TextViewInstanceBuilder), null);
			registerDisplayTarget(typeof(CoinTextMeterView), typeof(TextViewInstanceBuilder), null);
			registerDisplayTarget(typeof(WinSymbolHolderView), typeof(ViewInstanceBuilder), null);
			registerDisplayTarget(typeof(SymbolHolderView), typeof(ViewInstanceBuilder), null);
			registerDisplayTarget(typeof(SymbolBasicView), typeof(ViewInstanceBuilder), null);
			registerDisplayTarget(typeof(FrameView), typeof(ViewInstanceBuilder), null);
            registerDisplayTarget(typeof(ReelView), typeof(ViewInstanceBuilder), new string[] { "ReelComponent" });
			registerDisplayTarget(typeof(HighlightView), typeof(ViewInstanceBuilder), new string[] { "HighlightComponent" });
			registerDisplayTarget(typeof(AvatarView), typeof(ViewInstanceBuilder), null);
            registerDisplayTarget(typeof(RainingMoneyCloudView), typeof(ViewInstanceBuilder), new string[]{ "RainingMoneyCloudComponent" });
            registerDisplayTarget(typeof(FreeSpinResultsView), typeof(ViewInstanceBuilder), null);
            registerDisplayTarget(typeof(PayTablePageView), typeof(ViewInstanceBuilder), null);
            registerDisplayTarget(typeof(PayTablePaysItemView), typeof(ViewInstanceBuilder), new string[] { "PaytableItemComponent" });
            registerDisplayTarget(typeof(PayTableSpecialItemView), typeof(ViewInstanceBuilder), null);
            registerDisplayTarget(typeof(TournamentsHUDView), typeof(ViewInstanceBuilder), null);
            registerDisplayTarget(typeof(TournamentsMinHUDView), typeof(ViewInstanceBuilder), null);
            registerDisplayTarget(typeof(TournamentsMaxHUDView), typeof(ViewInstanceBuilder), null);
            registerDisplayTarget(typeof(TournamentsMoreHUDView), typeof(ViewInstanceBuilder), null);
            registerDisplayTarget(typeof(TournamentsMoreHUDTopPlayerView), typeof(ViewInstanceBuilder), null);
            registerDisplayTarget(typeof(TournamentTimerProgressMeter), typeof(ViewInstanceBuilder), null);
            // This entry and BoostersGridView are the only ones with grid or list builders.
            registerDisplayTarget(typeof(TournamentsExpandableSlotSelector), typeof(UIGridViewInstanceBuilder), null);
            registerDisplayTarget(typeof(DirectPurchasePopupItemView), typeof(ViewInstanceBuilder), null);
            registerDisplayTarget(typeof(BoosterPacksInventoryView), typeof(ViewInstanceBuilder), null);
            registerDisplayTarget(typeof(BoostersGridView), typeof(UIListViewInstanceBuilder), null);
		}

		/// <summary>
		/// Registers a type both as an asset target and under uniqueName in the ClassMap, so a
		/// screen view can be reached by type and by name.
		/// </summary>
		private void registerScreenLayerClass(System.Type targetClass, string uniqueName)
		{
			assetTargetRegistry.registerTarget(targetClass);
			classMap.map(targetClass, uniqueName);
		}
	}
}
