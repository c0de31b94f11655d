/*
 * Routes the program's log calls and Unity's own console output into LogEvent objects, filters
 * them and hands them to listeners. LogGroups finds every group instance by reflection in its
 * static constructor and keeps them sorted, along with their names. Logger's LogX wrappers all
 * funnel into Log, which rejects bad input and drops disabled groups. It then asks every
 * ShouldProcessLogEvent delegate, raises DidReceiveLogEvent and finally prints through
 * OutputLogEvent. Unity messages arrive through HandleUnityLogEvent once the queued subscription
 * runs, and take the same filter and event path without being printed again. This define only
 * affects calls compiled in this file, since ConditionalAttribute judges the symbols defined at
 * each call site.
 */
#define SBLOG_ERROR	//	Always log errors, even in release mode.

using UnityEngine;
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Debug=UnityEngine.Debug;

namespace Lanmefen.Logging
{
	//	A static helper class for instantiating LogGroups.
	public static class LogGroups
	{
		public static readonly LogGroup Gameplay					= new LogGroup("Gameplay", true);
		public static readonly LogGroup Network						= new LogGroup("Network", true);
		public static readonly LogGroup REST						= new LogGroup("REST", true);
		public static readonly LogGroup Graphics					= new LogGroup("Graphics", true);
		public static readonly LogGroup Audio						= new LogGroup("Audio", true);
		public static readonly LogGroup Lanmefen					= new LogGroup("Lanmefen", true);
		public static readonly LogGroup Cache						= new LogGroup("Cache", true);
		public static readonly LogGroup UI							= new LogGroup("UI", true);
		public static readonly LogGroup Unity						= new LogGroup("Unity", true);
		public static readonly LogGroup GameStates					= new LogGroup("GameStates", true);		
		public static readonly LogGroup SocialPlatforms				= new LogGroup("SocialPlatforms", true);		
		public static readonly LogGroup MTX							= new LogGroup("MTX", true);
		public static readonly LogGroup Wallet						= new LogGroup("Wallet", true);
		public static readonly LogGroup Telemetry					= new LogGroup("Telemetry", true);
		public static readonly LogGroup DLC							= new LogGroup("DLC", true);
		public static readonly LogGroup Account						= new LogGroup("Account", true);
		public static readonly LogGroup Localization				= new LogGroup("Localization", true);
		public static readonly LogGroup Core						= new LogGroup("Core", true);
		public static readonly LogGroup Assets						= new LogGroup("Assets", true);
		public static readonly LogGroup Display						= new LogGroup("Display", true);
		public static readonly LogGroup Save						= new LogGroup("Save", true);
		public static readonly LogGroup Download					= new LogGroup("Download", true);
		public static readonly LogGroup Cheats 						= new LogGroup("Cheats", true);
		public static readonly LogGroup Particles					= new LogGroup("Particles", true);
		public static readonly LogGroup Quests						= new LogGroup("Quests", true);
		public static readonly LogGroup LocalNotifications			= new LogGroup("LocalNotifications", true);
		public static readonly LogGroup Playhaven					= new LogGroup("PlayHaven", true);
		public static readonly LogGroup MobileAppTracker			= new LogGroup("MobileAppTracker", true);
		public static readonly LogGroup PushService					= new LogGroup("PushService", true);
		public static readonly LogGroup SuperSonicService			= new LogGroup("SuperSonicService", true);

		/// <summary>
		/// Runs before the first use of any LogGroups member and after all the static field
		/// initializers above, so the reflection scan sees every group already constructed.
		/// </summary>
		static LogGroups()
		{
			AggregateLogGroups();
		}

		public static IEnumerable<LogGroup> AllLogGroups { get; private set; }
		/// <summary>
		/// Both arrays share the same alphabetical order, so index i in LogGroupNames names the
		/// group at index i in SortedLogGroups.
		/// </summary>
		public static LogGroup[] SortedLogGroups { get; private set; }
		public static string[] LogGroupNames { get; private set; }

		//	Automatically stores a collection of all instantiated LogGroups. Utilizes reflection.
		static void AggregateLogGroups()
		{
			HashSet<LogGroup> logGroups = new HashSet<LogGroup>();
			// GetFields with no binding flags returns public fields only, so a private LogGroup
			// field would not be collected.
			FieldInfo[] fields = typeof(LogGroups).GetFields();
			foreach (FieldInfo field in fields)
			{
				if (field.FieldType != typeof(LogGroup))
				{
					continue;
				}

				LogGroup logGroup = field.GetValue(null) as LogGroup;
				if (logGroup == null)
				{
					continue;
				}

				// The HashSet stores duplicates, as judged by LogGroup's equality, only once.
				logGroups.Add(logGroup);
			}

			AllLogGroups = logGroups;
			SortedLogGroups = AllLogGroups.OrderBy(logGroup => logGroup.Name).ToArray();
			LogGroupNames = SortedLogGroups.Select(logGroup => logGroup.Name).ToArray();

			// Thirty fields are declared above, so two more fit. A thirty-third makes this throw
			// inside the static constructor, and the first use of LogGroups then fails with a
			// TypeInitializationException.
			if (SortedLogGroups.Length > 32)
			{
				throw new OverflowException("Number of log groups exceeds maximum number of options in mask field (32).");
			}
		}
	}

