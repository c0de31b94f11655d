using System;
using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Display;
using calvetra.cascade.proto;
using UnityEngine;
using Torlador.Assets;
using Random = UnityEngine.Random;

namespace Slingshot.Game
{
	public class ATWPickerViewEvents
	{
		/// <summary>
		/// Event names are prefixed with the class name so they stay distinct on a shared
		/// dispatcher.
		/// </summary>
		public const string PICKABLE_CLICKED = "ATWPickerViewEvents_PickableClicked";
		public const string ACCEPT_WINNINGS_CLICKED = "ATWPickerViewEvents_AcceptWinningsClicked";
		public const string REJECT_WINNINGS_CLICKED = "ATWPickerViewEvents_RejectWinningsClicked";
	}

	public class ATWAwardItemView : View
	{
		public AssetReference assetRef;

		[Asset(reference="assetRef")]
		override public DisplayElement element
		{
			get { return _element; }
			set { _element = value; }
		}
		
		/// <summary>
		/// library serves as both the asset library and the third AssetReference argument; the
		/// asset is read through the assetRef reference.
		/// </summary>
		public void setup(string library, string name)
		{
			assetRef = new AssetReference(library, name, library);
			base.setup("ATWAwardItemView", false);
		}
	}
}
