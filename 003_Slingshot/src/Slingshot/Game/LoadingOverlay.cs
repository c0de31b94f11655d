/*
 * Shows and hides one shared overlay over the main view, built on first use: a cover layer plus an
 * optional loading text. Both show and showOnlyCoverLayer build the overlay if needed, set the
 * cover's alpha and the text's visibility, then activate the root object. hide does nothing and
 * isVisible returns false until a show has built the overlay. All state is static, so every caller
 * shares the same overlay and the last caller's alpha wins.
 */
using System;
using Slingshot.Core;
using Slingshot.Display;
using UnityEngine;
using UnityEngine.UI;

namespace Slingshot.Game
{
    class LoadingOverlay
    {

        private const string _loadingOverlayPrefabPath = "Prefabs/LoadingCircle";        
        private static GameObject _loadingOverlay;        
        private static CoverView _coverView;
        private static GameObject mainViewObject;
        private static TextView _loadingTextView;
        /// <summary>
        /// This is only the cover's alpha at creation; each show call then overwrites it with its
        /// own argument.
        /// </summary>
        private static float _defaultAlphaValue = 0.7f;

        /// <summary>
        /// To use cover Layer only.
        /// </summary>
        public static void showOnlyCoverLayer(float alpha = 0.1f)
        {
            createLoadingOverlay();
            _coverView.alpha = alpha;
            // If the default font was missing at build time, _loadingTextView stays null.
            if (_loadingTextView != null)
            {
                _loadingTextView.visible = false;
            }

            showLoadingOverlay();
        }

        private static void createLoadingView()
        {
            _loadingOverlay = DisplayElementUtils.createEmptyGameObject("emptyObject");
            _loadingOverlay.name = "LoadingOverlay";
            // If MainViewManager is not found, the overlay has no parent, and setSizeAndPosition
            // then keeps the overlay's own size.
            mainViewObject = GameObject.Find("MainViewManager");
            if (mainViewObject != null)
            {              
                _loadingOverlay.transform.SetParent(mainViewObject.transform, false);
            }
        }

        /// <summary>
        /// To use gray screen and loading animation. 
        /// </summary>
        public static void show(float alpha = 0.7f)
        {
            createLoadingOverlay();
            _coverView.alpha = alpha;
            if (_loadingTextView != null)
            {
                _loadingTextView.visible = true;
            }
            showLoadingOverlay();
        }

        private static void createLoadingOverlay()
        {
            // Unity's overloaded null check also treats a destroyed overlay as null, so the whole
            // overlay is rebuilt once its object has been destroyed.
            if (_loadingOverlay == null)
            {
                // Order matters: the root and mainViewObject must exist before the cover is
                // parented and before setSizeAndPosition reads the main view's size, and the text
                // is parented last.
                createLoadingView();
                createCoverView();

                setSizeAndPosition();

                createLoadingText();
            }
        }

        private static void showLoadingOverlay()
        {
            _loadingOverlay.SetActive(true);
        }        

        private static void createLoadingText()
        {
            FontProperty fontProperty = FontsManager.current.getIndirectionDictionary("default");

            // Without a default font no text view is created, which is why both show methods
            // null-check _loadingTextView.
            if(fontProperty.font != null)
            {
                _loadingTextView = DisplayElementUtils.createView<TextView>("LoadingText", null, typeof(TextElement));
                _loadingTextView.setup();
                (_loadingTextView._textElement as TextElement).setup(400f, 300f, 30);

                // The view and font are passed after the lambda and come back inside it as args[0]
                // and args[1].
                _loadingTextView.callWhenInitialized((object[] args) =>
                {
                    TextView loadingTextView = args[0] as TextView;
                    FontProperty fontProp = args[1] as FontProperty;
                    string content = "loading_message_progress";

                    if(loadingTextView == null || fontProp == null)
                    {
                        return;
                    }

                    loadingTextView.text = content;
                    loadingTextView.setSingleLine(true);
                    loadingTextView.setVAlign(TextAnchor.MiddleCenter);

                    Text localText = (loadingTextView.gameObject.GetComponent<Text>());
                    localText.font = fontProp.font;
                    localText.fontSize = 30;

                    // Custom fonts get their own copy of the fontMaterial resource; if it fails to
                    // load, the Text keeps its current material.
                    if(fontProp.fontType == "custom")
                    {
                        var newMat = UnityEngine.Object.Instantiate(Resources.Load("Fonts/fontMaterial", typeof(Material))) as Material;
                        if(newMat != null)
                        {
                            localText.material = newMat;
                        }
                    }
                }, _loadingTextView, fontProperty);

                _loadingTextView.gameObject.transform.SetParent(_loadingOverlay.transform, false);
            }
        }

        private static void setSizeAndPosition()
        {
            Vector2 mainViewSizeDelta = mainViewObject != null ? mainViewObject.GetComponent<RectTransform>().sizeDelta : _loadingOverlay.GetComponent<RectTransform>().sizeDelta;

            _loadingOverlay.GetComponent<RectTransform>().sizeDelta = mainViewSizeDelta;
            _loadingOverlay.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);

            // As the last sibling the overlay is drawn after, and so above, the other children of
            // the main view.
            _loadingOverlay.transform.SetAsLastSibling();
        }

        private static void createCoverView()
        {
            _coverView = DisplayElementUtils.createView<CoverView>("CoverView");
            _coverView.setupCoverView("CoverView", _defaultAlphaValue);
            _coverView.gameObject.transform.SetParent(_loadingOverlay.transform, false);
            _coverView.element.SetInteractability(false);
        }

        public static void hide()
        {
            if (_loadingOverlay == null)
            {
                return;
            }
            hideLoadingOverlay();
        }

        private static void hideLoadingOverlay()
        {            
            _loadingOverlay.SetActive(false);
        }

        public static bool isVisible()
        {
            if (_loadingOverlay != null)
            {
                // activeInHierarchy is also false when a parent is inactive, so an inactive main
                // view makes this report false.
                return _loadingOverlay.activeInHierarchy;
            }
            return false;
        }
    }
}
