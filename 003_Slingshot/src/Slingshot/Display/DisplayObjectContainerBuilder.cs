/*
 * Builds a container display object and then each child it lists, one at a time.
 * buildDisplayObject sizes the container and starts the chain. buildNextChild resolves a child's
 * library and description, pushes the container's allocation, anchor, scale, alpha and blend
 * settings into that description, picks a builder, places the new GameObject and starts that
 * build. onChildBuilt corrects the child's scale, size and position and attaches its element.
 * processNext advances the index, maybe deferring through Loom, and after the last child turns the
 * container into a mask when a masked child exists, then reports success.
 */
using UnityEngine;
using System;
using Slingshot.Assets;
using UnityEngine.UI;
using Lanmefen.Logging;

namespace Slingshot.Display {
    public class DisplayObjectContainerBuilder : DisplayObjectBuilderBase {

        DisplayObjectBuilderFactory _displayObjectBuilderFactory;
        IDisplayDescriptionRepository _descriptionRepository;

        /// <summary>
        /// Index into _containerDescription.children of the child being built; starts at 0 and only
        /// processNext advances it.
        /// </summary>
        int _currentChildIndex;

        GameObject childDisplayObject;

        /// <summary>
        /// Cached library of the container, fetched again only when its name differs from the
        /// container's library name.
        /// </summary>
        IDisplayLibraryDescription _library;

        /// <summary>
        /// These hold the one child in progress: buildNextChild sets them and onChildBuilt reads
        /// them, so they must not change before that child's callback has run.
        /// </summary>
        IDisplayElementContainerChildDescription _childRefDescription;
        IDisplayLibraryDescription _childLibrary;
        IDisplayElementDescription _childDescription;

        RectTransform _childRectTransform;


        public DisplayObjectContainerBuilder(IDisplayElementContainerDescription description, string instanceName, DisplayObjectBuilderFactory displayObjectBuilderFactory, IDisplayDescriptionRepository displayDescriptionRepository) : base(description, instanceName) {

            this._displayObjectBuilderFactory = displayObjectBuilderFactory;
            this._descriptionRepository = displayDescriptionRepository;
        }

        /// <summary>
        /// Typed view of the base class's description as a container description.
        /// </summary>
        IDisplayElementContainerDescription _containerDescription {  
            get {
                return _description as IDisplayElementContainerDescription;
            }
        }

        protected override void buildDisplayObject() {


            displayObject.name = _instanceName;

            RectTransform rectTransform = displayObject.GetComponent<RectTransform>();
			
			if (rectTransform != null) 
			{
					
					
			    // The description size is used unless a parent allocation fraction is set, which
			    // replaces it with that share of the screen; e.g. parentWidthAllocation 0.5 with a
			    // screen width of 1024 gives a width of 512.
			    float width = _containerDescription.width;
			    float height = _containerDescription.height;
				
				if (description.parentWidthAllocation > 0.0f)
				{
					width = ScreenManager.width * _containerDescription.parentWidthAllocation;
				}
				
				if (description.parentHeightAllocation > 0.0f)
				{
					height = ScreenManager.height * _containerDescription.parentHeightAllocation;
				}
					
				rectTransform.sizeDelta = new Vector2 ( width, height ) ;
					
			}
			
			
            //It's possible that we are wasting time
            //on parsing and building a container with no children
			if (_containerDescription.children != null && _containerDescription.children.Length > 0) {
				// Starts the child chain; success is dispatched later by processNext after the
				// last child, not here.
				buildNextChild ();
			} 
			else {
				// With no children, the build finishes at once.
				dispatchSuccess();
			}
		}

