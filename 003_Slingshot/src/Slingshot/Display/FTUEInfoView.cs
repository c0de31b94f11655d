/*
 * Builds a tutorial info panel from an optional header, body text, image and arrow, arranged by
 * the chosen FTUEInfoLayout. Each set method creates a child view and finishes configuring it only
 * when that child is initialized or its asset has loaded, so the pieces can arrive in any order.
 * Each time the header, text or image completes, setDimensions sizes the panel again and moves all
 * present pieces to one shared anchor point. Each piece's pivot decides which side of that point
 * it extends to. setup must store the layout before the set methods are called, because every
 * layout decision reads it. The arrow is placed just outside the panel edge, rotated by its
 * direction.
 */
using UnityEngine;
using UnityEngine.UI;
using Slingshot.Assets;
using Torlador.Assets;

namespace Slingshot.Display
{
	public class FTUEInfoView : View
	{
		const float DEFAULT_TEXT_WIDTH      = 150f;
		const float DEFAULT_TEXT_HEIGHT     = 50f;
		const float DEFAULT_HEADER_WIDTH    = 150f;
		const float DEFAULT_HEADER_HEIGHT   = 20f;
		const int DEFAULT_FONT_SIZE         = 15;
		DisplayElement _image;
		DisplayElement _arrow;
		CustomTextView _header;
		CustomTextView _text;
		View _imageAnchor;
		AnchorView _arrowAnchor;
		/// <summary>
		/// These are instance fields, not constants. The setArrow overload that takes a pack and
		/// asset overwrites them, and later setArrow calls on this panel keep using the new values.
		/// </summary>
		string ARROW_PACK = "lobby_V2";
		string ARROW_ASSET = "_Bitmaps_IconArrow_FTUE";
		Game.FTUEInfoLayout _layout;
		Game.FTUEArrowDirection _arrowDirection;
		Game.FTUEAlignment _arrowAlignment;
		/// <summary>
		/// A negative value means the arrow anchor keeps the pivot that positionOutsideParent gave
		/// it. Zero or more replaces that axis, as applied in onArrowLoaded.
		/// </summary>
		float _anchorPivotX;
		float _anchorPivotY;
		bool _flipH;
		bool _flipV;
		public float xPadding                       = 0f;
		public float yPadding                       = 0f;

		[Inject]
		public IDisplayDescriptionRepository _displayDescriptionRepository { get; set; }

		[Inject]
		public IDisplayObjectBuilderFactory _displayObjectBuilderFactory { get; set; }

		public DisplayElement image
		{
			get { return _image; }
		}

		public View imageAnchor
		{
			get { return _imageAnchor; }
		}

		public void setup(Game.FTUEInfoLayout layout = Game.FTUEInfoLayout.TEXT_LEFT_IMAGE_RIGHT)
		{
			_layout = layout;
			base.setup("FTUEInfoView");
		}

		/// <summary>
		/// Width and height are scaled by the display aspect ratios before the header is built.
		/// setupHeader then sets the text, a fixed colour and the layout.
		/// </summary>
		public void setHeader(string header, float width = DEFAULT_HEADER_WIDTH, float height = DEFAULT_HEADER_HEIGHT, 
							int fontSize = DEFAULT_FONT_SIZE, bool isLocalized = true)
		{
			width *= DisplayGlobalContext.widthAspectRatio;
			height *= DisplayGlobalContext.heightAspectRatio;
			_header = DisplayElementUtils.createView<CustomTextView>("header", null, typeof(TextElement));
			addChildView(_header, -1, true);
			_header.setup(width, height, fontSize, "Header", "body", false);
			_header.callWhenInitialized(setupHeader, header, isLocalized);
		}

		/// <summary>
		/// The scaled width is passed again to setupText, which applies it with setWidth when it is
		/// positive.
		/// </summary>
		public void setText(string text, float width = DEFAULT_TEXT_WIDTH, float height = DEFAULT_TEXT_HEIGHT, 
							int fontSize = DEFAULT_FONT_SIZE, bool isLocalized = true)
		{
			width *= DisplayGlobalContext.widthAspectRatio;
			height *= DisplayGlobalContext.heightAspectRatio;
			_text = DisplayElementUtils.createView<CustomTextView>("text", null, typeof(TextElement));
			addChildView(_text, -1, true);
			_text.setup(width, height, fontSize, "Text", "body", false);
			_text.callWhenInitialized(setupText, text, isLocalized, width);
		}

