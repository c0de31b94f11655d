// Stand-in for the native dialog plugin's DialogManager (a phone's OS alert box), written from Logger.cs's calls.
// No device here: the dialog is state only (its labels, title and text) until the host answers it as the player
// would (Answer: true the first button, false the other).
using System;

public class DialogManager
{
	public static DialogManager Instance { get; } = new DialogManager();

	public string[] Labels { get; private set; }
	public string Title { get; private set; }
	public string Message { get; private set; }
	Action<bool> _callback;

	public void SetLabel(string decide, string cancel, string close)
	{
		Labels = new[] { decide, cancel, close };
	}

	public void ShowSelectDialog(string title, string message, Action<bool> callback)
	{
		Title = title;
		Message = message;
		_callback = callback;
	}

	public void Answer(bool decide)
	{
		Action<bool> callback = _callback;
		_callback = null;
		Title = Message = null;
		callback(decide);
	}
}
