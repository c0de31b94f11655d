/*
 * Event-name strings for game init stages. COMPLETE is dispatched by
 * DispatchGameInitializedCommand, and AUDIO's value is what CascadeStartupCommand listens for.
 */
namespace Slingshot.Game
{
	public class GameInitEvents
	{
		public const string ASSET_MANAGER = "GameInitEvents_AssetManager";
		public const string LOCALIZATION_MANAGER = "GameInitEvents_LocalizationManager";
		public const string AUDIO = "GameInitEvents_Audio";

		public const string COMPLETE = "GameInitEvents_Complete";

		public GameInitEvents()
		{}
	}
}