		private void buildNextChild(){

			

			// The reference entry holds placement data such as name, position, anchor, scale and
			// alpha, while the element description itself is looked up in a library.
			_childRefDescription = _containerDescription.children [_currentChildIndex];
			
			// reuse library unless it is different - this will be the default common case
			
			if(_library == null || !_library.name.Equals(_containerDescription.library))
			{
				_library = _descriptionRepository.getLibraryForLibraryItem(_containerDescription);
			}
			
			// reuse child library unless it is different - this will be the default common case

			if(_childRefDescription.library == null)
			{
				// A reference with no library of its own lives in the container's library.
				_childLibrary = _library;
			}
			else if (_childLibrary == null || !_childLibrary.name.Equals(_childRefDescription.library)){
				_childLibrary = _descriptionRepository.getLibrary(_childRefDescription.library);
			}
			
			if (_childLibrary != null){			
				_childDescription = _childLibrary.getDescriptionByReference(_childRefDescription.reference) as IDisplayElementDescription;
				if (_childDescription != null){
					
					
				// Names containing a dash are replaced by the reference; e.g. a child named "a-b"
				// with reference "Star" becomes instance "Star".
				string instanceName = _childRefDescription.name.Contains("-") ? _childRefDescription.reference : _childRefDescription.name;



				// Cascade our bounding rect
				if(description.isParentBacker)
				{
					// When this container is a parent backer, its allocations and backer flag pass
					// to the child unchanged.
					_childDescription.parentWidthAllocation  = _containerDescription.parentWidthAllocation;
					_childDescription.parentHeightAllocation = _containerDescription.parentHeightAllocation;
					_childDescription.isParentBacker = _containerDescription.isParentBacker;
				}
				
				// Cascade the size allocation into image descriptions
				ImageDisplayElementDescription imageDesc = _childDescription as ImageDisplayElementDescription;

				// Image children get the container's allocation plus the ratio of screen size to
				// container size, which ImageBuilder uses while cascadedSizeAllocation is set;
				// e.g. a screen width of 1024 over a container width of 512 gives
				// widthAllocationScale 2.
				if (imageDesc != null)
				{
                    imageDesc.parentWidthAllocation = _containerDescription.parentWidthAllocation;
                    imageDesc.parentHeightAllocation = _containerDescription.parentHeightAllocation;
					imageDesc.cascadedSizeAllocation = true;
					imageDesc.widthAllocationScale  = ScreenManager.width / _containerDescription.width;
					imageDesc.heightAllocationScale = ScreenManager.height / _containerDescription.height;
				}


				IInstanceParamsGroup paramsGroup = _childRefDescription.getParamsGroupForMutex(ViewComponentMutexes.SIZE_ALLOCATION);

					

					if (paramsGroup != null)
					{
						// A percentage group on the reference overrides any cascaded allocation
						// with its own fractions, each missing key defaulting to 0, and turns off
						// cascaded mode for images so that ImageBuilder uses plain screen
						// fractions.
						if(paramsGroup.paramsType == "PercentageSizeAllocation" || paramsGroup.paramsType == "PercentageWidthAllocation" || paramsGroup.paramsType == "PercentageHeightAllocation")
						{
							float widthAllocation  = paramsGroup.getFloatParam(SizeAllocationComponentKeys.WIDTH_ALLOCATION, 0);
							float heightAllocation = paramsGroup.getFloatParam(SizeAllocationComponentKeys.HEIGHT_ALLOCATION, 0);
						
							_childDescription.parentWidthAllocation  = widthAllocation;
							_childDescription.parentHeightAllocation = heightAllocation;
							
							// We need to check if this is a ParentBacker clip if so, add it for propagation
							paramsGroup = _childRefDescription.getParamsGroupForMutex(ViewComponentMutexes.CLASS);
							
							// Only inside a percentage allocation does a PanelBackingComponent
							// class mark the child as a parent backer, so that its own children
							// later inherit its allocation.
							if (paramsGroup != null)
							{
								if(paramsGroup.paramsType == "PanelBackingComponent")
								{
									_childDescription.isParentBacker = true;
								}
							}
							
							if(imageDesc != null)
							{
								imageDesc.cascadedSizeAllocation = false;
							}
						}
					}

					// Anchor and scale from the reference are copied onto the description, where
					// child builders such as ImageBuilder read them.
					_childDescription.parentAnchorX = _childRefDescription.anchorX;
					_childDescription.parentAnchorY = _childRefDescription.anchorY;

					(_childDescription as DisplayElementDescription).parentScaleX = _childRefDescription.scaleX;
					(_childDescription as DisplayElementDescription).parentScaleY = _childRefDescription.scaleY;



				// Propagate alpha by using child's or inherit
					if (_childRefDescription.alpha != 1)
					{
						// E.g. a container parentAlpha of 0.5 passes to every child whose
						// reference alpha is exactly 1.
						_childDescription.parentAlpha =  _childRefDescription.alpha;
					}
					else
					{
						_childDescription.parentAlpha = _containerDescription.parentAlpha;
					}

				paramsGroup = _childRefDescription.getParamsGroupForMutex (ViewComponentMutexes.CLASS);

				DisplayObjectBuilderBase builder = null;


				// A ClipRectComponent class gets a MaskedDisplayObjectBuilder, which builds
				// nothing itself; processNext later finds its element and makes the container the
				// mask.
				if (paramsGroup != null && paramsGroup.paramsType.Equals("ClipRectComponent")) {
					builder = new MaskedDisplayObjectBuilder (_childDescription, _displayObjectBuilderFactory, instanceName);
				}
				else {
					builder = (DisplayObjectBuilderBase)_displayObjectBuilderFactory.createBuilderForDescription(_childDescription, instanceName);
				}

				// Blend modes cascade only when the reference or the container has one, and the
				// container's mode is used only when the reference's is empty. Image descriptions
				// take it as blendMode, which ImageBuilder maps to a material; other descriptions
				// store it as parentTextureBlendMode to pass further down.
				if (!string.IsNullOrEmpty(_childRefDescription.textureBlendMode) || !string.IsNullOrEmpty(_containerDescription.parentTextureBlendMode))
				{
					if (_childDescription as ImageDisplayElementDescription != null)
					{
						if (!string.IsNullOrEmpty(description.parentTextureBlendMode) && string.IsNullOrEmpty(_childRefDescription.textureBlendMode))
						{
							imageDesc.blendMode = _containerDescription.parentTextureBlendMode;
						}
						else
						{
							imageDesc.blendMode = _childRefDescription.textureBlendMode;
						}
					}
					else if (!string.IsNullOrEmpty(description.parentTextureBlendMode) && string.IsNullOrEmpty(_childRefDescription.textureBlendMode))
					{
						_childDescription.parentTextureBlendMode = _containerDescription.parentTextureBlendMode;
					}
					else
					{
						_childDescription.parentTextureBlendMode = _childRefDescription.textureBlendMode;
					}
				}
				
				// The GameObject is created and parented before build runs, so the size, rotation,
				// pivot and position below are set before the child builder works on it.
				childDisplayObject = builder.createGameObject ();
					
				childDisplayObject.transform.SetParent (displayObject.transform);

					
				_childRectTransform = childDisplayObject.GetComponent<RectTransform>();
					
					
					_childRectTransform.sizeDelta = new Vector2 (_childDescription.width, _childDescription.height);
					
					_childRectTransform.localRotation = Quaternion.Euler(0, 0, _childRefDescription.rotation);
					
					Type childDescriptionType = _childDescription.GetType();

					// Exact type checks, so subclasses get no pivot change here. For images the
					// pivot is the registration point as a fraction of size; e.g. left -20 on
					// width 100 gives x 0.2, and top -30 on height 120 gives y 1 - 0.25 = 0.75.
					if (childDescriptionType == typeof(ImageDisplayElementDescription))
					{					
						
						float xPercent = 0;
						float yPercent = 1;

						if (_childDescription.width > 0)
							xPercent = Mathf.Abs(_childDescription.left)/_childDescription.width;
						if (_childDescription.height > 0)
							yPercent = 1 - Mathf.Abs(_childDescription.top)/_childDescription.height;
						
						_childRectTransform.pivot = new Vector2(xPercent, yPercent);
					} 
					else if (childDescriptionType == typeof(DisplayElementChildDescription)  || childDescriptionType == typeof(DisplayElementDescription))
					{
						_childRectTransform.pivot = new Vector2(_childRefDescription.anchorX, _childRefDescription.anchorY);
					}

					// Description y grows downward, so it is negated for Unity's up-positive local
					// axis.
					_childRectTransform.localPosition = (Vector2)new Vector3(_childRefDescription.x, -_childRefDescription.y, 0);
					
					
					// The callback is attached before build because the builders here can dispatch
					// success inside build, so onChildBuilt and even the next child may run before
					// build returns.
					builder.onCompleted = onChildBuilt;
					
					builder.build (childDisplayObject);
					
				}
				else {
					// A reference whose description cannot be resolved is skipped without building
					// anything.
					processNext();
				}
				
			}
			else {
				// The same skip applies when no library is found.
				processNext();
			}
		}

