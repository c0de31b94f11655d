/*
 * Answers a set-input-field request by finding the target object and writing the requested text
 * into its Unity UI InputField. Every failure inside the try is turned into a "Fail - ..."
 * response carrying the exception text. That covers the NGUI branch, no current EventSystem, and
 * an object with no InputField. HandleRequest therefore returns a container rather than throwing.
 */
namespace UafServer
{
    using System;
    using UnityEngine;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;

    public class AutomationSetInputFieldRequestHandler
    {
        public AutomationSetInputFieldRequestHandler()
        {
        }
            
        public AutomationResponseContainer HandleRequest(AutomationSetInputFieldRequest request)
        {
            var responseContainer = new AutomationResponseContainer(new AutomationResponseMessage(AutomationRequestType.SetInputField));

            try
            {
                GameObject gameObject = AutomationInputRequestHandler.FindGameObject(request);

                // AutomationServer only ever assigns false to the field behind IsNguiPresent, so
                // this branch runs only if that changes.
                if (AutomationServer.IsNguiPresent)
                {
                    throw new System.NotImplementedException("AutomationSetInputFieldRequest not implemented for Ngui");
                }
                else
                {
                    // A current EventSystem is taken as the sign that Unity's built-in UI is in
                    // use.
                    if (EventSystem.current != null)
                    {
                        InputField inputField = gameObject.GetComponent<InputField>();

                        if (inputField != null)
                        {
                            // Assigning text replaces the field's whole content rather than
                            // appending to it.
                            inputField.text = request.TextToSetOnField;
                        }
                        else
                        {
                            throw new Exception(string.Format("No InputField component found in {0}", gameObject.name));
                        }
                    }
                    else
                    {
                        throw new Exception(string.Format("Unsupported UI system detected! Cannot perform the {0} request!", request.GetRequestType().ToString()));
                    }
                }

                responseContainer.ResponseMessage.TextResponseMessage = "Pass";
            }
            catch (Exception e)
            {
                responseContainer.ResponseMessage.TextResponseMessage = string.Format("Fail - Failed to {0} game object! Exception info: {1}", request.GetRequestType().ToString(), e);
            }

            return responseContainer;
        }
    }
}
