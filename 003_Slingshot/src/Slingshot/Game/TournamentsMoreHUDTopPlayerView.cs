/*
 * Shows one top player's row with a name, picture, score and prize, keeping every text hidden
 * until its data arrives. A social player gets a name fetcher and a picture loader whose one-shot
 * signals fill the name and picture when ready. An anonymous player unsubscribes both, hides the
 * name and shows a bundled asset. The loaders are held in fields so that switching players can
 * unsubscribe the old ones; the name fetcher is disposed when replaced, while the picture loader
 * is only unsubscribed.
 */
using Slingshot.Display;
using Slingshot.Social;
using UnityEngine;

namespace Slingshot.Game
{
    public class TournamentsMoreHUDTopPlayerView : View
    {
        [Asset(manual = "true")]
        override public DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }

        [Asset(name = "txtPlayerName", parent = "element")]
        public TextView txtPlayerName { get; set; }

        [Asset(name = "txtScore", parent = "element")]
        public TextView txtScore { get; set; }

        [Asset(name = "txtPrize", parent = "element")]
        public TextView txtPrize { get; set; }

        [Asset(name = "txtScoreAmount", parent = "element")]
        public TextView txtScoreAmount { get; set; }

        [Asset(name = "txtPrizeAmount", parent = "element")]
        public TextView txtPrizeAmount { get; set; }

        [Asset(parent = "element", name = "rankIndicator")]
        public AnchorView rankIndicator { get; set; }
        
        [Asset(name = "anchorFriend", parent = "element")]
        public AnchorView pic { get; set; }

        [Asset(parent = "element", name = "_Bitmaps_noPic")]
        public ImageElement bitmapNoPic { get; set; }

        private IProfilePicLoader _loader;
        private ISocialDataFetcher _nameLoader;

        override protected void onInitialize()
        {
            base.onInitialize();

            // The score and prize setters reveal their own label and amount pairs later.
            txtPlayerName.visible = false;
            txtScoreAmount.visible = false;
            txtScore.visible = false;
            txtPrizeAmount.visible = false;
            txtPrize.visible = false;            

            // The name comes from social data, so localization is switched off for it.
            txtPlayerName.textLocalizationEnabled = false;
        }

        private void onPlayerProfilePicLoaded()
        {
            // The callback can arrive after Dispose or after setAnonymousPlayer cleared the
            // loader, and both cases are ignored.
            if (!isDisposed && _loader != null)
            {
                IDisplayElement display = _loader.createDisplayElement();
                // The loaded picture is sized to a square with the placeholder's width.
                display.width = noPicWidth;
                display.height = noPicWidth;

                pic.clear();
                pic.setDisplayElement(display, false, true);
            }
        }
        
        public ulong score
        {
            set
            {
                txtScore.visible = true;
                txtScoreAmount.visible = true;
                txtScoreAmount.setTextWithNumber((double)value);    
            }
        }
        
        public float prize
        {
            set
            {
                txtPrize.visible = true;
                txtPrizeAmount.visible = true;
                // Scaled down by 100, so 12345 shows as 123.45.
                txtPrizeAmount.setTextWithNumber(value / 100.0f);
            }
        }
        
        public void setSocialPlayer(ISocialDataFetcher dataLoader, IProfilePicLoader picLoader)
        {             
            setPlayerNameLoader(dataLoader );
            setProfilePicLoader( picLoader );            
        }

        public void setAnonymousPlayer(string assetName)
        {
            if (_loader != null)
            {
                // Unsubscribing before nulling stops a late result from the old loaders from
                // overwriting the anonymous picture or name.
                _loader.onReadySignal.RemoveListener(onPlayerProfilePicLoaded);
            }
            
            if (_nameLoader != null )
            {
                _nameLoader.onSuccessSignal.RemoveListener(onPlayerSocialDataLoaded);
                _nameLoader.Dispose();
            }
            
            txtPlayerName.hide();
            
            _loader = null; 
            _nameLoader = null;
         
            setAnonPic(assetName);
        }

        private void setProfilePicLoader(IProfilePicLoader loader)
        {
            // Passing the same loader again does nothing, so no reload starts; a new loader gets a
            // one-shot listener and a 128 by 128 load request.
            if (_loader != loader)
            {
                if (_loader != null)
                {
                    _loader.onReadySignal.RemoveListener(onPlayerProfilePicLoaded);
                }

                _loader = loader;
                _loader.onReadySignal.AddOnce(onPlayerProfilePicLoaded);
                _loader.loadImage(128, 128);
            }
        }
        
        private void onPlayerSocialDataLoaded(ISocialDataFetcher loader)
        {
            if (!isDisposed)
            {
                txtPlayerName.text = loader.firstName;
                // An empty first name leaves the name hidden.
                txtPlayerName.visible = string.IsNullOrEmpty(loader.firstName) ? false : true;
            }
        }

        private void setPlayerNameLoader(ISocialDataFetcher loader)
        {
            // The old fetcher is unsubscribed and disposed, and the name stays hidden until the
            // new fetcher succeeds.
            if (_nameLoader != loader)
            {
                if (_nameLoader != null)
                {
                    _nameLoader.onSuccessSignal.RemoveListener(onPlayerSocialDataLoaded );
                    _nameLoader.Dispose();
                }

                txtPlayerName.visible = false;
                _nameLoader = loader;
                _nameLoader.onSuccessSignal.AddOnce(onPlayerSocialDataLoaded);   
            }
        }

        private void setAnonPic( string assetName )
        {
            pic.clear();
            pic.setAsset("tournamentsHud", assetName, "tournamentsHud");
        }

        /* Overrides */
        override public void Dispose(bool calledFromOnDestroy = false)
        {
            // Disposes the picture anchor and the name fetcher; the picture loader is not disposed
            // by this view.
            if (pic != null)
            {
                pic.Dispose(false);
                pic = null;
            }

            if (_nameLoader != null)
            {
                _nameLoader.Dispose();
            }

            base.Dispose(calledFromOnDestroy);
        }

        // This prevents old stats from being displayed
        public void resetView()
        {
            txtPlayerName.text = string.Empty;
            txtScore.text = string.Empty;
            txtPrize.text = string.Empty;
            txtPrizeAmount.text = string.Empty;
            txtScoreAmount.text = string.Empty;

            pic.clear();
        }

        /** Base width of the placeholder profile pic in this component */
        public float noPicWidth
        {
            get
            {
                // Returns 0 when the placeholder is absent, and a loaded picture would then be
                // sized to zero.
                if (bitmapNoPic != null)
                {
                    return (bitmapNoPic.displayObject.GetComponent<RectTransform>().sizeDelta).x;
                }
                
                return 0.0f;
            }
        }
    }
}
