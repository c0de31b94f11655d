/*
 * Shows or hides the lobby loading spinner, built from the load-spinner component in the lobby_V2
 * pack. setup points contentRef at that asset before base setup binds element. toggle then either
 * shows the element and plays its anim state, or hides it and stops the state.
 */
using Slingshot.Assets;
using Slingshot.Display;
using System;
using UnityEngine;
using Torlador.Assets;

namespace Slingshot.Game
{
	public class LobbyLoadingView : View
	{
		public IAssetReference contentRef;
    public Action<IDisplayElement> onLoadComplete;
    [Asset(parent="element", name="circles")]
    public DisplayElement circles;

    public LobbyLoadingView ()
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

		public void setup(string name)
		{
			contentRef = new AssetReference ("lobby_V2", "_Components_ComponentLoadSpinner", "lobby_V2");
			base.setup(name, false);
		}

    public void toggle(bool spin, Action<IDisplayElement> callback = null)
    {
      if (spin)
      {
        element.visible = true;
        // Unity's integer Random.Range excludes the upper bound, so this is 1 or 2, picked anew on
        // each call.
        int spinAnimation = UnityEngine.Random.Range(1, 3);
        element.playDisplayState("anim", callback, spinAnimation, 1);
      }
      else
      {
        element.visible = false;
        element.stopCurrentDisplayState();
      }
    }
	}
}
