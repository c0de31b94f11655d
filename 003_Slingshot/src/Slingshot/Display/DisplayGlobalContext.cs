/*
 * Holds one ScreenManager shared through static members and derives aspect ratios and position
 * scales from it. setup creates the manager only once, and tearDown drops it. Members that read
 * the instance log an error when setup has not run.
 */
using UnityEngine;
using Slingshot.Assets;
using UnityEngine.UI;
using Lanmefen.Logging;

namespace Slingshot.Display
{
	public class DisplayGlobalContext
	{
		//---------: Display context members

		private static ScreenManager	_screenManager;


		static public void setup()
		{
			if(_screenManager == null){				
				_screenManager = new ScreenManager();
			}
		}
		
		static public bool isSetup()
		{
			return _screenManager != null;
		}

		static public void tearDown()
		{
			_screenManager = null;
		}

		static public ImageElement createFilledDisplayElement( Color color , float width = 1, float height = 1 )
		{
			//	create a new element based on its class
			GameObject gameObject = DisplayElementUtils.createEmptyGameObject("FilledDisplayElement",typeof( ImageElement ));	

			//	return its image component
			ImageElement imageElement = gameObject.GetComponent<ImageElement>();

			imageElement.rectTransform.sizeDelta = new Vector2(width,height);
			// With no sprite and the Filled type, the element shows a plain rectangle of the given
			// color, 1 by 1 unless sizes are passed.
			imageElement.image.sprite = null;
			imageElement.image.type = Image.Type.Filled;
			imageElement.image.color = color;

			return imageElement;
		}

		static public ScreenManager screenManager
		{
			get 
			{
				if( _screenManager == null ){
					Logger.LogError(LogGroups.Display, "ScreenManager has not been setup!");
				}

				return _screenManager;
			}
		}

		static public float aspectRatio
		{
			get 
			{
				// Reads the viewport size through the logging getter. screenAspectRatio and the
				// position scales below use static ScreenManager sizes, so they do not need setup.
				return screenManager.viewportWidth / screenManager.viewportHeight;
			}
		}

		static public float screenAspectRatio
		{
			get 
			{
				return ScreenManager.width / ScreenManager.height;
			}
		}

		static public float widthAspectRatio
		{
			get
			{
				// Divides by the constant 512, so a viewport 1024 wide gives 2.0;
				// heightAspectRatio does the same with 384.
				return screenManager.viewportWidth / 512f;
			}
		}

		static public float heightAspectRatio
		{
			get
			{
				return screenManager.viewportHeight / 384f;
			}
		}

		static public float horizontalPositionScale
		{
			get
			{
				return ScreenManager.width / 512f;
			}
		}

		static public float verticalPositionScale
		{
			get
			{
				return ScreenManager.height / 384f;
			}
		}

	}
}
