/*
 * Handles a request to show a machine's pay table. Execute reads the machine name and jackpot flag
 * from the event data, shows a loading overlay and asks the config service for the "<slot
 * id>_paytable" config. The configFunc callback then builds the view from the slot config, that
 * pay table config and a new description model of the current mode. It hides the overlay once the
 * view has initialized and opens the view as a dialog in front.
 */
using System;
using strange.extensions.command.impl;
using System.Collections.Generic;
using Slingshot.Display;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	public class PayTableShowViewCommand : EventCommand
	{
		[Inject] public MainViewManager _mainViewManager { get; set; }
		[Inject] public MachineModeModel _modeModel { get; set; }
		[Inject] public CascadeConfigModel _cascadeModel { get; set; }
		[Inject] public ConfigService _configService { get;set;}
		
		/// <summary>
		/// Stored on the command so the asynchronous configFunc callback can read what Execute
		/// received.
		/// </summary>
		public string _machineName;
		public bool _jackpotRunning;

		private void configFunc(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
		{
			
			ConfigRequestState state = evt.data as ConfigRequestState;

			PayTableConfig payTableConfig = state.returnData as PayTableConfig;

			SlotConfig slotConfig = _cascadeModel.getSlotConfigById(_machineName);

			PayTableView payTableView = DisplayElementUtils.createView<PayTableView>("emptyView", null, null, null);
			payTableView.setupPayTableView(slotConfig, payTableConfig, new MachineModeDescriptionModel(_modeModel.description), _jackpotRunning);

			payTableView.callWhenInitialized(delegate(object[] arg)
			{
				LoadingOverlay.hide();
			});

			_mainViewManager.currentScreenView.dialogManager.openDialogInFront(payTableView, false, 0.85f);
		}

		public override void Execute()
		{
			Dictionary<string, object> input = this.evt.data as Dictionary<string, object>;

			// Without a "name" entry, _machineName is left unchanged and still used for the slot
			// config lookup below.
			if (input.ContainsKey("name"))
			{
				_machineName = input["name"].ToString();
			}
			else
			{
			}

			LoadingOverlay.show(0.7f);

			if ( input.ContainsKey("JackpotRunning") )
			{
				// Convert.ToBoolean accepts only "true" or "false" in any letter case and throws
				// FormatException for any other text.
				_jackpotRunning = Convert.ToBoolean(input["JackpotRunning"].ToString());
			}
			else
			{
				_jackpotRunning = false;
			}

			

			SlotConfig slotConfig = _cascadeModel.getSlotConfigById(_machineName);
			
			// The overlay shown above stays up until the created view signals initialization
			// inside configFunc.
			_configService.getConfig(slotConfig.id + "_paytable", typeof(PayTableConfig), configFunc, null, false);
		}
	}
}
