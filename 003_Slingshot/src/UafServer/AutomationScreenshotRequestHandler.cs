/*
 * TakeScreenshot adds an AutomationCaptureScreen component to the first object from
 * AutomationGameObjectUtils.GetGameObjects and passes it the request and controller. HandleRequest
 * builds a Screenshot response marked "Pass" and Base64-encodes the request's bytes when present.
 * With null bytes, the reply still says "Pass" but has no image.
 */
using System.Collections;
using UnityEngine;

namespace UafServer
{
public class AutomationScreenshotRequestHandler
{
   public AutomationScreenshotRequestHandler() { }

    public void TakeScreenshot(AutomationScreenshotRequest request, AutomationServerController controller)
    {
        ArrayList objects = AutomationGameObjectUtils.GetGameObjects();
        GameObject firstGameObject = (GameObject) objects[0];
        AutomationCaptureScreen screen = firstGameObject.AddComponent<AutomationCaptureScreen>();
        screen.TakeScreenshot(request, controller);
    }

    public AutomationResponseContainer HandleRequest(AutomationScreenshotRequest request)
    {
        AutomationResponseContainer responseContainer = new AutomationResponseContainer(new AutomationResponseMessage(AutomationRequestType.Screenshot));
        responseContainer.ResponseMessage.TextResponseMessage = "Pass";

        if (request.Screenshot != null)
        {
            string encodedImageasstring = System.Convert.ToBase64String(request.Screenshot);
            responseContainer.ResponseMessage.Screenshot = encodedImageasstring;
        }        
        return responseContainer;
    }
}
}