		/// <summary>
		/// Loads the image from an asset pack, using the pack name both as the pack and as the
		/// reference's third argument. Layout happens in onImageLoaded once the anchor is
		/// initialized.
		/// </summary>
		public void setImage(string pack, string name)
		{
			IAssetReference asset = new AssetReference(pack, name, pack);
			_imageAnchor = (View)DisplayElementUtils.createView<ViewFromAssetReference>("emptyView");
			(_imageAnchor as ViewFromAssetReference).setup(asset, "FTUEInfo_Image", false);
			addChildView(_imageAnchor, -1, true);
			_imageAnchor.callWhenInitialized((arg) => {
				onImageLoaded();
			});
		}

		/// <summary>
		/// Uses a view the caller has already built instead of loading an asset. It goes through
		/// the same onImageLoaded layout.
		/// </summary>
		public void setImage(View view)
		{
			_imageAnchor = view;
			addChildView(_imageAnchor, -1, true);
			_imageAnchor.callWhenInitialized((arg) => {
				onImageLoaded();
			});
		}

		/// <summary>
		/// The anchor gets the injected repository and factory before it loads its asset. The
		/// direction, flips and pivots are stored so that onArrowLoaded can apply them after
		/// loading.
		/// </summary>
		public void setArrow(Game.FTUEArrowDirection direction, Game.FTUEAlignment alignment, bool flipH = false, bool flipV = false, 
							float pivotX = -1f, float pivotY = -1f)
		{
			_arrowAnchor = DisplayElementUtils.createView<AnchorView>("ArrowAnchor");
			addChildView(_arrowAnchor, -1, true);
			_arrowAnchor.setup("ArrowAnchor");
			_arrowAnchor.displayDescriptionRepository = _displayDescriptionRepository;
			_arrowAnchor.displayObjectBuilderFactory = _displayObjectBuilderFactory;
			_arrowDirection = direction;
			_arrowAlignment = alignment;
			_flipH = flipH;
			_flipV = flipV;
			_anchorPivotX = pivotX;
			_anchorPivotY = pivotY;
			_arrowAnchor.callWhenInitialized(setupArrow);
		}

		public void setArrow(Game.FTUEArrowDirection direction, Game.FTUEAlignment alignment, string arrowPack, string arrowAsset, bool flipH = false, 
							bool flipV = false, float pivotX = -1f, float pivotY = -1f)
		{
			ARROW_PACK = arrowPack;
			ARROW_ASSET = arrowAsset;
			setArrow(direction, alignment, flipH, flipV, pivotX, pivotY );
		}

		void setupHeader(params System.Object[] args)
		{
			string header = (string)args[0];
			bool isLocalized = (bool)args[1];
			_header.textLocalizationEnabled = isLocalized;
			_header.text = header;
			_header.element.GetComponent<Text>().color = new Color(1f, 0.6f, 0f);
			setDimensions();
		}

		void setupText(params System.Object[] args)
		{
			string text = (string)args[0];
			bool isLocalized = (bool)args[1];
			float width = (float)args[2];
			_text.textLocalizationEnabled = isLocalized;
			_text.text = text;
			if(width > 0)
			{
				_text.setWidth(width);
			}
			if(_text != null)
			{
				setDimensions();
			}
		}

		/// <summary>
		/// The reference is built from the arrow fields as they are when the anchor is initialized,
		/// not when setArrow was called.
		/// </summary>
		void setupArrow(params System.Object[] args)
		{
			IAssetReference asset = new AssetReference(ARROW_PACK, ARROW_ASSET, ARROW_PACK);
			_arrowAnchor.onAssetLoaded = onArrowLoaded;
			_arrowAnchor.setAssetByReference(asset);
		}

		void onImageLoaded()
		{
			_image = _imageAnchor.element;
			if(_image != null)
			{
				_imageAnchor.element.width = _image.width;
				_imageAnchor.element.height = _image.height;
				// The image's pivot is on the edge that faces the text, so text and image meet at
				// the shared anchor. When the image is alone in a vertical layout, it is centred
				// on the anchor instead.
				switch(_layout)
				{
					case Game.FTUEInfoLayout.TEXT_LEFT_IMAGE_RIGHT:
						_imageAnchor.element.pivot = new Vector2(0, 0.5f);
						break;
					case Game.FTUEInfoLayout.TEXT_RIGHT_IMAGE_LEFT:
						_imageAnchor.element.pivot = new Vector2(1f, 0.5f);
						break;
					case Game.FTUEInfoLayout.TEXT_DOWN_IMAGE_TOP:
						if(_header == null && _text == null)
						{
							_imageAnchor.element.pivot = new Vector2(0.5f, 0.5f);
						}
						else
						{
							_imageAnchor.element.pivot = new Vector2(0.5f, 0f);
						}
						break;
					case Game.FTUEInfoLayout.TEXT_UP_IMAGE_BOTTOM:
						if(_header == null && _text == null)
						{
							_imageAnchor.element.pivot = new Vector2(0.5f, 0.5f);
						}
						else
						{
							_imageAnchor.element.pivot = new Vector2(0.5f, 1f);
						}
						break;
				}
				_imageAnchor.element.x = 0;
				_imageAnchor.element.y = 0;
				setDimensions();
			}
		}