	//	The master logging class. Output to the console can be simulataneously directed to Unity, or to a configured logging framework.
	//	A message can be hooked up to the DidReceiveLogEvent async event, to direct log output to XCode, an external log framework, etc.
	//	Log output is organized by LogGroup for quick filtering.
	public static class Logger
	{
		/// <summary>
		/// Every delegate in this field's invocation list may veto an event. Adding handlers with
		/// += keeps the default, which returns true, while assigning replaces it.
		/// </summary>
		public static Func<LogEvent, bool> ShouldProcessLogEvent = logEvent => true;
		
		static bool s_bReadingUnityEvents;

		//	Launch callback to allow Unity event observation on startup.
		static Logger()
		{
			// The subscription is deferred through Loom.QueueOnMainThread instead of being made
			// here. The guard in StartReadingUnityLogEvents makes any later call a no-op.
			Lanmefen.Util.Loom.QueueOnMainThread(() => {
				StartReadingUnityLogEvents();
			}, true);
		}

		public static event Action<LogEvent> DidReceiveLogEvent;

		//	Hooks up HandleUnityLogEvent to Application.logMessageReceived, to receive a callback whenever there's logging output from Unity code or ours.
		public static void StartReadingUnityLogEvents()
		{
			// Without this flag, a second call would add the handler twice and each Unity message
			// would be handled twice.
			if (s_bReadingUnityEvents)
			{
				return;
			}

			s_bReadingUnityEvents = true;

			Application.logMessageReceived += HandleUnityLogEvent;
		}

		/// <summary>
		/// Calls to each wrapper are removed where its symbol is not defined, so their arguments
		/// are not evaluated, including the string.Format of the params overloads.
		/// </summary>
		[Conditional("SBLOG_ERROR")]
		public static void LogError(LogGroup logGroup, string strMessage)
		{
			Log(logGroup, LogLevel.Error, strMessage);
		}

		[Conditional("SBLOG_WARNING")]
		public static void LogWarning(LogGroup logGroup, string strMessage)
		{
			Log(logGroup, LogLevel.Warning, strMessage);
		}

		[Conditional("SBLOG_INFO")]
		public static void LogInfo(LogGroup logGroup, string strMessage)
		{
			Log(logGroup, LogLevel.Info, strMessage);
		}

		[Conditional("SBLOG_DEBUG")]
		public static void LogDebug(LogGroup logGroup, string strMessage)
		{
			Log(logGroup, LogLevel.Debug, strMessage);
		}

		[Conditional("SBLOG_VERBOSE")]
		public static void LogVerbose(LogGroup logGroup, string strMessage)
		{
			Log(logGroup, LogLevel.Verbose, strMessage);
		}


		[Conditional("SBLOG_ERROR")]
		public static void LogError(LogGroup logGroup, string strFormat, params object[] args)
		{
			Log(logGroup, LogLevel.Error, string.Format(strFormat, args));
		}

		[Conditional("SBLOG_WARNING")]
		public static void LogWarning(LogGroup logGroup, string strFormat, params object[] args)
		{
			Log(logGroup, LogLevel.Warning, string.Format(strFormat, args));
		}

		[Conditional("SBLOG_INFO")]
		public static void LogInfo(LogGroup logGroup, string strFormat, params object[] args)
		{
			Log(logGroup, LogLevel.Info, string.Format(strFormat, args));
		}

		[Conditional("SBLOG_DEBUG")]
		public static void LogDebug(LogGroup logGroup, string strFormat, params object[] args)
		{
			Log(logGroup, LogLevel.Debug, string.Format(strFormat, args));
		}

		[Conditional("SBLOG_VERBOSE")]
		public static void LogVerbose(LogGroup logGroup, string strFormat, params object[] args)
		{
			Log(logGroup, LogLevel.Verbose, string.Format(strFormat, args));
		}

