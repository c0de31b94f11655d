/*
 * Plays an intro/outro dialog built from whatever library, name and pack setup receives.
 * transitionIn plays "intro" with the "rmb_trigger" sound and reports back when the intro ends.
 * transitionOut plays "outro", closes the dialog and then reports back. Each callback is stored
 * between the play call and its completion handler, invoked with null, and then cleared.
 */
using System;
using Slingshot.Assets;
using Slingshot.Audio;
using Slingshot.Core;
using Slingshot.Display;
using UnityEngine;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class RainMoneyIntroPopup : TransitionDialogView, IViewBlocksAndroidBackButton
    {
        public IAssetReference contentRef;


        private Action<IDisplayElement> _transitionOutCallback;
        private Action<IDisplayElement> _transitionInCallback;

        [Asset(reference = "contentRef")]
        override public DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }

        public void setup(string library, string name, string pack)
        {
            contentRef = new AssetReference(library, name, pack);

            // The asset name is also used as the dialog name given to base.setup.
            base.setup(name, true);
        }

        protected override void onInitialize()
        {
            base.onInitialize();

            element.setUpDisplayState("intro");
            element.setUpDisplayState("outro");

        }

        public override void transitionIn(Action<IDisplayElement> callback)
        {

            _transitionInCallback = callback;
            element.playDisplayState ("intro", onTransitionIn, 1, 1f);
            playSFX ("rmb_trigger", "view", 0);

        }

        private void onTransitionIn(IDisplayElement element)
        {
            _transitionInCallback (null);
            _transitionInCallback = null;

        }

        private void onTransitionOut (IDisplayElement element)
        {
            // Closes the dialog before notifying, so the caller sees it already closed.
            close ();

            _transitionOutCallback (null);
            _transitionOutCallback = null;

        }

        public override void transitionOut(Action<IDisplayElement> callback)
        {
            _transitionOutCallback = callback;
            element.playDisplayState ("outro", onTransitionOut, 1, 1f);

        }

    }
}
