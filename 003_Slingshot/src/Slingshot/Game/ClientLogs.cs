namespace Slingshot.Game {
	using System;
	using System.Collections.Generic;

	[Serializable]
	public class ClientLog
	{
		public string level;
		public string value;

		public ClientLog(string severity, string log) {
			level = severity;
			value = log;
		}
	}

	[Serializable]
	public class ClientLogs
	{
		public List<ClientLog> logs = new List<ClientLog>();

		/// <summary>
		/// Initializes a new instance of the <see cref="Slingshot.Game.ClientLogs"/> class.
		/// </summary>
		public ClientLogs()
		{

		}

		/// <summary>
		/// Adds the log.
		/// </summary>
		/// <param name="log">Log.</param>
		public void addLog(ClientLog log)
		{
			logs.Add(log);
		}
	}
}
