using calvetra.cascade.proto;
using calvetra.cascade.proto.lobbyv2;

using strange.extensions.injector;

namespace Slingshot.Game
{
	// Cascade messages are nullable - not good design, but many places check if messages are
	// present that should exist. Even though every node in the message heirarchy could be 
	// null, since the variables are initialized to the default value (null), Resharper
	// thought they would never be null. For safety, the notifications stay.

	/// <summary>
	/// Current data retained from the Game module.  This used to be Application.content but has since been expanded.
	/// </summary>
	public class LobbyConfigModel : BaseModel
	{
		public LobbyConfigModel()
		{
		}
		
		#region bootstrapper
		
		/// <summary>
		/// Stores the lobby config as given, with no validation or derived lookups, so it can be
		/// null until it is assigned.
		/// </summary>
		public Config lobbyConfig
		{
			get { return _lobbyConfig; }
			set
			{
				_lobbyConfig = value;
			}
		}


		
		private Config _lobbyConfig;
	}
}
#endregion bootstrapper
