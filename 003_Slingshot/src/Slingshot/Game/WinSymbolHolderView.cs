using Slingshot.Core;
using Slingshot.Core.Logic;
using Slingshot.Core.Utils;
using calvetra.gp.ssmobile.configs;
using Slingshot.Display;
using Slingshot.Sound.Views;
using Slingshot.SBS.Client.SlingshotCore.Models;
using System.Collections.Generic;
using Slingshot.Display.Animation;
using DG.Tweening;
using ObjectModel;
using Slingshot.Core;
using UnityEngine;
using Slingshot.Assets;
using Slingshot.Display;
using Slingshot.Display.Components;
using Slingshot.Display.Animation;
using Slingshot.Core;
using Slingshot.Core.Interfaces;
using Slingshot.Core.Logic;
using Slingshot.Core.Models;
using Slingshot.Core.Native;
using Slingshot.Core.Utils;
using Slingshot.Sound;
using Slingshot.Sound.Views;
using Slingshot.Core;
using Slingshot.Core.Analytics;
using Slingshot.Core.Audio;
using Slingshot.Core.Interfaces;
using Slingshot.Core.Logic;
using Slingshot.Core.Models;
using Slingshot.Core.Native;
using Slingshot.Core.Utils;
using Slingshot.Core.Version;
using System.Collections.Generic;
using UnityEngine;
using Slingshot.Core.Interfaces;
using Slingshot.Core.Logic;
using Slingshot.Core.Models;
using Slingshot.Core.Utils;
using calvetra.gp.ssmobile;
using Slingshot.Core.Native;
using Slingshot.SBS.Client.SlingshotCore.Models;
using Lanmefen.Irc;
using calvetra.gp.ssmobile.mslots.protodata;
using MSlots.Proto.Serializer;

namespace Slingshot.Game
{
	/// <summary>
	/// Clickable holder whose child AnchorView elements mark where win symbols are placed; a click
	/// is re-raised as the CLICKED event.
	/// </summary>
	public class WinSymbolHolderView : View
	{
		public static string CLICKED = "WinSymbolHolderView_CLICKED";

		[Asset(manual = "true")]
		override public DisplayElement element { get; set; }

		override public void setup(string name=null, bool isInteractive=false)
		{
			// The name and interactivity passed in are ignored; every holder is set up as
			// "WinSymbolHolder" and is interactive.
			base.setup("WinSymbolHolder", true);
		}

		protected override void onInitialize() 
		{ 
			base.onInitialize();
			// The listener is attached in onInitialize because element is only available once the
			// asset has loaded.
			UIButtonListener _button = element.addComponent<UIButtonListener>();
			_button.clickAction = OnPointerClick;
		}

		public void OnPointerClick(UnityEngine.EventSystems.PointerEventData data)
		{
			triggerEvent(CLICKED);
		}

		/// <summary>
		/// Builds a new list from the element's child views on every read, so callers can change it
		/// without touching the holder; cache it rather than reading it inside a loop.
		/// </summary>
		public List<AnchorView> winSymbolAnchors
		{
			get
			{
				List<AnchorView> anchors = new List<AnchorView>(element.getChildViews<AnchorView>());
				return anchors;
			}
		}
	}
}