		void onArrowLoaded()
		{
			_arrow = _arrowAnchor.anchoredElement as DisplayElement;
			if(_arrow != null)
			{
				_arrowAnchor.element.width = _arrow.width;
				_arrowAnchor.element.height = _arrow.height;
				Transform arrowTf = _arrow.gameObject.transform;
				RectTransform arrowIRT = _arrow.GetComponent<RectTransform>();
				RectTransform anchorRT = _arrowAnchor.element.GetComponent<RectTransform>();
				// SOUTH leaves the sprite unrotated. Each other direction turns it about z in
				// steps of 45°, for example EAST by 90 and NORTH by 180.
				switch(_arrowDirection)
				{
					case Game.FTUEArrowDirection.NORTH:
						arrowTf.Rotate(0, 0, 180);
						break;
					case Game.FTUEArrowDirection.NORTH_EAST:
						arrowTf.Rotate(0, 0, 135);
						break;
					case Game.FTUEArrowDirection.EAST:
						arrowTf.Rotate(0, 0, 90);
						break;
					case Game.FTUEArrowDirection.SOUTH_EAST:
						arrowTf.Rotate(0, 0, 45);
						break;
					case Game.FTUEArrowDirection.SOUTH_WEST:
						arrowTf.Rotate(0, 0, 315);
						break;
					case Game.FTUEArrowDirection.WEST:
						arrowTf.Rotate(0, 0, 270);
						break;
					case Game.FTUEArrowDirection.NORTH_WEST:
						arrowTf.Rotate(0, 0, 225);
						break;
					case Game.FTUEArrowDirection.SOUTH:
						break;
				}
				float flipHVal = _flipH == true ? -1f : 1f;
				float flipVVal = _flipV == true ? -1f : 1f;
				// The scale is set to plain ±1 on each axis. A negative value mirrors the arrow,
				// and any earlier scale on this transform is replaced.
				arrowIRT.localScale = new Vector2(flipHVal, flipVVal);
				Game.FTUEUtils.positionOutsideParent(anchorRT, _arrowAlignment, 0);
				// The pivot override comes after positioning, so only axes with a non-negative
				// value are changed.
				anchorRT.pivot = new Vector2(_anchorPivotX >= 0 ? _anchorPivotX : anchorRT.pivot.x, _anchorPivotY >= 0 ? _anchorPivotY : anchorRT.pivot.y);
			}
		}