		/// <summary>
		/// Finishes the child held in the _child fields once its builder reports success, then
		/// moves on through processNext.
		/// </summary>
		private void onChildBuilt(IDisplayObjectBuilder childBuilder){
			
			if (_childLibrary != null){
				if (_childDescription != null){

					IInstanceParamsGroup paramsGroup = _childRefDescription.getParamsGroupForMutex(ViewComponentMutexes.SIZE_ALLOCATION);
					
					Type childDescriptionType = _childDescription.GetType();


					// The description size is kept here because the writes below and the child
					// builder both change the transform.
					float baseChildDescriptionWidth = _childDescription.width;
					float baseChildDescriptionHeight = _childDescription.height;

					_childRectTransform.localScale = (Vector2)new Vector2(_childRefDescription.scaleX, _childRefDescription.scaleY);

					// Children without any allocation that are not images or flipbooks get back
					// their description size.
					if ( childDescriptionType != typeof(ImageDisplayElementDescription) && childDescriptionType != typeof(FlipbookElementDescription) && childDescriptionType != typeof(FlipbookFrameDescription) &&
		                _childDescription.parentWidthAllocation == 0 && _childDescription.parentHeightAllocation == 0)
					{
						_childRectTransform.sizeDelta = new Vector2(baseChildDescriptionWidth, baseChildDescriptionHeight);
					}

					// An allocated axis is sized by the allocation rather than by scale, so its
					// scale goes back to 1 while the other axis keeps the reference scale.
					if (_childDescription.parentWidthAllocation > 0)
					{

						_childRectTransform.localScale = (Vector2)new Vector2(1, _childRefDescription.scaleY);
                        
					}
					
					if (_childDescription.parentHeightAllocation > 0)
					{

						_childRectTransform.localScale = (Vector2)new Vector2(_childRectTransform.localScale.x, 1);
					}

					if (_childDescription as ImageDisplayElementDescription != null && _childDescription.parentWidthAllocation == 0 && _childDescription.parentHeightAllocation == 0)
					{

							ImageDisplayElementDescription imageDescription = _childDescription as ImageDisplayElementDescription;
							
							// Nine-sliced images carry the scale in sizeDelta instead of
							// localScale; e.g. a 100 x 40 image at scale 2 x 1 becomes 200 x 40 at
							// scale 1.
							if (imageDescription.nineSliceData != null)
							{
							
							_childRectTransform.localScale = (Vector2)Vector2.one;
							_childRectTransform.sizeDelta = new Vector2(baseChildDescriptionWidth * _childRefDescription.scaleX, baseChildDescriptionHeight * _childRefDescription.scaleY);
							


							}
						}

					// For plain child descriptions, position is kept as a fraction of scaled size
					// and reapplied after the size becomes a screen share; e.g. x 100 over width
					// 200 at scale 1 gives 0.5, and a 0.25 allocation on a 1024 screen makes width
					// 256 and x 128.
					if (_childDescription is DisplayElementChildDescription)
					{
						if (_childDescription.parentWidthAllocation > 0)
						{

							float widthAllocation  = paramsGroup.getFloatParam(SizeAllocationComponentKeys.WIDTH_ALLOCATION, 0);

							// Store position as % of size
							float percentWidthPosition = _childRectTransform.sizeDelta.x > 0 ? (_childRectTransform.localPosition.x / (_childRectTransform.sizeDelta.x * _childRectTransform.localScale.x)) : 0;

							// Reset scale
						   _childRectTransform.localScale = (Vector2)new Vector2(1, _childRectTransform.localScale.y);
							
							// Reset width
						  _childRectTransform.sizeDelta = new Vector2 (ScreenManager.width * widthAllocation, _childRectTransform.sizeDelta.y);
							
							// Apply change to position based on width
						   _childRectTransform.localPosition = (Vector2)new Vector2(percentWidthPosition * _childRectTransform.sizeDelta.x, _childRectTransform.localPosition.y);
						}
						
						if (_childDescription.parentHeightAllocation > 0)
						{																

							float heightAllocation = paramsGroup.getFloatParam(SizeAllocationComponentKeys.HEIGHT_ALLOCATION, 0);

							// Store position as % of size
							float percentHeightPosition =   _childRectTransform.sizeDelta.y > 0 ? (_childRectTransform.localPosition.y / (_childRectTransform.sizeDelta.y * _childRectTransform.localScale.y)) : 0;			

							// Reset scale
						   _childRectTransform.localScale = (Vector2)new Vector2(_childRectTransform.localScale.x, 1);

							// Reset height
						   _childRectTransform.sizeDelta = new Vector2(_childRectTransform.sizeDelta.x, ScreenManager.height * heightAllocation);
							
							// Apply change to position based on height
							_childRectTransform.localPosition = (Vector2)new Vector2(_childRectTransform.localPosition.x, percentHeightPosition * _childRectTransform.sizeDelta.y);
						}
					}
					
					// Reference alpha goes onto the CanvasRenderer only when the child has one.
					if (childDisplayObject.GetComponent<CanvasRenderer>() != null)
					{
						childDisplayObject.GetComponent<CanvasRenderer>().SetAlpha(_childRefDescription.alpha);
					}

					if (displayElement != null){
						displayElement.addChildElement(childBuilder.displayElement);
					}

					// An instance description already set by the child's builder is kept;
					// otherwise the reference becomes it.
					if (childBuilder.displayElement.instanceDescription == null)
					{
						childBuilder.displayElement.setInstanceDescription(_childRefDescription);
					}

					childBuilder.displayElement.visible = _childRefDescription.visible;

				}
			}
			
			processNext ();
		}

