using UnityEngine;

namespace UafServer
{

/*AutomationQuitRequestHandler is an internal class used for quitting the Unity application.*/
    internal class AutomationQuitRequestHandler
{
    public AutomationQuitRequestHandler()
    {
    }

    public void HandleRequest()
    {
        // Ignored when running inside the Unity editor.
        Application.Quit();
    }
}
}
