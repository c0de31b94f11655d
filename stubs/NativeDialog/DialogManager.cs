// Stand-in for the native dialog plugin's DialogManager (a phone's OS alert box), written from Logger.cs's calls.
// No device here: the dialog is state only (its labels, title and text), and no one answers it.
using System;

public class DialogManager
{
	public static DialogManager Instance { get; } = new DialogManager();

	public string[] Labels { get; private set; }
	public string Title { get; private set; }
	public string Message { get; private set; }

	public void SetLabel(string decide, string cancel, string close)
	{
		Labels = new[] { decide, cancel, close };
	}

	public void ShowSelectDialog(string title, string message, Action<bool> callback)
	{
		Title = title;
		Message = message;
	}
}
