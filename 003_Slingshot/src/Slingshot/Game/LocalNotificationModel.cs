/*
 * Holds two incentivised push-note configs. The cached one is read from local_notifications.pb in
 * the app data directory at construction, and flushData writes the new one back to that file.
 */
namespace Slingshot.Game
{
	using calvetra.cascade.proto.lobbyv2;

	public class LocalNotificationModel
	{
		public const string LOCAL_NOTIFICATIONS_FILENAME = "local_notifications.pb";
		public IncentivisedPNConfig _cachedIncentivisedPNConfig;
		public IncentivisedPNConfig _newIncentivisedPNConfig;
		
		private CascadeFilePaths _filePaths;

		public LocalNotificationModel(CascadeFilePaths filePaths)
		{
			_filePaths = filePaths;
			_cachedIncentivisedPNConfig = loadProtoFile();
		}

		/// <summary>
		/// Writes _newIncentivisedPNConfig, so that field must be assigned first;
		/// InitLocalNotifications fills it before calling.
		/// </summary>
		public void flushData()
		{
			ProtobufMessageUtils.writeToFile(LocalNotificationModel.LOCAL_NOTIFICATIONS_FILENAME, _filePaths.appDataDirectory, _newIncentivisedPNConfig);
		}

		public IncentivisedPNConfig loadProtoFile()
		{
			IncentivisedPNConfig protoFileData = null;

			protoFileData = ProtobufMessageUtils.readFromFile(LocalNotificationModel.LOCAL_NOTIFICATIONS_FILENAME, _filePaths.appDataDirectory, typeof(IncentivisedPNConfig)) as IncentivisedPNConfig;
			// A null read result becomes an empty config, so callers never get null.
			if (protoFileData == null)
				protoFileData = new IncentivisedPNConfig();

			return protoFileData;
		}
	}
}
