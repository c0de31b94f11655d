/*
 * Wires the TCP automation server to request handling. StartServer creates an AutomationServer
 * that feeds this controller's parser and dispatches each completed message on the Unity thread to
 * OnMessageReceived. That method parses the message into a request. Screenshot and swipe requests
 * go to handlers that are given this controller. Every other request, including a null parse
 * result, is answered at once by HandleRequest, whose response goes back through the server's
 * outgoing queue. SendMessage does nothing until StartServer has run.
 */
namespace UafServer
{
    using UnityEngine;

    public class AutomationServerController : AutomationServerControllerInterface
    {
        private AutomationServer AutomationServer;

        private const float TIME_OUT = 3600.0f; //1 hour
        private const int MESSAGE_LENGTH_IDENTIFIER_BYTES = 4; // 4 is a good number because it allows us to send up to a UTF-8 2 GB (2147483647) message
        /// <summary>
        /// Passed to the parser, which makes ConsumeBytes throw once a decoded length is larger
        /// than this.
        /// </summary>
        private const int MESSAGE_LENGTH_MAXIMUM_BYTES = 1024 * 1024; // 1 MB

        /// <summary>
        /// Kept as a field and handed to the server, which feeds it every chunk it reads from the
        /// connected client.
        /// </summary>
        private readonly AutomationServerMessageParser MessageParser = new AutomationServerMessageParser(MESSAGE_LENGTH_IDENTIFIER_BYTES, MESSAGE_LENGTH_MAXIMUM_BYTES);


        public AutomationServerController()
        {
        }

        public void StartServer (int port)
        {
            AutomationServer = new AutomationServer(port, TIME_OUT, MessageParser, OnMessageReceived);
            AutomationServer.RunAsync();
        }

        public void SendMessage(string message)
        {
            // Null or empty responses are dropped, as is anything sent before StartServer has
            // created the server.
            if (AutomationServer != null && !string.IsNullOrEmpty(message))
            {
                AutomationServer.EnqueueMessage(message);
            }
        }

        public bool IsAutomationClientConnected()
        {
            return AutomationServer.IsAutomationClientConnected();
        }

        private void OnMessageReceived (string message)
        {
            var requestParser = new AutomationRequestParser();

            //Perform the specified action
            var request = requestParser.Parse(message);

            // Screenshot and swipe requests are not answered here; their handlers receive this
            // controller so they can reply through it.
            if (request != null && request.GetRequestType() == AutomationRequestType.Screenshot)
            {
                var automationScreenshotRequestHandler = new AutomationScreenshotRequestHandler();

                automationScreenshotRequestHandler.TakeScreenshot ((AutomationScreenshotRequest)request, this);
            }
            else if (request != null && request.GetRequestType() == AutomationRequestType.Swipe)
            {
                var automationSwipeRequestHandler = new AutomationSwipeRequestHandler();

                automationSwipeRequestHandler.StartSwipe((AutomationSwipeRequest)request, this);
            }
            else
            {
                HandleRequest (request);
            }
        }

        public void HandleRequest(AutomationRequest request)
        {
            var automationRequestHandler = new AutomationRequestHandler();

            string response = automationRequestHandler.HandleRequest(request);
            // The handler's string result goes through SendMessage, so a null or empty response
            // sends nothing.
            SendMessage (response);
        }
    }
}
