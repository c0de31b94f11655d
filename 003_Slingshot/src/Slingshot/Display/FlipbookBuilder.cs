/*
 * Builds a flipbook animation from its description. buildDisplayObject centers the anchors and
 * sets the pivot and an aspect-scaled size. Then, for each sequence, it resolves every frame
 * reference to an image description and its MetaSprite, rescales that sprite's size, frame offset
 * and pivot to the image description, wraps the sprites in a MovieClip with per-frame durations
 * and registers it on the FlipBook under the sequence label. The build finishes synchronously, and
 * wrapDisplayObjectInElement sets up the AnimatedDisplayElement with the same description.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Lanmefen;
using Lanmefen.Logging;
using Slingshot;
using Slingshot.Assets;
using UnityEngine.UI;

namespace Slingshot.Display 
{
    public class FlipbookBuilder : DisplayObjectBuilderBase
    {
        IFlipbookDisplayElementDescription _flipBookDescription;
        AssetManager _assetManager;
        IDisplayDescriptionRepository _descriptionRepository;

        public FlipbookBuilder(IFlipbookDisplayElementDescription description, string instanceName, IDisplayDescriptionRepository descriptionRepository, AssetManager assetManager) : base(description, instanceName)
        {
            _flipBookDescription = description;
            _descriptionRepository = descriptionRepository;
            _assetManager = assetManager;
        }
        protected override void buildDisplayObject()
        {

            IFlipBookSequenceDescription[] sequences = _flipBookDescription.sequences;
            int numSequences = _flipBookDescription.sequences.Length;
            displayObject.name = _instanceName;
            
            
            RectTransform displayObjectRectTransform = displayObject.GetComponent<RectTransform>();
            RectTransform localDisplayObjectRectTransform = displayObjectRectTransform;
			
            // Both variables point at the same RectTransform; both anchors move to the parent's
            // center.
            localDisplayObjectRectTransform.anchorMax = displayObjectRectTransform.anchorMin = new Vector2(0.5f, 0.5f);
			
            FlipBook flipbook = displayObject.GetComponent<FlipBook>();
            // The FlipBook is initialized before any material or clip is added to it.
            flipbook.initialize();
			
            float xPercent = 0;
            float yPercent = 1;
            // The pivot is the registration point as a fraction of size, e.g. left -25 on width
            // 100 gives x 0.25; with zero width or height it stays at top-left (0, 1).
            if (_flipBookDescription.width > 0)
                xPercent = Mathf.Abs(_flipBookDescription.left)/_flipBookDescription.width;
            if (_flipBookDescription.height > 0)
                yPercent = 1 - Mathf.Abs(_flipBookDescription.top)/_flipBookDescription.height;
			
            displayObjectRectTransform.pivot = new Vector2(xPercent, yPercent);
			
            // E.g. width 200 at a widthAspectRatio of 1.5 gives a sizeDelta x of 300.
            displayObjectRectTransform.sizeDelta = new Vector2( _flipBookDescription.width * DisplayGlobalContext.widthAspectRatio, _flipBookDescription.height * DisplayGlobalContext.heightAspectRatio);
			
            bool initialMaterialSet = false;
            for (int seqIdx = 0; seqIdx < numSequences; seqIdx++)
            {
                IFlipBookSequenceDescription sequence = sequences[seqIdx];
                IFlipBookFrameDescription[] childrenDescriptions = sequence.frameReferences;
                int numChildren = childrenDescriptions.Length;
				
                // An empty sequence is logged but still gets an empty clip.
                if (numChildren == 0)
                    Logger.LogError(LogGroups.Display, "There are no frames in this FlipBook!");
				
                List<MetaSprite> textures = new List<MetaSprite>();
                MetaSprite metasprite = null;
				
                for (int i = 0; i < numChildren; i++)
                {
                    IDisplayElementContainerChildDescription childDescription = childrenDescriptions[i];
					
                    // Each frame reference is looked up in its library, with the flipbook passed
                    // as context.
                    IDisplayLibraryDescription library = _descriptionRepository.getLibraryForReference(childDescription, _flipBookDescription);
					
                    if (library == null)
                        Logger.LogError(LogGroups.Display, "Failed to get library for Texture: " + childDescription.name + " in FlipBook: " + _flipBookDescription.name);
					
                    IImageDisplayElementDescription imgDescription = library.getDescriptionByReference(childDescription.reference) as IImageDisplayElementDescription;
					
                    if (imgDescription == null)
                        Logger.LogError(LogGroups.Display, "Failed to get Image: " + childDescription.reference + " for FlipBook: " + _flipBookDescription.name);
					
                    metasprite = _assetManager.getMetaSprite(imgDescription.textureReference.name, imgDescription.library);
					
                    // A frame with no MetaSprite is left out of textures.
                    if (metasprite == null) continue;
					
                    // The ratios map sprite-sheet pixels to description size; e.g. image width 50
                    // over frame width 100 gives 0.5, so a textureRect 80 wide becomes 40 and
                    // frameRect.x 10 becomes 5. These results are written onto the MetaSprite
                    // returned by the asset manager.
                    float widthRatio =  imgDescription.width / metasprite._frameRect.width;
                    float heightRatio =  imgDescription.height / metasprite._frameRect.height;
					
                    float spriteSheetImageWidth =  metasprite._sprite.textureRect.width * widthRatio;
                    float spriteSheetImageHeight =  metasprite._sprite.textureRect.height * heightRatio;
					
                    metasprite._size = new Vector2(spriteSheetImageWidth, spriteSheetImageHeight );
					
                    metasprite._frameX = metasprite._frameRect.x * widthRatio;
                    metasprite._frameY = metasprite._frameRect.y * heightRatio;


                    // The frame pivot follows the same rule as the flipbook pivot, using the image
                    // description's left, top and size.
                    float xPercent1 = 0;
                    float yPercent1 = 1;
                    if (metasprite._frameRect.width > 0)
                        xPercent1 = Mathf.Abs(imgDescription.left)/imgDescription.width;
                    if (metasprite._frameRect.height > 0)
                        yPercent1 = 1 - Mathf.Abs(imgDescription.top)/imgDescription.height;;
                    
                    metasprite._pivot = new Vector2(xPercent1, yPercent1);
					
                    if (metasprite == null)
                        Logger.LogError(LogGroups.Display, "Failed to get Texture: " + childDescription.name + " for FlipBook: " + _flipBookDescription.name);
					
                    textures.Add(metasprite);
                }
				
                // The material comes from the last sprite of the first sequence that has sprites
                // and is set only once, so every sequence shares it.
                if (!initialMaterialSet && textures.Count > 0)
                {
                    flipbook.setMaterialFromMetasprite(textures[textures.Count - 1]);
                    initialMaterialSet = true;
                }
				
                // The FlipBook's image is passed as an Image into every clip.
                Image noData = flipbook.image as Image;
				
                // Create Clip
                MovieClip clip = new MovieClip(new MovieClipData(noData, textures, _flipBookDescription, sequence.frameReferences));
				
                // Durations above 1 are divided by fps, e.g. 3 at 24 fps gives 0.125; other frames
                // keep the clip's default.
                for (int i = 0; i < numChildren; i++)
                {
                    if (childrenDescriptions[i].duration > 1f)
                        clip.setFrameDuration(i, (childrenDescriptions[i].duration / _flipBookDescription.fps ));
                }
                
                flipbook.addLabelWithMovieClip(sequence.label, clip);
            }



            // Completes synchronously, so a container builder can go on to its next child within
            // the same call.
            dispatchSuccess();
        }

        protected override IDisplayElement wrapDisplayObjectInElement()
        {
            AnimatedDisplayElement displayElement = displayObject.GetComponent<AnimatedDisplayElement>();
            displayElement.setup(_flipBookDescription);
			return displayElement;
        }

		public override Type displayElementType {
			get {
				return typeof(AnimatedDisplayElement);
			}
		}
    }
}
