using System.Collections;
using UnityEngine;

namespace UafServer {
    /// <summary>
    /// Added per request. It captures the screen on a coroutine, passes the request back to the
    /// controller, then removes itself.
    /// </summary>
    public class AutomationCaptureScreen : MonoBehaviour {

        public void TakeScreenshot(AutomationScreenshotRequest request, AutomationServerController controller) {

            StartCoroutine(CaptureScreen(request, controller));
        }

        private IEnumerator CaptureScreen(AutomationScreenshotRequest request, AutomationServerController controller) {

            // Wait until every possible object that needs to be rendered to the screen has been.
            yield return new WaitForEndOfFrame();

            // Capture the data from the screen into the image
            Texture2D screenshotTexture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, true);
            // The read rectangle matches the texture size created above, so the whole screen fills
            // the texture from its origin.
            screenshotTexture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0, true);
            screenshotTexture.Apply();

            // Store the encoded image bytes to include it in the AutomationScreenshotRequest to send back to the client
            byte[] screenshot = screenshotTexture.EncodeToPNG();
            request.Screenshot = screenshot;

            // We're done so clean up the texture and this AutomationCaptureScreen instance
            Destroy(screenshotTexture);
            // By this point the request already holds the PNG bytes. The component is destroyed
            // only after the controller has received it.
            controller.HandleRequest(request);
            Destroy(this);
        }
    }
}
