/*
 * A Unity component that downloads a Facebook profile picture and turns it into a UI image. After
 * SetupFacebookProfilePicLoader has set the id and created the ready signal, loadImage computes
 * the requested size, builds the Graph picture URL and starts a coroutine that downloads the bytes
 * with WebClient and yields each frame until the completion handler has run. The bytes are decoded
 * into a Texture2D and handed to MyPictureCallback, which stores the texture, dispatches the ready
 * signal and marks the loader ready, so later loadImage calls only dispatch. createDisplayElement
 * wraps the stored texture in a sprite on a new image object. Dispose destroys the texture.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using Slingshot.Display;
using System;
using Lanmefen.Logging;
using Slingshot.Core;
using System.Collections;
using UnityEngine.UI;

namespace Slingshot.Social
{
	public class FacebookProfilePicLoader : MonoBehaviour, IDisposable, IProfilePicLoader
	{
		private string _id;
		private Signal _onReady;
		private bool _isReady;
		private bool _isDisposed;
		private Texture2D _loadedTexture;
		/// <summary>
		/// Kept as strings because getAssetUrl concatenates them into the query and the coroutine
		/// parses them back into the texture size.
		/// </summary>
		private string _width = "128";
		private string _height = "128";

		public FacebookProfilePicLoader ()
		{
		}

		public void SetupFacebookProfilePicLoader(string id)
		{
			_id = id;
			// Must run before loadImage, since dispatchReady uses this signal.
			_onReady = new Signal();
		}

		public void Dispose()
		{
		    if (!_isDisposed)
		    {
		    	// The texture is destroyed explicitly because Unity does not free Texture2D
		    	// objects when their references go away.
		    	Destroy(_loadedTexture);
		    	_loadedTexture = null;
		    	
		    	_isDisposed = true;
		    }
		}

		private string getAssetUrl()
		{
			string url = "https://graph.facebook.com/";
			url += _id;
            url += "/picture";
            url += "?height=" + _height;
            url += "&width=" + _width;
            return url;
		}

		public void loadImage(int width = 128, int height = 128)
		{
			if (_isReady)
			{
				dispatchReady();
			}
			else
			{
				// Each dimension is passed through MathUtils.nextHigherPower with base 2 before it
				// goes into the URL and the texture size.
				_width = MathUtils.nextHigherPower(width, 2).ToString();
				_height = MathUtils.nextHigherPower(height, 2).ToString();

				LoadPictureURL(getAssetUrl(), MyPictureCallback);
			}
		}

		private delegate void LoadPictureCallback(Texture2D texture);

		void MyPictureCallback(Texture2D texture)
		{
			if (texture == null)
			{
				// A null texture starts the same download again.
				LoadPictureURL(getAssetUrl(), MyPictureCallback);
				return;
			}

			_loadedTexture = texture;
			dispatchReady();

			// Set after the dispatch, so a listener that calls loadImage during the dispatch still
			// starts a new download.
			_isReady = true;
		}

		private void dispatchReady()
		{
			_onReady.Dispatch();
		}

		public ImageElement createDisplayElement()
		{
			// Returns null until a texture has arrived, and after Dispose.
			if (_isDisposed || _loadedTexture == null)
			{
				return null;
			}

			Material spriteMaterial = Resources.Load<Material>("Materials/None");
            GameObject picDisplayObject = DisplayElementUtils.createEmptyGameObject("profilePic", typeof(ImageElement));
			Image picImage = picDisplayObject.GetComponent<Image>();
			// The sprite covers the whole texture with its pivot at the center.
			picImage.sprite = Sprite.Create(_loadedTexture, new Rect(0, 0, _loadedTexture.width, _loadedTexture.height ), new Vector2(0.5f, 0.5f));

			picImage.material = spriteMaterial;
			return picDisplayObject.GetComponent<ImageElement>();
		}

		public bool isDisposed
		{
			get { return _isDisposed; }
		}

		public Signal onReadySignal
		{
			get { return _onReady; }
		}
       
        IEnumerator LoadPictureEnumerator(string url, LoadPictureCallback callback)
		{
		    // Start a download of the given URL:
			byte[] data = null;
			bool done = false;

			System.Net.WebClient client = new System.Net.WebClient();
			System.Uri uri = new System.Uri(url);
			client.DownloadDataCompleted += (object sender, System.Net.DownloadDataCompletedEventArgs e) => {
				// A failed download leaves data null, and the coroutine then hands over a blank
				// texture.
				data = e.Error == null ? e.Result : null;
				done = true;
			};
			client.DownloadDataAsync(uri);
		    
		    // Wait until the download is done (IsBusy clears before the completion event is raised):
		    while (!done) {
		        // Yielding once per frame keeps the main thread running while WebClient downloads
		        // in the background.
		        yield return null;
		    }

		    // The texture starts at the requested size; Texture2D.LoadImage resizes it to the
		    // decoded image.
		    Texture2D texture = new Texture2D(System.Convert.ToInt32(_width), System.Convert.ToInt32(_height));

			if (data == null)
			{
				Logger.LogError(LogGroups.SocialPlatforms, "Facebook returned null data for a profile pic request!");		
			}
			else
			{
				texture.LoadImage (data);
			}

		    // Call your callback with the resulting picture:
		    callback(texture);
		}
		
		void LoadPictureURL(string url, LoadPictureCallback callback)
		{
            StartCoroutine(LoadPictureEnumerator(url, callback));
		}
		
		public static string DeserializePictureURLObject(System.Collections.Generic.Dictionary<string, object> pictureDict)
		{
            if (pictureDict != null && pictureDict.ContainsKey("id"))
            {
                // A value that is not a string yields null, through the as cast.
                return pictureDict["id"] as string;
            }

            return null;
		}
	}
}