		/// <summary>
		/// Advances to the next child or, after the last one, finishes the container and dispatches
		/// success.
		/// </summary>
		private void processNext(){
			

			// Process next child or dispatch completion
			_currentChildIndex++;
			
			if (_currentChildIndex < _containerDescription.children.Length){


				// When the game asks to defer, the next child is queued through Loom instead of
				// being built inside the current call stack.
				if(Game.Game.shouldDeferBuildToNextFrame())
				{

					Lanmefen.Util.Loom.QueueOnMainThread(delegate{
						buildNextChild();
						
					},true);
				}
				else
				{
					buildNextChild();
				}
			}
			else{

				if (displayElement != null)
				{
					// If any child element is an IMaskedDisplayElement, the container gets a
					// CanvasRenderer and is flagged as a mask, and the first such child is removed
					// from it.
					IMaskedDisplayElement[] childMaskElements = displayElement.getChildrenElementsByClass<IMaskedDisplayElement>(false);
					
					if (childMaskElements.Length > 0)
					{
						(displayElement as DisplayElement).addComponent<CanvasRenderer>();

						(displayElement as DisplayElement).isMask = true;
						displayElement.removeChild(childMaskElements[0]);
					}
				}
			

				dispatchSuccess();
			}
		}

		protected override IDisplayElement wrapDisplayObjectInElement()
		{			
			// Uses the DisplayElement already on the GameObject and gives it the container
			// description.
			DisplayElement displayElement = displayObject.GetComponent<DisplayElement>();
			
			displayElement.setDescription(_containerDescription);
			
			
			return displayElement;
		}
	}
}
