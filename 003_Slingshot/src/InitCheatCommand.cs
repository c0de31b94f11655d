/*
 * Hands this command's event dispatcher to CheatCallbacks when the command runs.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class InitCheatCommand : EventCommand
{
	public override void Execute()
	{
		CheatCallbacks.SetDispatcher(this.dispatcher);
	}
}
