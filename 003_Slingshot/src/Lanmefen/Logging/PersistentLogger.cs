using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Lanmefen.Logging
{
	//	Default conditioner; creates an individual log string that's written to disk for each log event.
	public class DefaultPersistentLogConditioner : IPersistentLogConditioner
	{
		const string LOG_TIME_FORMAT	= "yyyy/MM/dd HH:mm:ss";	//	Format for log entries (in plain text)
		
		public DefaultPersistentLogConditioner()
		{
		}

		public string ConditionLogEvent(LogEvent logEvent)
		{
			string strStackTrace = string.Empty;

			if (logEvent.StackTrace != null)
			{
				strStackTrace = "\n\n" + logEvent.StackTrace.ToString();
			}

			// The level is reduced to its first letter, and the time is taken when the line is
			// written rather than the event's own time.
			string strLog = string.Format("[{0}] [{1}/{2}] {3}{4}\n", DateTime.Now.ToString(LOG_TIME_FORMAT), logEvent.LogLevel.ToString()[0], logEvent.LogGroup.Name, logEvent.Message, strStackTrace);

			return strLog;
		}
	}

	//	Front-to-end log-to-disk functionality.
	public class PersistentLogger
	{
		const string LOGS_FOLDER		= "SBLogs";					//	Subfolder of persistent platform data path to store logs in.
		const string LOG_TIME_FORMAT	= "yyyy/MM/dd HH:mm:ss";	//	Format for log entries (in plain text)
		const string FILE_TIME_FORMAT	= "yyyy_MM_dd-HH_mm_ss";	//	Format for log file names.
		const int DEFAULT_MAX_NUM_LOGS	= 3;						//	Default num of generate logs.

		string m_strLogFolder;				//	Derived folder based on constant.
		System.IO.FileStream m_logFileStream;
		System.IO.StreamWriter m_logStreamWriter;
		int m_iMaxNumLogs = DEFAULT_MAX_NUM_LOGS;
		List<LogFile> m_aLogFiles = new List<LogFile>();

		//	Constructor; creates a new log file, and mounts it to the logging framework.
		public PersistentLogger(LogLevel logLevel = LogLevel.Error, int iMaxNumLogs = DEFAULT_MAX_NUM_LOGS)
		{
			LogConditioner = new DefaultPersistentLogConditioner();	//	Assign the default conditioner.

			m_iMaxNumLogs = iMaxNumLogs;
			LogLevel = logLevel;

			m_strLogFolder = Path.Combine(Application.persistentDataPath, LOGS_FOLDER);
			string strNewLogPath = Path.Combine(m_strLogFolder, DateTime.Now.ToString(FILE_TIME_FORMAT, CultureInfo.InvariantCulture) + ".log");

			//	Make sure the logs folder exists.
			if (Directory.Exists(m_strLogFolder) == false)
			{
				Directory.CreateDirectory(m_strLogFolder);
			}

			//	Check the log folder for any existing logs, and create a collection of LogFile objects for them.
			string[] astrLogPaths = Directory.GetFiles(m_strLogFolder);
			foreach (string strLogPath in astrLogPaths)
			{
				// Every file in the folder is treated as a log; a name that does not parse falls
				// back to its creation time.
				m_aLogFiles.Add(new LogFile(strLogPath, this));
			}

			//	Sort the log files by time stamp.
			m_aLogFiles.Sort(delegate(LogFile a, LogFile b) 
			{
				// Newest first: index 0 is the latest older log and the last entry is the oldest,
				// which trimming removes.
				return b.TimeStamp.CompareTo(a.TimeStamp);
			});

			//	Create the new file stream that we'll log to.
			m_logFileStream = new FileStream(strNewLogPath, FileMode.Create, FileAccess.Write, FileShare.Read);
			m_logStreamWriter = new StreamWriter(m_logFileStream);
			m_logStreamWriter.AutoFlush = true;	//	Auto flush is meant to preserve as much debug information as possible in the event of a crash.
			
			// This subscription gives the static event a reference to this logger, so the
			// finalizer that unsubscribes will not run while the subscription stays.
			Logger.DidReceiveLogEvent += OnLogEvent;


			// Keeps at most MaxNumLogs - 1 older files, so with the new file the folder holds
			// MaxNumLogs; this runs after the new stream is open. The new file is not in
			// m_aLogFiles, so NumLogs and LatestLogFile report only older files.
			while (m_aLogFiles.Count > MaxNumLogs - 1)
			{
				// Delete always removes the entry from the list, even when the file delete fails,
				// so this loop cannot spin forever.
				m_aLogFiles[m_aLogFiles.Count - 1].Delete();
			}
		}

		public int MaxNumLogs
		{
			get
			{
				return m_iMaxNumLogs;
			}

			set
			{
				m_iMaxNumLogs = value;
			}
		}

		public int NumLogs
		{
			get 
			{
				return m_aLogFiles.Count;
			}
		}

		public LogFile GetLog(int iIndex)
		{
			if (iIndex < m_aLogFiles.Count)
			{
				return m_aLogFiles[iIndex];
			}

			return null;
		}

		//	The collection of all logs.
		public IEnumerable<LogFile> LogFiles
		{
			get
			{
				return m_aLogFiles;
			}
		}

		//	The valid log level for which to cache log events.
		public LogLevel LogLevel { get; set; }

		//	The most recent log file.
		public LogFile LatestLogFile
		{
			get
			{
				if (m_aLogFiles.Count > 0)
				{
					return m_aLogFiles[0];
				}

				return null;
			}
		}

		//	Nukes all logs from disk, and resets m_aLogFiles to be empty.
		public void DeleteAllLogs()
		{
			while (m_aLogFiles.Count > 0)
			{
				m_aLogFiles[0].Delete();
			}
		}

		//	Destructor; cleanly disposes of file streams.
		~PersistentLogger()
		{
			m_logStreamWriter.Flush();
			m_logStreamWriter.Close();
			m_logFileStream.Flush();
			m_logFileStream.Close();

			Logger.DidReceiveLogEvent -= OnLogEvent;
		}

		//	Called by LogFile object when a log is destroyed.
		internal void Remove(LogFile logFile)
		{
			m_aLogFiles.Remove(logFile);
		}

		//	Allows client to set a custom conditioner to control how log output is written out to disk.
		public IPersistentLogConditioner LogConditioner { get; set; }


		void OnLogEvent (LogEvent logEvent)
		{
			//	Ignore the log event if it's below the configured log level.
			if ((int)logEvent.LogLevel > (int)LogLevel)
			{
				return;
			}

			string strOutput = LogConditioner.ConditionLogEvent(logEvent);

			// WriteLine adds a newline after the one the conditioner already appends, so entries
			// are separated by a blank line.
			m_logStreamWriter.WriteLine(strOutput);
			m_logStreamWriter.Flush();
			m_logFileStream.Flush();
		}

		//	Represents a single logfile on disk.
		public class LogFile
		{
			PersistentLogger m_persistentLogger;	//	Reference to the PersistentLogger object that allocated this LogFile.

			public LogFile(string strLogFile, PersistentLogger persistentLogger)
			{
				m_persistentLogger = persistentLogger;

				File = strLogFile;
				string strFileDateTime = Path.GetFileNameWithoutExtension(File);

				try
				{
					//	Parse the date-time from the filename.
					TimeStamp = DateTime.ParseExact(strFileDateTime, FILE_TIME_FORMAT, CultureInfo.InvariantCulture);
				}
				catch(Exception)
				{
					//	The filename of this log isn't parsable, so default to the newly created date.
					FileInfo fileInfo = new FileInfo(File);
					TimeStamp = fileInfo.CreationTime;
				}
			}

			//	The log file path.
			public string File { get; private set; }

			//	The time stamp which created the log.
			public DateTime TimeStamp { get; private set; }

			//	The log file's contents.
			public string Contents
			{
				get
				{
					return System.IO.File.ReadAllText(File);
				}
			}

			//	Nukes the log from disk.
			public void Delete()
			{
				//	For some odd reason trying to delete the latest log throws an exception when moving to a new level.
				//	I'm assuming we're trying to delete the file while it's still being processed?
				//	So I'm wrapping this in a try block, and assuming it's being cleaned up later or we'll try again next time.
				try 
				{
					System.IO.File.Delete(Path.GetFullPath(File));
				}
				catch (Exception exc)
				{
					Logger.LogError(LogGroups.Lanmefen, "Couldn't destroy old log file: " + File + "\n" + exc.Message);
				}
				finally
				{
					// Removal runs in finally so the list shrinks even if the file could not be
					// deleted.
					m_persistentLogger.Remove(this);
				}
			}
		}
	}
}
