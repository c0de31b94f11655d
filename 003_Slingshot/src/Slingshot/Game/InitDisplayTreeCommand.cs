namespace Slingshot.Game
{
using UnityEngine;

using Slingshot.Display;

/// <summary>
/// Builds the main view manager and hands its root view to the game.
/// </summary>
public class InitDisplayTreeCommand : strange.extensions.command.impl.EventCommand
{
	private IGame _game;

	public InitDisplayTreeCommand(IGame game)
	{
		_game = game;
	}

	public override void Execute()
	{
		// Create the main view manager and hand its root view to the game.
		GameObject mainViewManagerGO = DisplayElementUtils.createEmptyGameObject("MainViewManagerGO", null, null);
		MainViewManager mainViewManager = mainViewManagerGO.AddComponent<MainViewManager>();
		mainViewManager.setup(injectionBinder, "MainViewManager", mainViewManagerGO);
		// The canvas must already exist, because setRootView parents the root view to it; run this
		// only after createSubSystems.
		_game.setRootView(mainViewManager.rootView);
	}
}
}