		//	The core logging method.
		static void Log(LogGroup logGroup, LogLevel eLevel, string strMessage)
		{
			if (logGroup == null)
				throw new ArgumentNullException("logGroup");

			//	Check that the log level is within the valid enum range.
			if (Enum.IsDefined(typeof(LogLevel), eLevel) == false)
			{
				throw new ArgumentException("Log level is not valid.", "eLevel");
			}

			if (strMessage == null)
				throw new ArgumentNullException("strMessage");

			//	Ignore logs from disabled LogGroups.
			if (logGroup.IsEnabled == false)
			{
				return;
			}

			bool bIncludeNetworkHooks = false;
			// Starting two frames up skips Log and the LogX wrapper, so the first frame is the
			// caller's. With the flag false, no trace is captured and the event's stack trace is
			// null.
			System.Diagnostics.StackTrace systemStackTrace = bIncludeNetworkHooks ? new System.Diagnostics.StackTrace(2, true) : null;

			Lanmefen.Logging.StackTrace stackTrace = (systemStackTrace != null) ? new Lanmefen.Logging.StackTrace(systemStackTrace) : null;
			LogEvent logEvent = new LogEvent(logGroup, strMessage, stackTrace, eLevel, DateTime.Now);

			if (ShouldProcessLogEvent != null)
			{
				// Invoking a multicast Func directly returns only its last delegate's result. Each
				// delegate is therefore called in turn, and the first false drops the event before
				// listeners or output see it.
				foreach (Func<LogEvent, bool> del in ShouldProcessLogEvent.GetInvocationList())
                 {
					if (del(logEvent) == false)
					{
						return;
					}
                 }
			}

			// Listeners run before console output, so an exception from a listener propagates to
			// the caller and the message is not printed.
			if (DidReceiveLogEvent != null)
			{
				DidReceiveLogEvent(logEvent);
			}

			OutputLogEvent(logEvent);
		}

		//	Outputs to the console (Unity).
		static void OutputLogEvent(LogEvent logEvent)
		{
			string strConsoleMessage = logEvent.ToString() + Environment.NewLine;

			// Printing and the error dialog happen only in development builds not running on an
			// emulator. Other builds still raise DidReceiveLogEvent above.
			if (!Slingshot.Core.BuildGlobalProperties.isRunningOnEmulator && Slingshot.Core.BuildGlobalProperties.isDevelopment)
			{
				// Debug.Log raises Application.logMessageReceived, so once reading has started
				// this message comes back through HandleUnityLogEvent as a Unity-group event at
				// Debug level.
				Debug.Log(strConsoleMessage);
			}

			string strGroupName = logEvent.LogGroup.Name;

			switch (logEvent.LogLevel)
			{
				// Only these three levels open a dialog; the other levels reach break with nothing
				// more to do.
				case (LogLevel.Assert):
				case (LogLevel.Exception):
				case (LogLevel.Error):
					// Native Error Model Here.
					if (!Slingshot.Core.BuildGlobalProperties.isRunningOnEmulator && Slingshot.Core.BuildGlobalProperties.isDevelopment)
					{
						ShowNativeDialog(strConsoleMessage);
					}
					break;
				case (LogLevel.Warning):
					break;
				case (LogLevel.Info):
					break;
				case (LogLevel.Debug):
					break;
				case (LogLevel.Verbose):
					break;
				default:
					throw new System.NotImplementedException("Encountered unhandled log level.");
			}
		}

		static void ShowNativeDialog(string message)
		{
			DialogManager.Instance.SetLabel("OK", null, null);
			// The completion callback ignores the chosen result.
			DialogManager.Instance.ShowSelectDialog("Error Message", message, result => { });
		}

		//	Debug.Log callback.
		static void HandleUnityLogEvent(string strMessage, string strStackTrace, LogType eLogType)
		{
			LogLevel logLevel;
			// Maps Unity's log type onto the program's levels; plain Debug.Log output becomes
			// Debug.
			switch (eLogType)
			{
				case (LogType.Assert):
					logLevel = LogLevel.Assert;
					break;

				case (LogType.Exception):
					logLevel = LogLevel.Error;
					break;

				case (LogType.Error):
					logLevel = LogLevel.Exception;
					break;

				case (LogType.Warning):
					logLevel = LogLevel.Warning;
					break;

				case (LogType.Log):
					logLevel = LogLevel.Debug;
					break;

				default:
					throw new System.NotImplementedException("Encountered unhandled Unity log type.");
			}

			Lanmefen.Logging.StackTrace stackTrace;
			ParseUnityStackTrace(strStackTrace, out stackTrace);

			// When no parsed trace exists, the raw Unity trace text is kept in the message so it
			// still reaches listeners.
			if (stackTrace == null)
			{
				strMessage += ("\n\n" + strStackTrace);
			}

			// All Unity output is filed under LogGroups.Unity.
			LogEvent logEvent = new LogEvent(LogGroups.Unity, strMessage, stackTrace, logLevel, DateTime.Now);

			if (ShouldProcessLogEvent != null)
			{
				foreach (Func<LogEvent, bool> del in ShouldProcessLogEvent.GetInvocationList())
                 {
					if (del(logEvent) == false)
					{
						return;
					}
                 }
			}

			// OutputLogEvent is not called here, because it would call Debug.Log again, which
			// raises logMessageReceived and re-enters this handler without end.
			if (DidReceiveLogEvent != null)
			{
				DidReceiveLogEvent(logEvent);
			}
		}

		//	Parses a Unity stack trace string and creates a corresponding Lanmefen.Logging.StackTrace object.
		static void ParseUnityStackTrace(string strStackTrace, out Lanmefen.Logging.StackTrace stackTrace)
		{
			stackTrace = null;
		}
	}
}
