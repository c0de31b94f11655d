/*
 * Lays out the lobby screen and reports when it has finished loading. The layout is five lobby
 * containers, a slot container and a left banner panel, all bound from the lobby_V2 asset.
 * onInitialize tags and lists the containers, marks the lobby state as loading and waits for the
 * slots. Reset hands each container its config and counts their load signals.
 * checkAndDispatchSuccess is the one gate both paths feed: once every container and the slots are
 * ready, it marks the lobby loaded and dispatches screenLayerCreatedSignal.
 */
using System.Collections.Generic;
using Slingshot.Assets;
using Slingshot.Display;
using UnityEngine;
using Torlador.Assets;

namespace Slingshot.Game
{
	public class LobbyLayoutView : MediatedScreenLayerView
	{
		public const string LOBBY_ID = "lobby_layout";
		public static string EVENT_TOURNAMENTS_CLICK = "lobby_TOURNAMENTS_CLICK";
		public const string LEVEL_PROGRESS_REVEAL_COMPLETE = "lobbyLvlProgressRevealComplete";
		public const string LEVEL_GAMES_REVEAL_COMPLETE = "lobbyLvlGamesRevealComplete";

		[Asset(parent = "element", name = "container_holder1")]
		public LobbyContainerView containerFirst;
		[Asset(parent = "element", name = "container_holder2")]
		public LobbyContainerView containerSecond;
		[Asset(parent = "element", name = "container_holder3")]
		public LobbyContainerView containerThird;
		[Asset(parent = "element", name = "container_holder4")]
		public LobbyContainerView containerFourth;
		[Asset(parent = "element", name = "container_holder5")]
		public LobbyContainerView containerFifth;
		[Asset(parent = "element", name = "container_slot")]
		public SlotContainerView slotContainerView;

		[Asset(parent = "element", name = "PanelBanner_Left")]
		public DisplayElement panelLeft;

		/// <summary>
		/// Count of containers whose load signal has fired since the last Reset; it is compared
		/// against _containers.Count.
		/// </summary>
		private int _numReadyContainers;
		public List<LobbyContainerView> _containers;

		private CascadeConfigModel _gameConfig;

		public IAssetReference contentRef;

		public LobbyLayoutView()
		{
		}

		[Asset(reference="contentRef")]
		public override DisplayElement element
		{
			get
			{
				return _element;
			}
			set
			{
				_element = value;
			}
		}
		
		[Inject]
		public MTXService _mtx { get; set; }

		[Inject]
		public LobbyStateModel lobbyStateModel{ get; set; }

		[Inject]
		public LoadingWatchdog _loadingWatchDog{ get; set; }

		/// <summary>
		/// The name argument is not used, and LOBBY_ID is always passed on. contentRef is assigned
		/// first because the element property's Asset attribute names it as its source.
		/// </summary>
		public override void setupScreen (IScreenNavigationPath path, string name = null, bool isInteractive = false)
		{
			contentRef = new AssetReference ("lobby_V2", "_MovieClips_PanelLobby", "lobby_V2");
			base.setupScreen (path, LOBBY_ID, isInteractive);
		}


		protected override void onInitialize ()
		{
			base.onInitialize ();

			// Ids follow list order, so container i pairs with lobbyConfig.containers[i] in Reset.
			containerFirst.id = "0";
			containerSecond.id = "1";
			containerThird.id = "2";
			containerFourth.id = "3";
			containerFifth.id = "4";

			_containers = new List<LobbyContainerView> ();
			_containers.Add (containerFirst);
			_containers.Add (containerSecond);
			_containers.Add (containerThird);
			_containers.Add (containerFourth);
			_containers.Add (containerFifth);

			lobbyStateModel.lobbyStateChangedToLoading ();

			// The slot area is the screen width less three quarters of the banner width: a 1280
			// screen with a 200-wide banner gives 1280 - 150 = 1130.
			slotContainerView.setWidth (ScreenManager.width - this.panelLeft.width * 0.75f);
			// When the slots are already loaded the check runs at once, but it passes only if
			// every container has also been counted.
			if (slotContainerView.areSlotsLoaded) {
				checkAndDispatchSuccess ();
			} else {
				slotContainerView.slotsLoaded.AddOnce (checkAndDispatchSuccess);
			}

			if (_mtx != null) {
				_mtx.initMTXService ();
				_mtx.cacheProductCatalog ();
			}
		}

		/// <summary>
		/// Restarts the readiness count. lobbyConfig.containers must hold at least as many entries
		/// as _containers (five), because entry i is read for container i.
		/// </summary>
		public void Reset (calvetra.cascade.proto.lobbyv2.Config lobbyConfig)
		{

			_numReadyContainers = 0;
			for (int i = 0; i < _containers.Count; i++) {
				// The once-listener is attached before the container's own Reset, so a container
				// that signals right away is still counted.
				_containers [i]._contentLoadedSignal.AddOnce (onContainerLoaded);
				_containers [i].Reset(lobbyConfig.containers[i]);
			}
		}

		private void onContainerLoaded(){
			_numReadyContainers++;
			checkAndDispatchSuccess ();
		}


		public override void onAddedToView (View view)
		{
		}

		private void checkAndDispatchSuccess ()
		{
			_loadingWatchDog.appendLog ("LobbyLayoutView::checkAndDispatchSuccess Ready: "+_numReadyContainers+", Count: " + _containers.Count + " Slots: " + slotContainerView.areSlotsLoaded);
			// Both conditions are needed. After any later Reset round completes, this passes again
			// and the signal is dispatched again.
			if (_numReadyContainers == _containers.Count && slotContainerView.areSlotsLoaded) {
				lobbyStateModel.lobbyStateChangedToLoaded ();
				screenLayerCreatedSignal.Dispatch ();
			}
		}

		public void setLobbyEnabled (bool containers, bool slots)
		{
			for (int i = 0; i < _containers.Count; i++) {
				_containers [i].setEnabled (containers);
			}

			slotContainerView.setEnabled (slots);
		}

		/// <summary>
		/// The isDisposed guard keeps a second destroy call from disposing twice.
		/// </summary>
		public override void OnDestroy (bool calledFromOnDestroy = false)
		{
			if (!isDisposed) {
				this.Dispose (calledFromOnDestroy);
			}
		}


    }
}
