/*
 * Mutable record of one config request: target type, index entry, callbacks, file paths, returned
 * data and retry count.
 */
using System;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	public class ConfigRequestState
	{
		public Type type;
		public ConfigEntryIndex configEntry;
		public EventCallback successCallback;
		public EventCallback failureCallback;
		public string targetFile;
		public object returnData;
		public string tempFile;
		public int retryCount;

		public ConfigRequestState()
		{
		}
	}
}
