/*
 * Builds a UI Image for one image description from a MetaSprite held by the AssetManager. It picks
 * a shared blend material, sizes the rect from the sprite's texture rect scaled to the
 * description, and offsets the position by the frame rectangle. It uses a sliced sprite when
 * nine-slice data exists, and finally replaces width or height with a screen-share allocation. The
 * container builder fills the alpha, scale, blend mode and allocation fields before this runs, and
 * the build completes synchronously even when the sprite is missing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Lanmefen;
using Lanmefen.Logging;
using Slingshot;
using Slingshot.Assets;

namespace Slingshot.Display
{
#pragma warning disable 0169
    public class ImageBuilder : DisplayObjectBuilderBase
    {
        IImageDisplayElementDescription _imageDescription;
		AssetManager _assetManager;

		public ImageBuilder(IImageDisplayElementDescription description, string instanceName, AssetManager assetManager): base(description, instanceName) {

			_imageDescription = description;

            _assetManager = assetManager;
		}

		protected override void buildDisplayObject () {
			

            MetaSprite metaSprite = _assetManager.getMetaSprite(_imageDescription.textureReference.name, _description.library);

            // A missing sprite logs an error and completes the build with an empty image.
            if (metaSprite == null || metaSprite._sprite == null) {
                Logger.LogError(LogGroups.Display, "No Sprite/texture found. Cannot create image: " + _imageDescription.name + " in library: " + _description.library);
				dispatchSuccess ();
				return;
			}

            Sprite sprite = metaSprite._sprite;

			displayObject.name = _instanceName;

			Image image = displayObject.GetComponent<Image>();

            // An alpha of exactly 1 leaves the Image color untouched.
            if (_imageDescription.parentAlpha != 1)
            {
                Color currentColor = image.color;
                currentColor.a = _imageDescription.parentAlpha;
                image.color = currentColor;
            }

            TextureAsset.BLEND_MODES blendEnum = TextureAsset.BLEND_MODES.DEFAULT;

            // Strings other than these three keep DEFAULT; the enum value indexes the MetaSprite's
            // shared materials.
            switch (_imageDescription.blendMode)
            {
                case "add":
                    blendEnum = TextureAsset.BLEND_MODES.ADD;
                    break;
                case "screen":
                    blendEnum = TextureAsset.BLEND_MODES.SCREEN;
                    break;
                case "multiply":
                    blendEnum = TextureAsset.BLEND_MODES.MULTIPLY;
                    break;
            }

            image.material =  metaSprite._sharedBlendMaterials[(int)blendEnum];

			// Ratios used for plucking meatsprites
            float spriteSheetImageToFrameWidthRatio =  _imageDescription.width / metaSprite._frameRect.width;
            float spriteSheetImageToFrameHeightRatio =  _imageDescription.height / metaSprite._frameRect.height;
			
			// E.g. a description width of 200 over a frame width of 100 gives ratio 2, so a
			// textureRect 90 wide becomes a sizeDelta x of 180.
			image.rectTransform.sizeDelta = new Vector2 (sprite.textureRect.width * spriteSheetImageToFrameWidthRatio, sprite.textureRect.height * spriteSheetImageToFrameHeightRatio);

            float xLocationOfFrame = 0;
            float yLocationOfFrame = 0;
            // The frame offset applies only on axes whose pivot is not 0.5; y is negated for
            // Unity's up-positive axis.
            if (image.rectTransform.pivot.x != 0.5f)
                xLocationOfFrame = metaSprite._frameRect.x ;
            
            if (image.rectTransform.pivot.y != 0.5f)
            yLocationOfFrame = -metaSprite._frameRect.y;


            // These are the signs of parentScaleX and parentScaleY, +1 or -1, so a mirrored image
            // mirrors its frame offset too; e.g. frameRect.x 10, ratio 2 and a scale of -0.5 give
            // scaledFrameX -20.
            float freakingScale = (_imageDescription as DisplayElementDescription).parentScaleX / Mathf.Abs((_imageDescription as DisplayElementDescription).parentScaleX);
            float freakingScaleY = (_imageDescription as DisplayElementDescription).parentScaleY / Mathf.Abs((_imageDescription as DisplayElementDescription).parentScaleY);

            

			_imageDescription.scaledFrameX = xLocationOfFrame * freakingScale * spriteSheetImageToFrameWidthRatio;
            _imageDescription.scaledFrameY = yLocationOfFrame * freakingScaleY * spriteSheetImageToFrameHeightRatio;
			
			// The offset is added to the position the container builder set before this build
			// began.
			image.rectTransform.localPosition += new Vector3(_imageDescription.scaledFrameX, _imageDescription.scaledFrameY, 0);

            if (_imageDescription.nineSliceData != null)
            {
                //Yep, everything we know about the image has to be wrong.
                //We can't assume that we know its size- there's a match with a denser asset.  =/
                image.type = Image.Type.Sliced;
                // A new sprite is made from the same texture region with the nine-slice border, so
                // the Image can slice it.
                image.sprite = Sprite.Create(sprite.texture, sprite.textureRect, sprite.pivot, sprite.pixelsPerUnit, 0, SpriteMeshType.FullRect, _imageDescription.nineSliceData.border);
            }
            else
            {
                image.sprite = sprite;
            }


			// A width allocation replaces the width with a screen share or, when cascaded, with
			// widthAllocationScale times the current width times parentScaleX; e.g. 2 x 180 x 1
			// gives 360.
			if (_imageDescription.parentWidthAllocation > 0)
			{
					
				float allocatedWidth = ScreenManager.width * _imageDescription.parentWidthAllocation;
				
				if(_imageDescription.cascadedSizeAllocation)
				{
					allocatedWidth = _imageDescription.widthAllocationScale * image.rectTransform.sizeDelta.x * (_imageDescription as DisplayElementDescription).parentScaleX;
				}


                // Store position as % of size
                float percentWidthPosition = image.rectTransform.sizeDelta.x > 0 ? (((RectTransform)image.rectTransform).localPosition.x / (image.rectTransform.sizeDelta.x * (_imageDescription as DisplayElementDescription).parentScaleX)) : 0;
	
				// After the width changes, x is reapplied as the same fraction of the new width.
				image.rectTransform.sizeDelta = new Vector2 (allocatedWidth, image.rectTransform.sizeDelta.y);
				
				// Apply change to position based on width
				((RectTransform)image.rectTransform).localPosition = (Vector2)new Vector2(percentWidthPosition * image.rectTransform.sizeDelta.x, ((RectTransform)image.rectTransform).localPosition.y);
			}
			
			
			// Height follows the same rules, using the height fields.
			if (_imageDescription.parentHeightAllocation > 0)
			{
					
				float allocatedHeight = ScreenManager.height * _imageDescription.parentHeightAllocation;
				
				if(_imageDescription.cascadedSizeAllocation)
				{
					allocatedHeight = _imageDescription.heightAllocationScale * image.rectTransform.sizeDelta.y * (_imageDescription as DisplayElementDescription).parentScaleY;
				}

                // Store position as % of size
                float percentHeightPosition =   image.rectTransform.sizeDelta.y > 0 ? (((RectTransform)image.rectTransform).localPosition.y / (image.rectTransform.sizeDelta.y * (_imageDescription as DisplayElementDescription).parentScaleY)) : 0;			
				
				image.rectTransform.sizeDelta = new Vector2 (image.rectTransform.sizeDelta.x, allocatedHeight);
				
				// Apply change to position based on height
				((RectTransform)image.rectTransform).localPosition = (Vector2)new Vector2(((RectTransform)image.rectTransform).localPosition.x, percentHeightPosition * image.rectTransform.sizeDelta.y);
			}
			
			dispatchSuccess ();

		}

        /// <summary>
        /// Hands the description to the ImageElement already on the GameObject.
        /// </summary>
        protected override IDisplayElement wrapDisplayObjectInElement()
        {
			ImageElement displayElement = displayObject.GetComponent<ImageElement>();
			displayElement.setup(_imageDescription);
			return displayElement;
        }

		public override Type displayElementType {
			get {
				return typeof(ImageElement);
			}
		}
	}
}
