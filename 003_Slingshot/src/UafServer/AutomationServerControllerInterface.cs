/*
 * Automation server control (start on a port, send a message, check for a client) plus
 * bool-returning NGUI and Unity UI input handler delegates.
 */
namespace UafServer
{
	public delegate bool NguiInputHandler(UnityEngine.GameObject gameObject);
	public delegate bool UnityNativeGuiInputHandler(UnityEngine.GameObject gameObject, UnityEngine.EventSystems.BaseEventData baseEventData);

	public interface AutomationServerControllerInterface
	{
		void StartServer(int port);
		void SendMessage(string message);
		bool IsAutomationClientConnected();
	}
}
