/*
 * Connects the pay table view to the event dispatcher. A close request from the view closes it, a
 * finished close dispatches "globalHudEnable", and a tab selection moves the view to the chosen
 * page.
 */
using strange.extensions.mediation.impl;
using Slingshot.Core;
using Slingshot.Display;
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	public class PayTableMediator : EventMediator
	{
		[Inject] public PayTableView _view { get; set; }	

		public override void OnRegister()
		{	
			base.OnRegister();
			_view.addListener(PayTableViewEvents.CLOSE, onClose);
			_view.addListener(PayTableViewEvents.ONCLOSED, onViewClosed);
			_view.addListener(PayTableViewEvents.TAB_SELECTED, onTabSelected );
		}

		private void onViewClosed(IEvent payload)
		{
			dispatcher.Dispatch("globalHudEnable");
		}

		private void onClose(IEvent event_)
		{
			_view.close();
		}
		
		/// <summary>
		/// Reads the page from the "index" entry of the event's dictionary; for example, "2"
		/// selects page 2. A missing key or an unparsable value gives page 0. The data must be a
		/// dictionary, since a null input throws at ContainsKey.
		/// </summary>
		private void onTabSelected(IEvent event_)
		{
			
			Dictionary<string, object> input = event_.data as Dictionary<string, object>;

			int _page = 0;

			if ( input.ContainsKey( "index" ) && !int.TryParse( input["index"].ToString(), out _page ) )
			{
				_page = 0;
			}
			
			_view.setPage(_page);
			
		}
	}
}
