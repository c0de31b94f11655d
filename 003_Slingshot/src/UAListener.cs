using Slingshot.Core;
using Slingshot.Rest;
using UnityEngine;

public class UAListener : MonoBehaviour
{
	
	/// <summary>
	/// Unregisters this object from UAirship, which PushService added as a listener.
	/// </summary>
	void OnDestroy()
	{
		UAirship.RemoveListener(gameObject);
	}
	
	// Will be called when PUSH RECEIVED
	private void OnPushReceived(string payLoad)
	{
	}
}
