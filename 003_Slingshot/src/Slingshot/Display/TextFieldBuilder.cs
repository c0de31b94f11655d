/*
 * Configures a display object that carries a Text component from a text field description. The
 * description's font is resolved through FontsManager into a font, shadow, outline, material,
 * vertical offset and default size. Pixel values are scaled by the global height aspect ratio,
 * then alignment is set and success is dispatched. wrapDisplayObjectInElement then hands the same
 * description to the object's TextElement.
 */
using System;
using Slingshot.Display;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using UnityEngine;
using UnityEngine.UI;
using Shadow = UnityEngine.UI.Shadow;

namespace Slingshot.Display
{
	public class TextFieldBuilder : DisplayObjectBuilderBase
	{

        protected static string DEFAULT_FONT = "Verdana";

        private ITextFieldDisplayElementDescription _textFieldDescription;
        private IDisplayDescriptionRepository _descriptionRepository;
	    private Text textComponent;

        public TextFieldBuilder(ITextFieldDisplayElementDescription description, string instanceName, IDisplayDescriptionRepository descriptionRepository)
                        : base(description, instanceName)
                    {
                _textFieldDescription = description;
                        _descriptionRepository = descriptionRepository;
		}

		override protected void buildDisplayObject ()
		{
			displayObject.name = _instanceName;
			textComponent = displayObject.GetComponent<Text>();
                    if (textComponent == null)
                    {
				// Without a Text component the build stops here, so dispatchSuccess is never
				// called for this object.
				return;
			}

            FontProperty fontProp = FontsManager.current.getIndirectionDictionary(_textFieldDescription.font);
			
            textComponent.rectTransform.pivot = new Vector2(0.0f , 1.0f);

			textComponent.font = fontProp.font;

			float heightAspectRatio = DisplayGlobalContext.heightAspectRatio;

			// Effect offsets scale with the height aspect ratio like the font size does; e.g.
			// shadowX 2 at a ratio of 1.5 gives a 3-unit offset.
			if(fontProp.shadowX != 0 || fontProp.shadowY != 0)
			{
                Shadow shadow = displayObject.AddComponent<Shadow>();
                shadow.effectDistance = new Vector2(fontProp.shadowX * heightAspectRatio, fontProp.shadowY * heightAspectRatio);
                shadow.effectColor = new Color(0,0,0,1);
			}

            if (fontProp.outlineX != 0 || fontProp.outlineY != 0)
            {
                Outline outline = displayObject.AddComponent<Outline>();
                outline.effectDistance = new Vector2((float)fontProp.outlineX * heightAspectRatio, (float)fontProp.outlineY * heightAspectRatio);
                outline.effectColor = new Color(0,0,0,1);
            }

            // Only fonts whose fontType is exactly "custom" get the font's own material; others
            // keep the Text component's current material.
            if (string.Equals(fontProp.fontType, "custom"))
			{
				textComponent.material = fontProp.font.material;
			}

			RectTransform textRectTransform = displayObject.GetComponent<RectTransform>();
            textRectTransform.sizeDelta     = new Vector2(_textFieldDescription.width, _textFieldDescription.height);

            // Adjust y placement
            float yPlacement    = textRectTransform.localPosition.y - fontProp.yOffset;
            // The font's yOffset is subtracted from the current local y, so a positive offset
            // moves the text down.
            textRectTransform.localPosition = new Vector3(textRectTransform.localPosition.x, yPlacement, textRectTransform.localPosition.z);

            CanvasGroup cg = displayObject.GetComponent<CanvasGroup>();
            // A CanvasGroup added here keeps the text from taking input or blocking raycasts; an
            // existing one keeps its settings.
            if (cg == null)
            {
                cg = displayObject.AddComponent<CanvasGroup>();
                cg.interactable = false;
                cg.blocksRaycasts = false;
            }

			float fontSize = _textFieldDescription.size;
			// A negative size in the description means the font's default size is used; e.g. size
			// 13 at ratio 1.2 gives 15.6, which rounds up to 16.
			if(fontSize < 0)
			{
				fontSize = fontProp.fontSize;
			}
			textComponent.fontSize = Mathf.CeilToInt(fontSize * heightAspectRatio);
			textComponent.color = _textFieldDescription.color;
            textComponent.fontStyle = FontStyle.Normal;
			setAlignment();
			dispatchSuccess();
		}

		private void setAlignment()
		{
			// Overflow in both directions lets text draw past its rect instead of wrapping or
			// being cut off.
			textComponent.horizontalOverflow = HorizontalWrapMode.Overflow;
			textComponent.verticalOverflow = VerticalWrapMode.Overflow;
            // Unknown (unset) and Center centre vertically, Left top-aligns, and any other value falls back
            // to upper right.
            if (_textFieldDescription.hAlignment == HAlignment.Unknown)
			{
                textComponent.alignment = TextAnchor.MiddleLeft;
			}
			else if(_textFieldDescription.hAlignment == HAlignment.Center)
			{
                textComponent.alignment = TextAnchor.MiddleCenter;
			}
			else if (_textFieldDescription.hAlignment == HAlignment.Left)
			{
                textComponent.alignment = TextAnchor.UpperLeft;
			}
			else
			{
                textComponent.alignment = TextAnchor.UpperRight;
			}
		}

		override protected IDisplayElement wrapDisplayObjectInElement ()
		{
            // This builder does not add a TextElement, so the object must already carry one.
            TextElement display = displayObject.GetComponent<TextElement>();
            display.setup(_textFieldDescription);
			return display;
		}

		override public Type displayElementType
		{
            get { return typeof (TextElement);}
		}
	}
}
