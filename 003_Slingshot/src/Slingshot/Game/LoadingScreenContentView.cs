/*
 * Drives the loading screen built from the "loading" asset: a spinning coin, a rotating hint label
 * and a download-progress label. setup points the asset reference at the screen before the base
 * setup loads it. onInitialize clears the labels, starts the coin's "start" state, puts a
 * full-screen black fill behind everything and calls show. show waits for initialization, starts
 * the message cycle once, and leaves the download panel hidden until downloadProgress is first
 * set. hide stops the cycle and clears the hint, so the next show starts a fresh one.
 */
using System;
using UnityEngine;
using Slingshot.Core;
using Slingshot.Game;
using Slingshot.Rest;
using Slingshot.Assets;
using Slingshot.Display;
using System.Collections.Generic;
using Lanmefen.Logging;
using Lanmefen.Util;
using Torlador.Assets;

namespace Slingshot.Game
{
    /// <summary>
    /// LoadingScreenContentView is a View class that updates the loading screen with a simple animation
    /// </summary>
    public class LoadingScreenContentView : MediatedScreenLayerView, IViewBlocksAndroidBackButton
    {
        /// <summary>
        /// Same string that LoadingScreenContentMediator dispatches once the view is ready.
        /// </summary>
        public const string LOADINGSCREENLOADED_EVT = "LoadingScreenContentView_Initialised";

        private TimerPlus cyclicTimer;
        private BetterList<string> listOfMessages;
        private int messageIndex;
        /// <summary>
        /// Number of hint strings: with 25 they run from loading_message_0 to loading_message_24.
        /// </summary>
        private int noOfMessage = 25;

        #region assets
        public IAssetReference contentRef { get; set; }
        [Asset(reference = "contentRef")]
        public override DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }

        [Asset(parent = "element", name = "loadingAnim")]
        public AnimatedDisplayElement coinSpin;

        [Asset(parent = "element", name = "panelSlowLoadingText")]
        public IDisplayElement panelSlowLoadingText { get; set; }

        [Asset(parent = "panelSlowLoadingText", name = "label")]
        public ITextDisplayElement panelSlowLoadingTextLabel { get; set; }

        [Asset(parent = "element", name = "panelLogo")]
        public IDisplayElement panelLogo { get; set; }

        [Asset(parent = "element", name = "panelDownloadText")]
        public IDisplayElement panelDownloadText { get; set; }

        [Asset(parent = "panelDownloadText", name = "label")]
        public ITextDisplayElement panelDownloadTextLabel { get; set; }

        #endregion

        #region view
        public override void setup(string name = null, bool isInteractive = false)
        {
            contentRef = new AssetReference("loading", 
                                            "ScreenLoading", 
                                             "loading");

            base.setup(name, isInteractive);
        }

        protected override void onInitialize()
        {
            base.onInitialize();

            panelDownloadText.visible = false;
            panelDownloadTextLabel.text = string.Empty;

            panelSlowLoadingTextLabel.text = string.Empty;
            panelDownloadTextLabel.text = string.Empty;

            coinSpin.playDisplayState("start");

            panelDownloadTextLabel.text = "loading_download_progress";

            DisplayElement blackBackground = DisplayGlobalContext.createFilledDisplayElement(Color.black, ScreenManager.width, ScreenManager.height);
            // Inserting at index 0 makes the black fill the first child, so it is drawn behind the
            // rest of the screen.
            element.addChildAt(blackBackground, 0);

            show();
        }
        #endregion

        #region CyclicMessage
        private void createListOfLoadingMessages()
        {
            listOfMessages = new BetterList<string>();
            for (int i = 0; i < noOfMessage; i++)
            {
                listOfMessages.Add("loading_message_" + i.ToString());
            }
        }
        private void initCyclicLoadingMessage()
        {
            createListOfLoadingMessages();
            showNextCyclicLoadingMessage();
            // The first message is shown at once; the timer is given 3 * 1000 and the same method
            // as its callback.
            cyclicTimer = new TimerPlus(3 * 1000, 0, showNextCyclicLoadingMessage);
        }

        private void showNextCyclicLoadingMessage()
        {
            // Messages are drawn at random and removed once shown, so none repeats within a round.
            // After all 25 are used the list is empty and is rebuilt on the next call.
            if (listOfMessages == null || listOfMessages.size == 0)
            {
                createListOfLoadingMessages();
            }
            int randomIndex = UnityEngine.Random.Range(0, listOfMessages.size);
            if (panelSlowLoadingTextLabel != null)
            {
                panelSlowLoadingTextLabel.text = listOfMessages[randomIndex];
            }
            listOfMessages.RemoveAt(randomIndex);
        }
        #endregion
        #region show&hide
        public override void show()
        {
            callWhenInitialized(showInternal);
        }

        private void showInternal(object[] args)
        {            
            // Only the first show, or the first after hide has cleared the timer, starts a message
            // cycle; repeated shows keep the running one.
            if(cyclicTimer == null)
            {
                initCyclicLoadingMessage();
            }

            base.show();

            coinSpin.visible = true;

            // The panel is switched on and then off again, so it stays hidden until
            // downloadProgress makes it visible.
            downloadProgressVisible = true;
            panelDownloadText.visible = false;
            panelSlowLoadingText.visible = true;
        }

        public override void hide()
        {
            if (cyclicTimer != null)
            {
                cyclicTimer.stop();
                cyclicTimer = null;
            }
            base.hide();
            coinSpin.visible = false;

            downloadProgressVisible = false;
            panelDownloadText.visible = false;
            panelSlowLoadingText.visible = false;
            panelSlowLoadingTextLabel.text = string.Empty;
        }
        #endregion

        #region visible
        public bool downloadProgressVisible
        {
            set
            {
                if (panelDownloadText != null)
                {
                    panelDownloadText.visible = value;
                }
            }
        }

        #endregion

        #region progress

        public float downloadProgress
        {
            set
            {
                // The %amount% parameter is the value times 100. Example: 0.456 gives 45.6, which
                // Convert.ToInt32 rounds to 46; 0.125 gives 12.5, which rounds to the even 12.
                Loom.QueueOnMainThread(() =>
                {
                    if(panelDownloadText != null && !panelDownloadText.visible)
                        panelDownloadText.visible = true;

                    if (panelDownloadTextLabel != null)
                        panelDownloadTextLabel.textParameters = new Dictionary<string, string> { { "%amount%", Convert.ToInt32(value * 100).ToString() } };
                },false);
            }
        }

        #endregion

    }
}