		/// <summary>
		/// Every present piece gets the same point anchor, given as a proportion of the panel. x
		/// and y are set to zero, so each pivot lands on that point and the pivot sets the
		/// direction the piece grows.
		/// </summary>
		void setDimensions()
		{
			float headerWidth = 0;
			float headerHeight = 0;
			float textWidth = 0;
			float textHeight = 0;
			float imageWidth = 0;
			float imageHeight = 0;
			float xProportion = 0.5f;
			float yProportion = 0.5f;
			if(_header != null)
			{
				switch(_layout)
				{
					case Game.FTUEInfoLayout.TEXT_LEFT_IMAGE_RIGHT:
						if(_text == null)
						{
							_header.element.pivot = new Vector2(1f, 0.5f);
						}
						else
						{
							_header.element.pivot = new Vector2(1f, 0f);
						}
						_header.setTextAlignment(Game.FTUEAlignment.MIDDLE_RIGHT);
						break;
					case Game.FTUEInfoLayout.TEXT_RIGHT_IMAGE_LEFT:
						if(_text == null)
						{
							_header.element.pivot = new Vector2(0f, 0.5f);
						}
						else
						{
							_header.element.pivot = new Vector2(0f, 0f);
						}
						_header.setTextAlignment(Game.FTUEAlignment.MIDDLE_LEFT);
						break;
					case Game.FTUEInfoLayout.TEXT_DOWN_IMAGE_TOP:
						_header.element.pivot = new Vector2(0.5f, 1f);
						_header.setTextAlignment(Game.FTUEAlignment.TOP_CENTRE);
						break;
					case Game.FTUEInfoLayout.TEXT_UP_IMAGE_BOTTOM:
						_header.element.pivot = new Vector2(0.5f, 0f);
						_header.setTextAlignment(Game.FTUEAlignment.TOP_CENTRE);
						break;
				}
				_header.element.x = 0;
				_header.element.y = 0;
				headerWidth = _header.width;
				headerHeight = _header.height;
			}
			if(_text != null)
			{
				switch(_layout)
				{
					case Game.FTUEInfoLayout.TEXT_LEFT_IMAGE_RIGHT:
						if(_header == null)
						{
							_text.element.pivot = new Vector2(1f, 0.5f);
							_text.setTextAlignment(Game.FTUEAlignment.MIDDLE_RIGHT);
						}
						else
						{
							_text.element.pivot = new Vector2(1f, 1f);
							_text.setTextAlignment(Game.FTUEAlignment.TOP_RIGHT);
						}
						break;
					case Game.FTUEInfoLayout.TEXT_RIGHT_IMAGE_LEFT:
						if(_header == null)
						{
							_text.element.pivot = new Vector2(0f, 0.5f);
							_text.setTextAlignment(Game.FTUEAlignment.MIDDLE_LEFT);
						}
						else
						{
							_text.element.pivot = new Vector2(0f, 1f);
							_text.setTextAlignment(Game.FTUEAlignment.TOP_LEFT);
						}
						break;
					case Game.FTUEInfoLayout.TEXT_DOWN_IMAGE_TOP:
						_text.element.pivot = new Vector2(0.5f, 1f);
						if(_header != null)
						{
							_text.setTextAlignment(Game.FTUEAlignment.BOTTOM_CENTRE);
						}
						else
						{
							_text.setTextAlignment(Game.FTUEAlignment.TOP_CENTRE);
						}
						break;
					case Game.FTUEInfoLayout.TEXT_UP_IMAGE_BOTTOM:
						_text.element.pivot = new Vector2(0.5f, 0f);
						_text.setTextAlignment(Game.FTUEAlignment.BOTTOM_CENTRE);
						break;
				}
				_text.element.x = 0;
				_text.element.y = 0;
				textWidth = _text.width;
				textHeight = _text.height;
			}
			if(_image != null)
			{
				imageWidth = _image.width;
				imageHeight = _image.height;
			}
			// Horizontal layouts place the image beside the wider of header and text. Text 150 and
			// image 100 give width 250. With a header, the header sits above the anchor and the
			// text below it. Without a header, the text is centred on the anchor, so it is halved.
			element.width = imageWidth + Mathf.Max(textWidth, headerWidth);
			element.height = Mathf.Max(_header != null ? headerHeight : textHeight / 2, imageHeight / 2) + Mathf.Max(_header != null ? textHeight : textHeight / 2, imageHeight / 2);
			if(_layout == Game.FTUEInfoLayout.TEXT_LEFT_IMAGE_RIGHT)
			{
				// In TEXT_LEFT_IMAGE_RIGHT the anchor sits where the text ends. With the example
				// above, x = 150 / 250 = 0.6.
				xProportion = Mathf.Max(textWidth, headerWidth) / element.width;
			}
			if(_layout == Game.FTUEInfoLayout.TEXT_RIGHT_IMAGE_LEFT)
			{
				xProportion = imageWidth / element.width;
			}
			// Takes the part below the anchor as a share of the height. Header 20, text 50 and
			// image 100 give height max(20, 50) + max(50, 50) = 100, and y = 50 / 100 = 0.5.
			yProportion = Mathf.Max(imageHeight / 2, _header != null ? textHeight : textHeight / 2) / element.height;
			// Vertical layouts stack the pieces instead. The width is the widest piece, the height
			// is the sum of all the heights, and the anchor is centred horizontally.
			if(_layout == Game.FTUEInfoLayout.TEXT_DOWN_IMAGE_TOP || _layout == Game.FTUEInfoLayout.TEXT_UP_IMAGE_BOTTOM)
			{
				element.width = Mathf.Max(Mathf.Max(textWidth, headerWidth), imageWidth);
				element.height = imageHeight + headerHeight + textHeight;
				xProportion = 0.5f;
				if(_header == null && _text == null)
				{
					yProportion = 0.5f;
				}
				else
				{
					// The anchor sits at the top of the lower band. For example, an image of 100
					// below 20 + 50 of text gives y = 100 / 170 ≈ 0.59.
					yProportion = (_layout == Game.FTUEInfoLayout.TEXT_DOWN_IMAGE_TOP ? headerHeight + textHeight : imageHeight) / element.height;
				}
			}
			if(_header != null)
			{
				RectTransform rt = _header.element.GetComponent<RectTransform>();
				// Setting anchorMin and anchorMax to the same value makes a point anchor, so the
				// panel size does not stretch the child.
				rt.anchorMax = rt.anchorMin = new Vector2(xProportion, yProportion);
			}
			if(_text != null)
			{
				RectTransform rt = _text.element.GetComponent<RectTransform>();
				rt.anchorMax = rt.anchorMin = new Vector2(xProportion, yProportion);
			}
			if(_image != null)
			{
				RectTransform rt = _imageAnchor.element.GetComponent<RectTransform>();
				rt.anchorMax = rt.anchorMin = new Vector2(xProportion, yProportion);
			}
		}
	}
}
