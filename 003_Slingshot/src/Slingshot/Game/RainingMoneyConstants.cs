/*
 * Holds two string suffixes: one for picker names and one for picker UI config names.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Assets;

namespace Slingshot.Game
{
	public class RainingMoneyConstants
	{
		public const string PICKER_SUFFIX = "_picker";
		public const string UI_CONFIG_SUFFIX = "_picker_ui";
	}
}
