/*
 * DisplayElement that adds a UI Image component to its GameObject and exposes it. Width and height
 * are read from and written to the display object's RectTransform sizeDelta, and each setter keeps
 * the other axis unchanged. Dispose resets the image colour to white before base disposal.
 */
using UnityEngine;
using Slingshot.Assets;
using UnityEngine.UI;

namespace Slingshot.Display
{
	public class ImageElement : DisplayElement
	{
		private Image _image; //UI

		public Image image 
		{
			get 
			{
				// The Image is cached lazily. Once the element is disposed, the property returns
				// whatever is cached without looking it up again.
				if(_image == null && !isDisposed)
				{
					_image = gameObject.GetComponent<Image>();
				}
				return _image; 
			}
		}

		public override void addRequiredComponents()
		{
			base.addRequiredComponents();
			this.gameObject.AddComponent<Image>();
		}

		public void setup(IDisplayElementDescription imageDescription = null)
		{
			if (imageDescription != null)
			{
				setDescription(imageDescription as IImageDisplayElementDescription);
			}
		}

		public override void setDescription(IDisplayElementDescription value)
		{
			base.setDescription(value);
			if(value != null && _imageDescription != null && _imageDescription.textureReference != null)
			{
				_imageDescription = value as IImageDisplayElementDescription;
			}
		}

		private IImageDisplayElementDescription _imageDescription;
		
		public float width
		{
			get { return displayObject.GetComponent<RectTransform>().sizeDelta.x; }
			set { displayObject.GetComponent<RectTransform>().sizeDelta = new Vector2(value, displayObject.GetComponent<RectTransform>().sizeDelta.y); }
		}
		
		public float height
		{
			get { return displayObject.GetComponent<RectTransform>().sizeDelta.y; }
			set { displayObject.GetComponent<RectTransform>().sizeDelta = new Vector2(displayObject.GetComponent<RectTransform>().sizeDelta.x, value); }
		}

		public override void Dispose (bool calledFromOnDestroy = false)
		{
			_imageDescription = null;

			// Reads through the property, so the Image is fetched if it is not cached yet, unless
			// the element is already disposed.
			Image img = image;
			if(img != null)
				img.color = Color.white;

			base.Dispose (calledFromOnDestroy);
		}
	}
}
